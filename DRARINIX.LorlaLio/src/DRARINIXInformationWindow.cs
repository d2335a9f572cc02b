/*
 * A floating user control with a header label, a close picture and a two-column list of name/value
 * pairs. DisplayInfo re-parents it, brings it to the front and refills the header and rows.
 * Pressing the left button on the header records the screen mouse position and the control's
 * location. Moves then shift the control by the mouse offset until the left button is released.
 * Clicking the close picture detaches the control from its parent and disposes it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Floating panel that lists name/value pairs (the Infragistics counterpart of
    /// WPFInformationWindow); it is dragged by its header and closed by the close picture.
    /// </summary>
    public class DRARINIXInformationWindow : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox closePicBox;
        private DRARINIXListView propertiesListView;
        private Point mouseDownPos;
        private Point locationAtMouseDown;
        private bool mouseDown;

        public DRARINIXInformationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the pairs under the header "title : heading", with the two column captions. A
        /// key "Name" (any case) comes first, the others in the list's order; a null list shows no
        /// rows. With no parentForm the window keeps its parent.
        /// </summary>
        public void DisplayInfo(Form parentForm, string title, string heading, string keyName, string valueName, SortedList properties)
        {
            if (parentForm != null)
            {
                // Setting Parent moves the control into the form's control collection.
                this.Parent = parentForm;
            }
            // Brings the window to the top of its parent's z-order, above the parent's other
            // controls.
            this.BringToFront();
            // Title "Part" and heading "Bolt" give " Part : Bolt"; with an empty heading, only "
            // Part".
            headerLabel.Text = " " + (string.IsNullOrEmpty(heading) ? title : title + " : " + heading);
            propertiesListView.MainColumn.Text = keyName;
            propertiesListView.SubItemColumns[0].Text = valueName;
            // Clearing first makes each call replace the rows rather than add to them.
            propertiesListView.Items.Clear();
            if (properties == null)
            {
                return;
            }
            // A SortedList enumerates in key order. Every key equal to "name" in any case is
            // inserted at index 0, so with "NAME" and "Name" the one enumerated later ends up on
            // top.
            foreach (DictionaryEntry pair in properties)
            {
                UltraListViewSubItem valueItem = new UltraListViewSubItem();
                valueItem.Value = pair.Value.ToString();
                UltraListViewItem item = new UltraListViewItem(pair.Key.ToString(), new UltraListViewSubItem[] { valueItem });
                if (pair.Key.ToString().ToLower() == "name")
                {
                    propertiesListView.Items.Insert(0, item);
                }
                else
                {
                    propertiesListView.Items.Add(item);
                }
            }
        }

        private void ClosePicBox_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                // Detaches first, then releases the control and its children; the instance can't
                // be shown again.
                this.Parent.Controls.Remove(this);
            }
            this.Dispose();
        }

        private void HeaderLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                // Screen coordinates are used because the label moves with the window, so
                // label-relative positions would drift during the drag.
                mouseDownPos = Control.MousePosition;
                locationAtMouseDown = this.Location;
            }
        }

        private void HeaderLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Window at (20,40) when pressed at (500,300), with the mouse now at (530,290),
                // gives (50,30); a result of -10 is raised to 1.
                Point mousePos = Control.MousePosition;
                // The window is kept inside its parent's top left corner.
                this.Location = new Point(Math.Max(1, locationAtMouseDown.X + mousePos.X - mouseDownPos.X),
                    Math.Max(1, locationAtMouseDown.Y + mousePos.Y - mouseDownPos.Y));
            }
        }

        private void HeaderLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left release ends the drag, matching the press that started it.
                mouseDown = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from the finaliser.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn valueColumn = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Value");
            this.headerLabel = new System.Windows.Forms.Label();
            this.closePicBox = new System.Windows.Forms.PictureBox();
            this.propertiesListView = new DRARINIX.LorlaLio.DRARINIXListView();
            ((System.ComponentModel.ISupportInitialize)(this.closePicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesListView)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.BackColor = System.Drawing.Color.LightGray;
            this.headerLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.Black;
            this.headerLabel.Location = new System.Drawing.Point(0, 0);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(320, 30);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.headerLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HeaderLabel_MouseDown);
            this.headerLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HeaderLabel_MouseMove);
            this.headerLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HeaderLabel_MouseUp);
            // 
            // closePicBox
            // 
            this.closePicBox.BackColor = System.Drawing.Color.LightGray;
            this.closePicBox.Image = DRARINIX.LorlaLio.Properties.Resources.Close;
            this.closePicBox.Location = new System.Drawing.Point(320, 0);
            this.closePicBox.Name = "closePicBox";
            this.closePicBox.Size = new System.Drawing.Size(30, 30);
            this.closePicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closePicBox.TabIndex = 1;
            this.closePicBox.TabStop = false;
            this.closePicBox.Click += new System.EventHandler(this.ClosePicBox_Click);
            // 
            // propertiesListView
            // 
            this.propertiesListView.Location = new System.Drawing.Point(0, 30);
            this.propertiesListView.MainColumn.Text = "Name";
            this.propertiesListView.MainColumn.Width = 140;
            this.propertiesListView.Name = "propertiesListView";
            this.propertiesListView.Size = new System.Drawing.Size(350, 260);
            valueColumn.Text = "Value";
            valueColumn.Width = 200;
            this.propertiesListView.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] { valueColumn });
            this.propertiesListView.TabIndex = 2;
            this.propertiesListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            // 
            // DRARINIXInformationWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.closePicBox);
            this.Controls.Add(this.propertiesListView);
            this.Name = "DRARINIXInformationWindow";
            this.Size = new System.Drawing.Size(352, 292);
            ((System.ComponentModel.ISupportInitialize)(this.closePicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesListView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
