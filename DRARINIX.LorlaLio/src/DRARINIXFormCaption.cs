using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Summary description for FormCaption.
    /// </summary>
    public class DRARINIXFormCaption : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public Enums
        /// </summary>
        public enum FormCaptionProperty
        {
            MaximizeBoxProperty,
            MinimizeBoxProperty,
            ControlBoxProperty,
            CaptionProperty,
            IconProperty
        }

        // member variables

        /// <summary>
        /// MouseCurrrnetPos
        /// </summary>
        private Point MouseCurrrnetPos;
        /// <summary>
        /// Mouse New Position
        /// </summary>
        private Point MouseNewPos;
        /// <summary>
        /// Form New Position
        /// </summary>
        private Point formNewPos;
        /// <summary>
        /// Mouse Down
        /// </summary>
        private bool mouseDown;
        private Point moveAnchorPoint = Point.Empty;

        private System.Windows.Forms.Form parentForm;

        // form caption settings
        private bool useMinimizeBox = true;
        private bool useMaximizeBox = true;
        private bool useControlBox = true;
        /// <summary>
        /// These defaults must match the DefaultValue attributes, because the designer skips
        /// serialising values equal to them.
        /// </summary>
        private string useCaption = "Caption";
        private bool useIcon = true;
        
        /// <summary>
        /// Construct from DRARINIXFormCaption
        /// </summary>
        public DRARINIXFormCaption()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set the control to be docked to the top.
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// The form that contains this form caption control.
        /// </summary>
        public System.Windows.Forms.Form ParentForm
        {
            get
            {
                // Resolved lazily because the constructor runs before the control is placed on a
                // form. While FindForm returns null the field stays null, and the next get tries
                // again.
                if (parentForm == null)
                    ParentForm = FindForm();

                return parentForm;
            }
            set
            {
                if (parentForm != value)
                {
                    if (parentForm != null)
                    {
                        // Handlers are detached from the previous form before the field is
                        // replaced, so that form no longer calls Activate.
                        parentForm.Activated -= new System.EventHandler(this.parentForm_Activated);
                        parentForm.Deactivate -= new EventHandler(parentForm_Deactivate);
                    }

                    parentForm = value;

                    if (parentForm != null)
                    {
                        parentForm.Activated += new System.EventHandler(this.parentForm_Activated);
                        parentForm.Deactivate += new EventHandler(parentForm_Deactivate);
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the Maximize box is displayed.
        /// </summary>
        [ DefaultValue( true ), Description("Gets or sets a value indicating whether the Maximize box is displayed.") ]
        public bool MaximizeBox
        {
            get { return useMaximizeBox; }
            set
            {
                // This guard means re-assigning the same value triggers no layout or repaint. The
                // other caption settings follow the same rule.
                if (useMaximizeBox != value)
                {
                    useMaximizeBox = value;
                    OnPropertyChange(FormCaptionProperty.MaximizeBoxProperty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Minimize box is displayed.
        /// </summary>
        [ DefaultValue( true ), Description("Gets or sets a value indicating whether the Minimize box is displayed.") ]
        public bool MinimizeBox
        {
            get { return useMinimizeBox; }
            set
            {
                if (useMinimizeBox != value)
                {
                    useMinimizeBox = value;
                    OnPropertyChange(FormCaptionProperty.MinimizeBoxProperty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the form displays the control box.
        /// </summary>
        [ DefaultValue( true ), Description("Gets or sets a value indicating whether the form displays the control box.") ]
        public bool ControlBox
        {
            get { return useControlBox; }
            set
            {
                if (useControlBox != value)
                {
                    useControlBox = value;
                    OnPropertyChange(FormCaptionProperty.ControlBoxProperty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the icon that is displayed in the upper left corner of the form.
        /// </summary>
        [ DefaultValue( true ), Description("Gets or sets the icon that is displayed in the upper left corner of the form.") ]
        public Image Icon
        {
            // Reads and writes the picture box image directly with no change notification. UseIcon
            // decides whether the image shows.
            get { return icon.Image as Image; }
            set { icon.Image = value as Image; }
        }

        /// <summary>
        /// Gets or sets the caption that is displayed in the title.
        /// </summary>
        [ DefaultValue( "Caption" ), Description("Gets or sets the caption that is displayed in the title.") ]
        public string Caption
        {
            get { return useCaption; }
            set
            {
                if (useCaption != value)
                {
                    useCaption = value;
                    OnPropertyChange( FormCaptionProperty.CaptionProperty );
                    this.Invalidate();
                }
            }
        }



        Infragistics.Win.UltraWinEditors.UltraPictureBox icon;


        /// <summary>
        /// Move and Size stay disabled. Close is the default item and carries the Alt+F4 shortcut.
        /// </summary>
        System.Windows.Forms.ContextMenu systemMenu;
		System.Windows.Forms.MenuItem restoreMenuItem;
		System.Windows.Forms.MenuItem moveMenuItem;
		System.Windows.Forms.MenuItem sizeMenuItem;
		System.Windows.Forms.MenuItem minimizeMenuItem;
		System.Windows.Forms.MenuItem maximizeMenuItem;
		System.Windows.Forms.MenuItem menuItem6;
		System.Windows.Forms.MenuItem closeMenuItem;

        /// <summary>
        /// The Name values of these buttons are the keys GetResourceBitmap matches, so they must
        /// stay in step with its cases.
        /// </summary>
        System.Windows.Forms.Button Btn_Maximize;
        System.Windows.Forms.Button Btn_Minimize;
        System.Windows.Forms.Button Btn_Close;

        /// <summary>
        /// UltraToolTipManager1
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
            
        /// <summary>
        /// Gets or sets a value indicating whether the form displays the icon for the form.
        /// </summary>
        [ DefaultValue( true ), Description("Gets or sets a value indicating whether the form displays the icon for the form.") ]
        public bool UseIcon
        {
            get { return useIcon; }
            set
            {
                if (useIcon != value)
                {
                    useIcon = value;
                    OnPropertyChange(FormCaptionProperty.IconProperty);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Updates layout or caption text after a caption property has changed.
        /// </summary>
        /// <param name="property">The property that has changed.</param>
        protected virtual void OnPropertyChange(FormCaptionProperty property)
        {
            switch(property)
            {
                case FormCaptionProperty.MaximizeBoxProperty:
                case FormCaptionProperty.MinimizeBoxProperty:
                case FormCaptionProperty.ControlBoxProperty:
                case FormCaptionProperty.IconProperty:
                    // PerformLayout reruns OnLayout, which reapplies icon and button visibility
                    // and button positions.
                    this.PerformLayout();
                    break;
                case FormCaptionProperty.CaptionProperty:
                    // The padding depends on icon.Visible, which only changes in OnLayout. OnPaint
                    // recomputes the text, so after a UseIcon change it catches up on the next
                    // paint.
                    DisplayCaption();
                    break;
            } // switch(property)

            this.Invalidate();
        }

        /// <summary>
        /// Override to set mimimum size of the caption
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="specified"></param>
        protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
        {
            // Minimums apply only to the dimensions being set, so a requested height of 10 becomes
            // 24. That height holds the 18-pixel icon at y 3 and the 19-pixel buttons at y 2. A
            // width of 128 covers the icon (4 + 18) plus the three buttons (26 + 26 + 43), 117
            // pixels in all.
            if ((specified & BoundsSpecified.Height) != 0)
                height = Math.Max( height, 24 );

            if ((specified & BoundsSpecified.Width) != 0)
                width = Math.Max( width, 128 );

            base.SetBoundsCore( x, y, width, height, specified );
        }

        /// <summary>
        /// Override to handle resizing of the control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Call the base OnLayout.
            base.OnLayout(levent);

            // Show or hide the icon depending on whether to display it.
            icon.Visible = useIcon;
            // Visibility is first set from ControlBox alone, and the branch below then applies
            // MaximizeBox and MinimizeBox on top.
            this.Btn_Minimize.Visible = useControlBox;
            this.Btn_Maximize.Visible = useControlBox;
            this.Btn_Close.Visible = useControlBox;

            // Set up the controls if displaying the control box.
            if (true == useControlBox)
            {
                // Check indent for icon display.
                icon.Left = 4;
                
                // if maximize box has to display
                Btn_Maximize.Visible = MaximizeBox;
                // Buttons line up right to left from Btn_Close. With Close at x 425, Maximize goes
                // to 425 - 26 = 399 and Minimize to 399 - 26 = 373. This line reads Maximize
                // before it is placed, so the block below repeats both placements in order.
                if (true == MaximizeBox && true == MinimizeBox)
                    this.Btn_Minimize.Location = new Point(Btn_Maximize.Location.X - Btn_Minimize.Width, Btn_Minimize.Location.Y);

                // if minimize box has to display
                Btn_Minimize.Visible = MinimizeBox;
                if (true == MinimizeBox && true == MaximizeBox)
                    this.Btn_Maximize.Location = new Point(Btn_Close.Location.X - Btn_Maximize.Width, Btn_Maximize.Location.Y);

                // With Maximize hidden, Minimize takes its slot next to Close so that no gap
                // shows.
                if (MinimizeBox == true && MaximizeBox == false)
                    Btn_Minimize.Location = Btn_Maximize.Location;

                // Re-anchors both buttons from Close. This also pulls Minimize back out of
                // Maximize's slot when Maximize is shown again.
                if (true == MinimizeBox && true == MaximizeBox)
                {
                    Btn_Maximize.Location = new Point(Btn_Close.Location.X - Btn_Maximize.Width, Btn_Maximize.Location.Y);
                    this.Btn_Minimize.Location = new Point(Btn_Maximize.Location.X - Btn_Minimize.Width, Btn_Minimize.Location.Y);
                }
            }// if (true == useControlBox)
            
            
            // Hide the controls if not supposed to display.
            else
            {
                this.Btn_Minimize.Visible = useControlBox;
                this.Btn_Maximize.Visible = useControlBox;
                this.Btn_Close.Visible = useControlBox;
            }
        } // OnLayout(LayoutEventArgs levent)

        /// <summary>
        /// Resolves the parent form when the visibility changes.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Becoming visible is the first point at which FindForm can see the form. The discard
            // below only forces the lazy ParentForm getter.
            base.OnVisibleChanged (e);

            // Make sure we have a ParentForm
            _ = ParentForm;
        }


        /// <summary>
        /// To be implemented in a drived class.
        /// </summary>
        /// <param name="isActive"></param>
        protected virtual void Activate( bool isActive )
        {

        }

        /// <summary>
        /// If we aren't displaying the icon we don't need extra spaces in the caption.
        /// </summary>
        protected void DisplayCaption()
        {
            
            // The five spaces keep the text clear of the icon, which is drawn over the label's
            // left edge at x 4.
            if (false == icon.Visible)
                this.captionLabel.Text = Caption;
            else
                this.captionLabel.Text = "     " + Caption;
        }

        /// <summary>
        /// Event handler for the mouse down.  This would begin the 'drag' msg passing.
        /// </summary>
        /// <param name="sender">DRARINIXFormCaption object</param>
        /// <param name="e">Additional System.Windows.Forms.Mouse Event args.</param>
        private void child_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
        { 
            // Only the left button starts a drag, and the screen position recorded here is the
            // base for the first move.
            if(e.Button == MouseButtons.Left)
            {
                this.mouseDown = true;
                this.MouseCurrrnetPos = Control.MousePosition;
            }
        }

        /// <summary>
        /// Event handler for the mouse up.  This would stop the 'drag' msg passing.
        /// </summary>
        /// <param name="sender">DRARINIXFormCaption object</param>
        /// <param name="e">Additional System.Windows.Forms.Mouse Event args.</param>
        private void child_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) 
        { 
            if(e.Button == MouseButtons.Left)
            {
                this.mouseDown = false;
            }
            // The caption label sits at (0, 0) of this control, so its event coordinates serve
            // directly as this control's coordinates.
            if(e.Button == MouseButtons.Right)
                systemMenu.Show(this, new Point(e.X, e.Y));
        }
	
        /// <summary>
        /// Event handler for the mouse move.  If the mouse is down, we would relocate the form to the new mouse position.
        /// </summary>
        /// <param name="sender">DRARINIXFormCaption object</param>
        /// <param name="e">Additional System.Windows.Forms.Mouse Event args.</param>
        private void child_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
        { 
            if(mouseDown == true)
            {

                this.MouseNewPos = Control.MousePosition;
                // Moves the form by the cursor's travel in screen coordinates. e.X and e.Y are not
                // used because they shift as the form moves under the cursor. For example, a
                // cursor moving from (100, 50) to (110, 45) moves a form at (200, 300) to (210,
                // 295).
                this.formNewPos.X = MouseNewPos.X - this.MouseCurrrnetPos.X + this.ParentForm.Left;
                this.formNewPos.Y = MouseNewPos.Y - this.MouseCurrrnetPos.Y + this.ParentForm.Top;
                this.ParentForm.Location = new Point(formNewPos.X, formNewPos.Y);
                // The new position becomes the base for the next move, so each step applies only
                // the latest delta.
                this.MouseCurrrnetPos = MouseNewPos;
            }
        }

        //
        // This handles the activation and deactivation of the contained window.
        //

        /// <summary>
        /// Called when the parent form is activated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional EventArgs</param>
        private void parentForm_Activated(object sender, System.EventArgs e)
        {
            // Activate does nothing here; derived classes override it to react when the form gains
            // or loses focus.
            Activate( true );			
        } 

        /// <summary>
        /// Called when the parent form is deactivated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional EventArgs</param>
        private void parentForm_Deactivate(object sender, EventArgs e)
        {
            Activate( false );
        }

        /// <summary>
        /// Shows the system menu below the icon.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional EventArgs</param>
        private void appIcon_Click(object sender, System.EventArgs e)
        {
            // Opens the menu at the icon's bottom-left corner, which is (4, 21) with the designer
            // layout.
            systemMenu.Show(this, new Point(icon.Left, icon.Bottom));
        }

        /// <summary>
        /// Enables the system menu items according to the window state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void systemMenu_Popup(object sender, System.EventArgs e)
        {
            // Restore is available in any state except Normal. Maximize and Minimize also need
            // ControlBox and their own box flag. Move and Size are disabled in the designer and
            // are never enabled here.
            restoreMenuItem.Enabled = ParentForm.WindowState != FormWindowState.Normal;
            maximizeMenuItem.Enabled = ControlBox && MaximizeBox && ParentForm.WindowState != FormWindowState.Maximized;
            minimizeMenuItem.Enabled = ControlBox && MinimizeBox && ParentForm.WindowState != FormWindowState.Minimized;            
        }

        /// <summary>
        /// Minimizes the parent form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void minimizeMenuItem_Click(object sender, System.EventArgs e)
        {
            ParentForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles the parent form between normal and maximized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void maximizeMenuItem_Click(object sender, System.EventArgs e)
        {
            // From Minimized this does nothing. The Maximize button is routed here as well.
            if (ParentForm.WindowState == FormWindowState.Normal)
            {
                ParentForm.WindowState = FormWindowState.Maximized;            
            }
            else if (ParentForm.WindowState == FormWindowState.Maximized)
            {
                ParentForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Restores the parent form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void restoreMenuItem_Click(object sender, System.EventArgs e)
        {
            ParentForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Closes the parent form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void closeMenuItem_Click(object sender, System.EventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// Toggles the parent form between maximized and normal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Additional System.EventArgs.</param>
        private void caption_DoubleClick(object sender, EventArgs e)
        {
            // Any state other than Maximized, including Minimized, goes to Maximized.
            if (ParentForm.WindowState == FormWindowState.Maximized)
            {
                ParentForm.WindowState = FormWindowState.Normal; 
            }
            else
            {
                ParentForm.WindowState = FormWindowState.Maximized;
            }
        }




	    #region Private Events

        /// <summary>
        /// OnMoveButtonMouseEnter
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
	    private void BTN_MouseEnter(object sender, EventArgs e)
        {
            // Frame 5 of the strip is the hover image.
            USE_BTN_Image((Button)sender, 5);
        }

        /// <summary>
        /// OnMoveButtonMouseLeave
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void BTN_MouseLeave(object sender, EventArgs e)
        {
            USE_BTN_Image((Button)sender, 1);
        }

        /// <summary>
        /// OnMoveButtonMouseUp
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void BTN_MouseUp(object sender, MouseEventArgs e)
        {
            USE_BTN_Image((Button)sender, 1);
        }

        /// <summary>
        /// OnMoveButtonMouseDown
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void BTN_MouseDown(object sender, MouseEventArgs e)
        {
            // Frame 2 is the pressed image, and mouse leave and mouse up return to frame 1.
            USE_BTN_Image((Button)sender, 2);
        }

        /// <summary>
        /// OnMoveButtonMouseState Changed
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void BTN_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Depending on mouse state the method uses different Button state image
        /// </summary>
        /// <param name="btn">System.Windows.Forms.Buttont</param>
        /// <param name="UseImage">UseImage</param>
        public static void USE_BTN_Image(System.Windows.Forms.Button btn, int UseImage)
        {
            // Button images are horizontal strips of five equal frames, and UseImage picks a frame
            // counted from 1. The handlers use 1 for normal, 2 for pressed and 5 for hovered. A
            // 130-pixel strip gives 26-pixel frames, so frame 5 starts at x = 104, and the frame
            // is stretched to the button's current size.
            Bitmap Target = new Bitmap(btn.Width, btn.Height);
            Graphics g = Graphics.FromImage(Target);

            // The strip is chosen by the button's Name, not by the instance, so renaming a caption
            // button changes which artwork it gets.
            Bitmap ImgOrg = GetResourceBitmap(btn.Name, btn.Width, btn.Height);

            // Integer division drops any remainder, so a 132-pixel strip still gives 26-pixel
            // frames.
            int MaxWidth = System.Convert.ToInt32(ImgOrg.Width / 5);
            int ImageFrom = 0;
            ImageFrom = (MaxWidth * UseImage) - MaxWidth;
            
            Rectangle srcRt;
            Rectangle destRt;
            
            


            srcRt = new Rectangle(ImageFrom, 0, MaxWidth, ImgOrg.Height);
            destRt = new Rectangle(0, 0, btn.Width, btn.Height);
            
            g.DrawImage(ImgOrg, destRt, srcRt, GraphicsUnit.Pixel);
            btn.BackgroundImage = Target;

            ImgOrg.Dispose();
            g.Dispose();
        }

	    #endregion
	    
	    #region Public Static Methods

        /// <summary>
        /// return resource button bitmap by ResourceName
        /// </summary>
        /// <param name="ResourceName">Caption minimier maximieren restore schließen</param>
        /// <returns></returns>
	    public static Bitmap GetResourceBitmap(string ResourceName, int width, int height)
        {
            Bitmap Image = new Bitmap(width, height);
            
            // Matching is case-insensitive, so "Btn_Minimize" and "Btn_Close" both reach their
            // cases. Any other name gets the BTN_Push strip, and a null name throws here.
            switch (ResourceName.ToUpper())
            {
                case "BTN_CLOSE":
                    Image = Properties.Resources.BTN_Close;
                    break;

                case "BTN_MINIMIZE":
                    Image = Properties.Resources.Btn_Minimize;
                    break;
                case "BTN_RESTORE":
                    Image = Properties.Resources.BTN_Restore;
                    break;
                case "BTN_MAXIMIZE":
                    Image = Properties.Resources.BTN_Maximize;
                    break;

                default:
                    Image = Properties.Resources.BTN_Push;
                    break;
            }


            return Image;
        }

        /// <summary>
        /// Refreshes the caption text before painting.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Check if we are showing the icon
            if (false == icon.Visible)
                this.captionLabel.Text = Caption;
            else
                this.captionLabel.Text = "     " + Caption;

            // Call the base OnPaint to get the default handler called.
            base.OnPaint(e);
        } // OnPaint

        #endregion
	    
        #region Designer

        // member variables
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Added to Controls last, so it sits behind the icon and buttons while filling the whole
        /// bar through Dock Fill.
        /// </summary>
        private DRARINIXLabel captionLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by the base class, and components only holds items
            // registered with the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance lblAppr = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRARINIXFormCaption));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo MaxTTInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Maximize", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo MinTTInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Minimize", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo CloseTTInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Close", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.captionLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.systemMenu = new System.Windows.Forms.ContextMenu();
            this.restoreMenuItem = new System.Windows.Forms.MenuItem();
            this.moveMenuItem = new System.Windows.Forms.MenuItem();
            this.sizeMenuItem = new System.Windows.Forms.MenuItem();
            this.minimizeMenuItem = new System.Windows.Forms.MenuItem();
            this.maximizeMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.closeMenuItem = new System.Windows.Forms.MenuItem();
            this.icon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.Btn_Maximize = new System.Windows.Forms.Button();
            this.Btn_Minimize = new System.Windows.Forms.Button();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager();
            this.SuspendLayout();

            //
            // captionLabel
            //
            lblAppr.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lblAppr.BackColor2 = Color.Gray;
            lblAppr.BackGradientStyle = Infragistics.Win.GradientStyle.Rectangular;
            lblAppr.TextHAlignAsString = "Left";
            lblAppr.TextVAlignAsString = "Middle";
            this.captionLabel.Appearance = lblAppr;
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            Font lblFont = new Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            captionLabel.Font = lblFont;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(470, 23);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.DoubleClick += new System.EventHandler(this.caption_DoubleClick);
            this.captionLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.child_MouseUp);
            this.captionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.child_MouseDown);
            this.captionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.child_MouseMove);

            
			// 
			// systemMenu
			// 
			this.systemMenu.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
														this.restoreMenuItem,
														this.moveMenuItem,
														this.sizeMenuItem,
														this.minimizeMenuItem,
														this.maximizeMenuItem,
														this.menuItem6,
														this.closeMenuItem});
			this.systemMenu.Popup += new System.EventHandler(this.systemMenu_Popup);
			// 
			// restoreMenuItem
			// 
			this.restoreMenuItem.Index = 0;
			this.restoreMenuItem.Text = "Restore";
			this.restoreMenuItem.Click += new System.EventHandler(this.restoreMenuItem_Click);
			// 
			// moveMenuItem
			// 
			this.moveMenuItem.Enabled = false;
			this.moveMenuItem.Index = 1;
			this.moveMenuItem.Text = "Move";
			// 
			// sizeMenuItem
			// 
			this.sizeMenuItem.Enabled = false;
			this.sizeMenuItem.Index = 2;
			this.sizeMenuItem.Text = "Size";
			// 
			// minimizeMenuItem
			// 
			this.minimizeMenuItem.Index = 3;
			this.minimizeMenuItem.Text = "Minimize";
			this.minimizeMenuItem.Click += new System.EventHandler(this.minimizeMenuItem_Click);
			// 
			// maximizeMenuItem
			// 
			this.maximizeMenuItem.Index = 4;
			this.maximizeMenuItem.Text = "Maximize";
			this.maximizeMenuItem.Click += new System.EventHandler(this.maximizeMenuItem_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "-";
			// 
			// closeMenuItem
			// 
			this.closeMenuItem.DefaultItem = true;
			this.closeMenuItem.Index = 6;
			this.closeMenuItem.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.closeMenuItem.Text = "Close";
			this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);

            //
            // icon
            //
            this.icon.BorderShadowColor = System.Drawing.Color.Empty;
            this.icon.Image = resources.GetObject("icon.Image");
            this.icon.Location = new System.Drawing.Point(4, 3);
            this.icon.Name = "icon";
            this.icon.Size = new System.Drawing.Size(18, 18);
            this.icon.TabIndex = 1;
            this.icon.Click += new System.EventHandler(this.appIcon_Click);


            //
            // Btn_Maximize
            //
            this.Btn_Maximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Maximize.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Maximize.BackgroundImage = global::DRARINIX.LorlaLio.Properties.Resources.BTN_Maximize;
            this.Btn_Maximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Maximize.FlatAppearance.BorderSize = 0;
            this.Btn_Maximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Maximize.Location = new System.Drawing.Point(399, 2);
            this.Btn_Maximize.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Maximize.Name = "Btn_Maximize";
            this.Btn_Maximize.Size = new System.Drawing.Size(26, 19);
            this.Btn_Maximize.TabIndex = 47;
            this.Btn_Maximize.TabStop = false;
            
            MaxTTInfo.ToolTipText = "Maximize";
            this.ultraToolTipManager1.SetUltraToolTip(this.Btn_Maximize, MaxTTInfo);
            
            this.Btn_Maximize.UseVisualStyleBackColor = false;
            this.Btn_Maximize.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.Btn_Maximize.Click += new System.EventHandler(this.maximizeMenuItem_Click);
            this.Btn_Maximize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseDown);
            this.Btn_Maximize.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            this.Btn_Maximize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseUp);
            this.Btn_Maximize.EnabledChanged += new System.EventHandler(this.BTN_EnabledChanged);


            //
            // Btn_Minimize
            //
            this.Btn_Minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Minimize.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Minimize.BackgroundImage = global::DRARINIX.LorlaLio.Properties.Resources.Btn_Minimize;
            this.Btn_Minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Minimize.FlatAppearance.BorderSize = 0;
            this.Btn_Minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Minimize.Location = new System.Drawing.Point(373, 2);
            this.Btn_Minimize.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Minimize.Name = "Btn_Minimize";
            this.Btn_Minimize.Size = new System.Drawing.Size(26, 19);
            this.Btn_Minimize.TabIndex = 46;
            this.Btn_Minimize.TabStop = false;
            
            MinTTInfo.ToolTipText = "Minimize";
            this.ultraToolTipManager1.SetUltraToolTip(this.Btn_Minimize, MinTTInfo);
            this.Btn_Minimize.UseVisualStyleBackColor = false;
            this.Btn_Minimize.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.Btn_Minimize.Click += new System.EventHandler(this.minimizeMenuItem_Click);
            this.Btn_Minimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseDown);
            this.Btn_Minimize.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            this.Btn_Minimize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseUp);
            this.Btn_Minimize.EnabledChanged += new System.EventHandler(this.BTN_EnabledChanged);


            //
            // Btn_Close
            //
            this.Btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.BackgroundImage = global::DRARINIX.LorlaLio.Properties.Resources.BTN_Close;
            this.Btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.Btn_Close.FlatAppearance.BorderSize = 0;
            this.Btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Close.ForeColor = System.Drawing.Color.Transparent;
            this.Btn_Close.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Btn_Close.Location = new System.Drawing.Point(425, 2);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(0);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(43, 19);
            this.Btn_Close.TabIndex = 45;
            this.Btn_Close.TabStop = false;
            
            CloseTTInfo.ToolTipText = "Close";
            this.ultraToolTipManager1.SetUltraToolTip(this.Btn_Close, CloseTTInfo);
            
            this.Btn_Close.UseVisualStyleBackColor = false;
            this.Btn_Close.MouseLeave += new System.EventHandler(this.BTN_MouseLeave);
            this.Btn_Close.Click += new System.EventHandler(this.closeMenuItem_Click);
            this.Btn_Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseDown);
            this.Btn_Close.MouseEnter += new System.EventHandler(this.BTN_MouseEnter);
            this.Btn_Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BTN_MouseUp);
            this.Btn_Close.EnabledChanged += new System.EventHandler(this.BTN_EnabledChanged);

			//
			// ultraToolTipManager1
			//
			appearance4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance4.BorderColor = System.Drawing.Color.Black;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ultraToolTipManager1.Appearance = appearance4;
			this.ultraToolTipManager1.ContainingControl = this;
			this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			this.ultraToolTipManager1.InitialDelay = 100;

            //
            // FormCaption
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Btn_Maximize);
            this.Controls.Add(this.Btn_Minimize);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.icon);
            this.Controls.Add(this.captionLabel);
            this.Name = "DRARINIXFormCaption";
            this.Size = new System.Drawing.Size(470, 23);
            this.DoubleClick += new System.EventHandler(this.caption_DoubleClick);
            this.MouseDown+=new MouseEventHandler(child_MouseDown);
            this.MouseMove+=new MouseEventHandler(child_MouseMove);
            this.MouseUp+=new MouseEventHandler(child_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
