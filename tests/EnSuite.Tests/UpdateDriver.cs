/*
 * Run picks one of two step lists by whether driver.log already exists, which an earlier run's
 * Print has created, so the run WelvoZo starts takes the second list. A 500 ms timer, ticking
 * while RunApplication holds the message loop, either closes one foreign modal dialog or tries the
 * step at the head of the queue; that step is dropped only once it returns true. The helpers reach
 * the wizard's private fields and click handlers by reflection, and Print, Click and Exit return
 * true so they chain into a step's && conditions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using static EnSuite.Tests.TestForms;
using DRARINIX.DocumentManager;
using DRARINIX.EnSuite;
using DRARINIX.EnSuiteUIUtility;

namespace EnSuite.Tests
{
    // Runs in a process of its own among the program's files, as EnSuiteDriver: starts the application, closes the
    // dialogs it shows and uses its update screens as the Add/Remove Components and Update Software tools open them
    // (the licence, which the stand-ins refuse, stands in front of the tools): adds the component "NX Converter",
    // then updates it and installs the update now, which hands it to WelvoZo. WelvoZo starts the program again;
    // that run checks for updates once more. What it sees goes into driver.log, each line after "> ".
    public static class UpdateDriver
    {
        static readonly string Log = Path.Combine(Application.StartupPath, "driver.log");

        public static int Run()
        {
            bool restarted = File.Exists(Log);
            object[] appInfo = { "EnSuite", "ENSUITE", "2100", "21.0", Application.StartupPath, Environment.UserName, "", "xplore" };
            EnSuiteClass application = new EnSuiteClass(appInfo);
            DRARINIXUpdateWizard wizard = null;
            UpdateDocument document = null;
            // && short-circuits, so Print and Click run only once the wizard is on the expected
            // tab, and a step that returns false stays queued for the next tick.
            var steps = new Queue<Func<bool>>();
            if (!restarted)
            {
                steps.Enqueue(() => (wizard = Open(application, 1)) != null);
                steps.Enqueue(() => Next(wizard));
                // Check only adds NX Converter to the ticked items before the Next handler runs;
                // the following step waits for an update document whose button reads Proceed.
                steps.Enqueue(() => Page(wizard) == 9 && Print("add/remove: " + Items(wizard)) && Check(wizard, "NX Converter") && Click(wizard, "drarinixButtonNext"));
                steps.Enqueue(() => (document = Downloaded(application, "Proceed")) != null && Print("add/remove document: " + Field<Control>(document, "drarinixUpdateProgressRichEditBox").Text.Replace("\n", " | ")) && Click(document, "drarinixButtonPause"));
                // Waits until no update document is open before opening the wizard again, so the
                // second listing shows the component after the add.
                steps.Enqueue(() => Downloaded(application, null) == null && (wizard = Open(application, 1)) != null);
                steps.Enqueue(() => Next(wizard));
                steps.Enqueue(() => Page(wizard) == 9 && Print("add/remove: " + Items(wizard)) && Click(wizard, "drarinixButtonFinish"));
                steps.Enqueue(() => (wizard = Open(application, 2)) != null);
                steps.Enqueue(() => Next(wizard));
                steps.Enqueue(() => Page(wizard) == 4 && Print("update: " + Field<Control>(wizard, "drarinixDownloadSizeLabel").Text) && Click(wizard, "drarinixButtonNext"));
                steps.Enqueue(() => (document = Downloaded(application, "Install now")) != null && Click(document, "drarinixButtonPause"));
            }
            else
            {
                steps.Enqueue(() => (wizard = Open(application, 2)) != null);
                steps.Enqueue(() => Next(wizard));
                steps.Enqueue(() => Page(wizard) == 5 && Print("update: " + Field<Control>(wizard, "drarinixUpdateLatestlinkLabel").Text) && Click(wizard, "drarinixButtonFinish"));
                steps.Enqueue(() => !wizard.Visible && Exit(application));
            }
            int ticks = 0;
            // ticks counts every tick that makes no progress, including those after the queue has
            // emptied, so a run stops itself after 120 of them, at least a minute at 500 ms each.
            var timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                // Takes a snapshot of the open forms. The first visible modal form other than the
                // wizard is logged and closed, and the tick ends there, so no step runs while such
                // a dialog is up.
                foreach (Form form in new List<Form>(EnumerateForms()))
                {
                    if (form.Modal && form.Visible && !(form is DRARINIXUpdateWizard))
                    {
                        Print("dialog " + form.GetType().Name + ": " + form.Text);
                        // The close is posted through BeginInvoke, so it runs after this handler
                        // returns.
                        form.BeginInvoke((Action)form.Close);
                        return;
                    }
                }
                if (steps.Count > 0 && steps.Peek()())
                    steps.Dequeue();
                else if (++ticks > 120)
                {
                    timer.Stop();
                    // When the run gives up, the log line records what is left: the count of
                    // steps, the wizard's tab and server label, and the update document's progress
                    // text.
                    document = Downloaded(application, null);
                    Print("stopped with " + steps.Count + " steps left" + (wizard == null ? "" : ", wizard on page " + Page(wizard) + ": " + Field<Control>(wizard, "drarinixServerConnectionLabel").Text)
                        + (document == null ? "" : ", update document: " + Field<Control>(document, "drarinixUpdateProgressRichEditBox").Text.Replace("\n", " | ")));
                    Exit(application);
                }
            };
            timer.Start();
            application.RunApplication();
            // UpdateTests tells the two runs apart by counting these lines.
            Print("exited");
            return 0;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        static bool Print(string line)
        {
            File.AppendAllText(Log, "> " + line + "\n");
            return true;
        }

        // The update wizard, shown as the program shows it (a modal dialog), on its first page.
        static DRARINIXUpdateWizard Open(EnSuiteClass application, int option)
        {
            // Option 1 reads Addinstaller2021.xml and any other option reads Installer2021.xml,
            // both from the startup folder.
            string file = (option == 1 ? "Addinstaller" : "Installer") + "2021.xml";
            var wizard = new DRARINIXUpdateWizard(application, UPDATE_TABINDEX.UPDATE_MANUAL, UpdateDocument.UPDATE_TYPE.MANUAL_UPDATE, option,
                Path.Combine(Application.StartupPath, file), Path.Combine(Application.StartupPath, "Uninstaller2021.xml"));
            // ShowDialog is posted to the UI thread's synchronization context, so Open returns at
            // once and the wizard shows only when the message loop reaches it; this is why Next
            // checks Visible.
            System.Threading.SynchronizationContext.Current.Post(_ => wizard.ShowDialog(), null);
            return wizard;
        }

        // Next on the first page starts the server check.
        static bool Next(DRARINIXUpdateWizard wizard) => wizard.Visible && Page(wizard) == 0 && Click(wizard, "drarinixButtonNext");

        static bool Click(object owner, string button)
        {
            // Calls the form's private handler for the button directly, with a null sender, so the
            // button's Enabled state is never consulted.
            owner.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
            return true;
        }

        static int Page(DRARINIXUpdateWizard wizard) => Field<DRARINIX.LorlaLio.DRARINIXTabControl>(wizard, "drarinixTabControl1").SelectedTab.Index;

        static string Items(DRARINIXUpdateWizard wizard)
        {
            var items = new List<string>();
            foreach (ListViewItem item in Field<ListView>(wizard, "ccecompaddremoveListView").Items)
                items.Add(item.Text + (item.Checked ? " (installed)" : ""));
            return string.Join(", ", items);
        }

        static bool Check(DRARINIXUpdateWizard wizard, string component)
        {
            // |= never unchecks anything: items already ticked stay ticked, and only the named
            // item is added.
            foreach (ListViewItem item in Field<ListView>(wizard, "ccecompaddremoveListView").Items)
                item.Checked |= item.Text == component;
            return true;
        }

        // The open update document once its download is over and its button offers the given action.
        static UpdateDocument Downloaded(EnSuiteClass application, string action)
        {
            // Only the first update document in the list is examined; if its button text differs
            // from action, null is returned at once.
            foreach (IDocument document in application.GetDocumentsList())
            {
                UpdateDocument update = document as UpdateDocument;
                if (update != null)
                    return action == null || Field<Control>(update, "drarinixButtonPause").Text == action ? update : null;
            }
            return null;
        }

        static bool Exit(EnSuiteClass application)
        {
            application.ForceExit();
            return true;
        }
    }
}
