using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuiteUIUtility;
using Xunit;
using static EnSuite.Tests.TestForms;

namespace EnSuite.Tests
{
    // The licence pages and Add/Remove Components in the running program.
    public class ComponentsInProgramTests
    {
        // The login of the session licence shows; its Forgot Password link leads to the Forgot Password page, and the
        // pointer moves over the page's labels, links and all, with no exception reaching the message loop.
        public static int ForgotPassword()
        {
            RunningProgram.AutoClose = false;
            Form login = null;
            var steps = new Queue<Action>();
            steps.Enqueue(() =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form is DRARINIXLoginWizard && form.Visible)
                        login = form;
                Control link = Field<Control>(login, "forgetPasswordLinkLabel");
                Cursor.Position = link.PointToScreen(new Point(link.Width / 3, link.Height / 2));
                login.GetType().GetMethod("forgetPasswordLinkLabel_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { link, null });
                Console.WriteLine("> page " + Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(login, "drarinixTabControl1").SelectedTab.Text);
            });
            steps.Enqueue(() =>
            {
                foreach (Control control in Controls(Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(login, "drarinixTabControl1").SelectedTab.TabPage))
                    for (int x = 0; x < control.Width; x += 10)
                    {
                        Cursor.Position = control.PointToScreen(new Point(x, control.Height / 2));
                        Application.DoEvents();
                    }
                Console.WriteLine("> pointer moved");
                RunningProgram.AutoClose = true;
            });
            steps.Enqueue(() => { });
            RunningProgram.Start(steps);
            return 0;
        }

        [Fact]
        public void ThePointerMovesOverTheForgotPasswordPage()
        {
            string[] lines = RunningProgram.Run(typeof(ComponentsInProgramTests).GetMethod("ForgotPassword"));
            Assert.Equal(new[] { "page Forgot Password", "pointer moved", "dialog DRARINIXLoginWizard: Login to EnSuite", "exited" }, lines);
        }
    }
}
