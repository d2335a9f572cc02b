/*
 * A small floating panel, parented to a display control and placed at its cursor position, that
 * shows entities in an Infragistics list view whose items are filled in from outside through the
 * public ultraListView1. As the pointer moves over the list, the item under it is styled bold,
 * translucent and red, and its Tag is passed to eventControlMouseHover, with m_currentItem
 * remembering the last highlighted item between moves. The cancel button raises
 * eventControlCancelClick. The group box's mouse down, move and up handlers share mouseDown,
 * MouseCurrrentPos and formPos to drag the panel, so a move only takes effect after a left-button
 * down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Ev3D = Infragistics.Win.UltraWinListView;
using ScrollBarViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle;
using UltraListViewItem = Infragistics.Win.UltraWinListView.UltraListViewItem;
using Infragistics.Win;
using System.Diagnostics.CodeAnalysis;

using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using MathUtil = DRARINIX.MathUtil;

using DRARINIX.LorlaLio;

namespace DRARINIX.DisplayComponent
{
    //This control displays the overlapping entities when we have common location.

    public class SelectOtherEntity : UserControl
    {

        #region Data Members

        private System.ComponentModel.IContainer components;
        private DRARINIXToolTip drarinixToolTip1;
        public ImageList m_EntityImageList;
        UltraListViewItem m_currentItem;
        private Point MouseCurrrentPos;

        private Point formPos;

        private bool mouseDown;
        private DRARINIXButton m_cancelButton;
        private DRARINIXGroupBox backGroundGroupBox;
        public Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
        #endregion //Data Members

        /// <summary>
        /// The cancel button listener for the dock control.
        /// </summary>
        /// <param name="currentItem">the selected item.</param>
        public delegate void ControlCancelClick(object currentItem);
        /// <summary>
        /// Raised by the cancel button with null as the argument.
        /// </summary>
        public event ControlCancelClick eventControlCancelClick = null;

        /// <summary>
        /// The mouse hover delegate which holds the hovered list item.
        /// </summary>
        /// <param name="currentItem">the tag of the hovered list item.</param>
        public delegate void ControlMouseHover(object currentItem);
        /// <summary>
        /// Raised from the list's mouse move with the hovered item's Tag, once each time the
        /// hovered item changes.
        /// </summary>
        public event ControlMouseHover eventControlMouseHover = null;

        /// <summary>
        /// The selected item from the list.
        /// </summary>
        /// <param name="currentItem">the selected item.</param>
        public delegate void ControlSingleClick(object currentItem);

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectOtherEntity"/> class.
        /// </summary>
        /// <param name="displayControl">the displaycontrol.</param>
        public SelectOtherEntity(DisplayControlBase displayControl)
        {
            this.InitializeComponent();

            // The position comes from the display control's CursorPosition before the panel is
            // made a child of that control and brought in front of its other children.
            this.SetPosition(displayControl.CursorPosition);

            this.Parent = displayControl;
            this.BringToFront();

            this.ultraListView1.MouseMove += new MouseEventHandler(this.ultraListView1_MouseMove);
            // A blank placeholder item with a null Key gives the mouse move handler a non-null
            // item to compare against before anything has been hovered.
            this.m_currentItem = new UltraListViewItem();
            this.m_currentItem.Key = null;

            this.Focus();
        }

        /// <summary>
        /// The mouse move event of the dock list.
        /// </summary>
        /// <param name="sender">the object that sends the event.</param>
        /// <param name="e">the mouse event.</param>
        private void ultraListView1_MouseMove(object sender, MouseEventArgs e)
        {
            UltraListViewItem current = this.ultraListView1.ItemFromPoint(new Point(e.X, e.Y));

            if (current != null)
            {
                // Items are compared by Text, so moving between two items with the same text
                // raises no hover event and changes no styling.
                if (this.m_currentItem.Text != current.Text)
                {
                    this.eventControlMouseHover(current.Tag);
                    current.Appearance.FontData.Bold = DefaultableBoolean.True;
                    current.Appearance.AlphaLevel = 150;
                    current.Appearance.ForeColor = Color.Red;
                    this.m_currentItem = current;
                    this.ultraListView1.Refresh();
                }
            }

            // Runs on every move, even when the pointer is over no item, so the last hovered item
            // keeps its highlight while every item with another Key gets its default bold, alpha
            // and fore colour back.
            foreach (UltraListViewItem item in this.ultraListView1.Items)
            {
                if (this.m_currentItem != null && this.m_currentItem.Key != string.Empty)
                {
                    if (item.Key != this.m_currentItem.Key)
                    {
                        item.Appearance.FontData.Bold = DefaultableBoolean.False;
                        item.Appearance.ResetAlphaLevel();
                        item.Appearance.ResetForeColor();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the mouse pointer position.
        /// </summary>
        /// <param name="pos">the point object.</param>
        public void SetPosition(Point pos)
        {
            this.Location = pos;
        }


        /// <summary>
        /// Records the screen pointer position and the panel location as the anchors for the drag.
        /// </summary>
        private void SelectOtherEntity_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mouseDown = true;
                this.MouseCurrrentPos = MousePosition;
                this.formPos = Location;
            }
            
        }

        /// <summary>
        /// The new location is the anchored location plus the pointer's screen movement; for
        /// example, formPos (100,50) with the anchor (400,300) and the pointer now at (410,295)
        /// gives (110,45).
        /// </summary>
        private void SelectOtherEntity_MouseMove(object sender, MouseEventArgs e)
        {
            
            var nextPoint = Point.Empty;
            if (this.mouseDown)
            {
                Point screen = MousePosition;
                nextPoint.X =
                    screen.X - this.MouseCurrrentPos.X + this.formPos.X;
                nextPoint.Y =
                  screen.Y - this.MouseCurrrentPos.Y + this.formPos.Y;
                // When either axis would go negative, that axis is set to 1, the other is held at
                // formPos, and the anchors are left unchanged, so later moves are still measured
                // from the last accepted position; formPos (5,50) moved 10 left gives (1,50).
                if ((nextPoint.X < 0) || (nextPoint.Y < 0))
                {
                    if (nextPoint.X < 0)
                        nextPoint.X = 1;
                    else
                        nextPoint.X = this.formPos.X;
                    
                    if (nextPoint.Y < 0)
                        nextPoint.Y = 1;
                    else
                        nextPoint.Y = this.formPos.Y;
                    Location = nextPoint;
                    return;
                }
                // Moving both anchors forward makes the next move relative to this one.
                Location = nextPoint;
                this.formPos = nextPoint;
                this.MouseCurrrentPos = screen;
            }

        }

        /// <summary>
        /// Releasing the left button ends the drag; the handlers are on the group box, so dragging
        /// starts only from the parts the docked list view does not cover.
        /// </summary>
        private void SelectOtherEntity_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mouseDown = false;
            }
        }

      

        /// <summary>
        /// the method invokes on cancel button click. This class invokes another event and takes care of closing the control.
        /// </summary>
        /// <param name="sender">the sender object.</param>
        /// <param name="e">the event arguments.</param>
        private void drarinixCancelButton1_Click(object sender, System.EventArgs e)
        {
            // Nothing here hides or disposes the panel; that is left to whoever handles the event.
            this.eventControlCancelClick(null);
        }

        #region Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOtherEntity));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Cancel", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to select", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance m_bgGrpboxAppearance = new Infragistics.Win.Appearance();
            this.m_EntityImageList = new System.Windows.Forms.ImageList(this.components);
            this.drarinixToolTip1 = new DRARINIX.LorlaLio.DRARINIXToolTip();
            this.m_cancelButton = new DRARINIX.LorlaLio.DRARINIXButton();
            this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            this.backGroundGroupBox = new DRARINIX.LorlaLio.DRARINIXGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backGroundGroupBox)).BeginInit();
            this.backGroundGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_EntityImageList
            // 
            this.m_EntityImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_EntityImageList.ImageStream")));
            this.m_EntityImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_EntityImageList.Images.SetKeyName(0, "Assembly.png");
            this.m_EntityImageList.Images.SetKeyName(1, "Part.png");
            this.m_EntityImageList.Images.SetKeyName(2, "SolidBody.gif");
            this.m_EntityImageList.Images.SetKeyName(3, "SheetBody.gif");
            this.m_EntityImageList.Images.SetKeyName(4, "WireBody.gif");
            this.m_EntityImageList.Images.SetKeyName(5, "Point.png");
            this.m_EntityImageList.Images.SetKeyName(6, "AnnotationNote.png");
            this.m_EntityImageList.Images.SetKeyName(7, "Dimension.png");
            // 
            // drarinixToolTip1
            // 
            this.drarinixToolTip1.ContainingControl = this;
            this.drarinixToolTip1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.drarinixToolTip1.InitialDelay = 100;
            // 
            // m_cancelButton
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.m_cancelButton.Appearance = appearance1;
            this.m_cancelButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.m_cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cancelButton.Location = new System.Drawing.Point(115, 1);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.ShowFocusRect = false;
            this.m_cancelButton.ShowOutline = false;
            this.m_cancelButton.Size = new System.Drawing.Size(17, 16);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.TabStop = false;
            ultraToolTipInfo1.ToolTipText = "Cancel";
            this.drarinixToolTip1.SetUltraToolTip(this.m_cancelButton, ultraToolTipInfo1);
            this.m_cancelButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.m_cancelButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_cancelButton.Click += new System.EventHandler(this.drarinixCancelButton1_Click);
            // 
            // ultraListView1
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            this.ultraListView1.Appearance = appearance2;
            this.ultraListView1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ultraListView1.Location = new System.Drawing.Point(2, 20);
            this.ultraListView1.Name = "ultraListView1";
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraListView1.ScrollBarLook.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraListView1.ScrollBarLook.ThumbAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor2 = System.Drawing.Color.Transparent;
            this.ultraListView1.ScrollBarLook.TrackAppearance = appearance5;
            this.ultraListView1.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.ultraListView1.Size = new System.Drawing.Size(131, 128);
            this.ultraListView1.TabIndex = 8;
            ultraToolTipInfo2.ToolTipText = "Click to select";
            this.drarinixToolTip1.SetUltraToolTip(this.ultraListView1, ultraToolTipInfo2);
            this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListView1.ViewSettingsList.MultiColumn = false;
            // 
            // backGroundGroupBox
            // 
            this.backGroundGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IntegralRaised;
            this.backGroundGroupBox.Controls.Add(this.ultraListView1);
            this.backGroundGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backGroundGroupBox.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_bgGrpboxAppearance.FontData.BoldAsString = "True";
            m_bgGrpboxAppearance.FontData.Name = "Arial";
            m_bgGrpboxAppearance.FontData.SizeInPoints = 8.7F;
            this.backGroundGroupBox.HeaderAppearance = m_bgGrpboxAppearance;
            this.backGroundGroupBox.Location = new System.Drawing.Point(0, 0);
            this.backGroundGroupBox.Name = "backGroundGroupBox";
            this.backGroundGroupBox.Size = new System.Drawing.Size(135, 150);
            this.backGroundGroupBox.TabIndex = 5;            
            this.backGroundGroupBox.Text = "Other Selections";
            this.backGroundGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio2005;
            this.backGroundGroupBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelectOtherEntity_MouseMove);
            this.backGroundGroupBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectOtherEntity_MouseDown);
            this.backGroundGroupBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SelectOtherEntity_MouseUp);
            // 
            // SelectOtherEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.backGroundGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SelectOtherEntity";
            this.Size = new System.Drawing.Size(135, 150);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backGroundGroupBox)).EndInit();
            this.backGroundGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases the image list, tooltip and remembered item and drops both event subscriptions
        /// whatever the value of disposing; components is disposed only when disposing is true.
        /// </summary>
        [SuppressMessage("CodeCracker", "CC0025")]
        protected override void Dispose(bool disposing)
        {
            if (this.m_EntityImageList != null)
            {
                this.m_EntityImageList.Dispose();
                this.m_EntityImageList = null;
            }

            if (this.drarinixToolTip1 != null)
            {
                this.drarinixToolTip1.Dispose();
                this.drarinixToolTip1 = null;
            }

            if (m_currentItem != null)
            {
                m_currentItem.Dispose();
                m_currentItem = null;
            }                        
            eventControlCancelClick = null;
            eventControlMouseHover = null;
            if (disposing && (components != null))
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
