/*
 * Shows a borderless, topmost splash form on its own background thread and fades its opacity in
 * and out. ShowSplashDialog stores the image path, name and version in static fields and then
 * starts the thread, because the constructor and Load handler read those fields.
 * CloseSplashDialog, called from any thread, waits for the form and its handle, then uses Invoke
 * to run itself on the splash thread, where it clears the statics and closes and disposes the
 * form. OnClosing cancels a close while the form is still visible and starts the timer fading it
 * out; the timer calls Close again once opacity reaches zero.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.Misc;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Translucent splash dialog shown while the application starts.
    /// </summary>
    public sealed class StartUpSplashDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lets CloseSplashDialog hand itself to Invoke so it re-runs on the splash thread.
        /// </summary>
        private delegate void CloseSplashCallback();
        /// <summary>
        /// Non-null from ShowSplashDialog until the close on the splash thread; while set,
        /// CloseSplashDialog waits for the form and its handle.
        /// </summary>
        private static Thread m_thread = null;
        /// <summary>
        /// Set by ShowSplashDialog before the thread starts, so the constructor can load the image
        /// from it.
        /// </summary>
        private static string m_imagePath = null;
        private static string m_applicationName = null;
        private static string m_applicationVersion = null;
        /// <summary>
        /// Assigned in the constructor, so it is only usable once the form has been built on the
        /// splash thread.
        /// </summary>
        static CloseSplashCallback callBack;
        /// <summary>
        /// True while fading in, false while fading out; fadeTimer_Tick picks its direction from
        /// it.
        /// </summary>
        private bool fade;
        /// <summary>
        /// Assigned on the splash thread and read from the calling thread in CloseSplashDialog.
        /// </summary>
        private static StartUpSplashDialog m_splashDlg;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer fadeTimer;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixStatusLabel;
        /// <summary>
        /// Loaded lazily by FormBackgroundImage and drawn directly by OnPaint.
        /// </summary>
        private Bitmap m_backgroundImage;

        #region Constructor
        public StartUpSplashDialog()
        {
            // InitializeComponent sets BackColor to DimGray, which the transparency key and
            // MakeTransparent below rely on.
            InitializeComponent();
            InitializeStyle();
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;                        
            this.TopMost = true;
            // DimGray pixels are not drawn, so the form background and the bitmap's transparent
            // pixels show what lies behind.
            this.TransparencyKey = Color.DimGray;
            this.StartPosition = FormStartPosition.CenterScreen;
            // This first property access loads the bitmap; an image path that fails to load throws
            // here.
            this.FormBackgroundImage.MakeTransparent(this.BackColor);
            this.Width = this.FormBackgroundImage.Width;
            // The label sits below the image, e.g. a 500x300 image with the 20-pixel label gives a
            // 500x320 form.
            this.Height = this.FormBackgroundImage.Height + this.drarinixStatusLabel.Height;
            callBack = new CloseSplashCallback(CloseSplashDialog);
        }

        /// <summary>
        /// Initialize the Form Style.
        /// </summary>
        private void InitializeStyle()
        {
            // Double buffering with painting done only in WM_PAINT keeps the image from flickering
            // as opacity changes each tick.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Gets the image form background.
        /// </summary>
        internal Bitmap FormBackgroundImage
        {
            get
            {
                // The image is loaded once and cached; a null path leaves it null.
                if (this.m_backgroundImage == null)
                {
                    if (m_imagePath != null)
                        this.m_backgroundImage = Image.FromFile(m_imagePath) as Bitmap;
                }
                return this.m_backgroundImage;
            }
        }
        #endregion Constructor

        #region Events

        /// <summary>
        /// Raises the Paint event.
        /// </summary>
        /// <param name="e">An PaintEventArgs that contains the event data. </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Uses the field, not the property, relying on the constructor having loaded it.
            e.Graphics.DrawImage(m_backgroundImage, 0, 0);
        }

        private void StartUpSplashDialog_Load(object sender, System.EventArgs e)
        {
            fade = true;
            // Starts fully transparent and fades in on each timer tick.
            this.Opacity = 0.0;
            fadeTimer.Enabled = true;
            drarinixStatusLabel.Text = "Loading " + m_applicationName + " application, please wait ...";
        }

        private void fadeTimer_Tick(object sender, System.EventArgs e)
        {
            if (!fade)
            {
                // The timer interval is not set, so its default of 100 ms gives 0.1 per tick: ten
                // ticks take 1.0 down to 0.
                this.Opacity = this.Opacity - (fadeTimer.Interval / 1000.0);
                if (this.Opacity > 0.0)
                    fadeTimer.Enabled = true;
                else
                {
                    // Opacity is clamped at 0, so this Close reaches OnClosing with opacity 0 and
                    // is allowed through.
                    fadeTimer.Enabled = false;
                    this.Close();
                }
            }
            else
            {
                this.Opacity = this.Opacity + (fadeTimer.Interval / 1000.0);
                // Once opacity reaches 1.0 the timer stops and fade becomes false, so the next
                // time the timer runs it fades out.
                fadeTimer.Enabled = this.Opacity < 1.0;
                fade = (this.Opacity < 1.0);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The base call runs first so other Closing handlers can cancel before the fade logic.
            base.OnClosing(e);
            if (!e.Cancel)
            {
                // A close while visible is cancelled and turned into a fade-out.
                if (this.Opacity > 0.0)
                {
                    fade = false;
                    fadeTimer.Enabled = true;
                    e.Cancel = true;
                }
            }
        }
        #endregion Events

        #region Static Methods

        /// <summary>
        /// Shows the splash dialog.
        /// </summary>
        public static void ShowSplashDialog(string m_imgPath, string appName, string appVersion)
        {
            // A null or non-existent path falls back to a default image in the Images folder under
            // the start-up path.
            if (m_imgPath != null)
            {
                if (File.Exists(m_imgPath))
                {
                    m_imagePath = m_imgPath;
                }
                else
                {
                    m_imagePath = Path.Combine(Application.StartupPath, "Images", "EnSuite.gif");
                }
            }
            else
            {
                m_imagePath = Path.Combine(Application.StartupPath, "Images", "EnSuite.gif");
            }

            if (appName != null)
            {
                m_applicationName = appName;
            }
            else
            {
                m_applicationName = "EnSuite";
            }

            if (appVersion != null)
            {
                m_applicationVersion = appVersion;
            }
            else
            {
                m_applicationVersion = string.Empty;
            }

            // A background thread does not keep the process alive once the main thread ends.
            m_thread = new Thread(new ThreadStart(ShowForm));
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        /// <summary>
        /// Show the translucent splash screen.
        /// </summary>
        private static void ShowForm()
        {
            StartUpSplashDialog.m_splashDlg = new StartUpSplashDialog();
            // The splash runs its own message loop on this thread, so it keeps painting and fading
            // while the main thread is busy loading. It is not shown modally: under Mono a modal
            // loop disables the windows of every thread, and the main window would stay disabled.
            Application.Run(StartUpSplashDialog.m_splashDlg);
        }

        /// <summary>
        /// Close the dialog in a thread safe manner.
        /// </summary>
        public static void CloseSplashDialog()
        {
            bool waited = false;
            if (m_thread != null)
            {
                // Spins until the splash thread has finished constructing the form and assigned
                // it.
                while (StartUpSplashDialog.m_splashDlg == null)
                {
                    waited = true;
                }
            }

            if (m_thread != null)
            {
                // Waits until ShowDialog has created the window handle, so the close below is
                // marshalled onto the splash thread.
                while (!StartUpSplashDialog.m_splashDlg.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
            }
            
            try
            {
                // From the calling thread, Invoke blocks while this method runs again on the
                // splash thread, which takes the else branch.
                if (StartUpSplashDialog.m_splashDlg.InvokeRequired)
                {
                    StartUpSplashDialog.m_splashDlg.Invoke(callBack);
                }
                else
                {
                    // Clearing the statics prepares for a later ShowSplashDialog call; a null
                    // m_thread makes any re-entry skip the wait loops.
                    callBack = null;
                    m_thread = null;
                    m_imagePath = null;
                    m_applicationName = null;
                    m_applicationVersion = null;

                    StartUpSplashDialog.m_splashDlg.Close();
                    StartUpSplashDialog.m_splashDlg.Dispose();
                    StartUpSplashDialog.m_splashDlg = null;
                }
            }
            catch //exception has occured firing the object being disposed route.
            {
                // If closing fails, the form is at least hidden when still visible.
                if (StartUpSplashDialog.m_splashDlg != null && StartUpSplashDialog.m_splashDlg.Visible == true)
                    StartUpSplashDialog.m_splashDlg.Hide(); 
            }
        }
        #endregion

        #region Instance Method
        public void SetStatus(string m_statusMsg)
        {
            // A null message leaves the current text; Refresh repaints at once instead of waiting
            // for the message loop.
            if (m_statusMsg != null)
            {
                this.drarinixStatusLabel.Text = m_statusMsg;
                this.drarinixStatusLabel.Refresh();                                        
                this.Refresh();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Returns the location that centres the given image on the form.
        /// </summary>
        /// <param name="StartUpImage"></param>
        /// <returns></returns>
        private Point GetLocation(string StartUpImage)
        {
            Image img = Image.FromFile(StartUpImage);     
            // Centres the image, e.g. a 600-pixel form and 400-pixel image give X = 300 - 200 =
            // 100; Y is computed the same way.
            int X = this.Width / 2;        
            X -= img.Width / 2;

            int Y = this.Height / 2;
            Y -= img.Height / 2;

            return new Point(X, Y);
        }

        /// <summary>
        /// The timer is placed in the components container, so disposing the container also
        /// disposes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.fadeTimer = new System.Windows.Forms.Timer(this.components);
            this.drarinixStatusLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.SuspendLayout();
            // 
            // fadeTimer
            // 
            this.fadeTimer.Tick += new System.EventHandler(this.fadeTimer_Tick);
            // 
            // drarinixStatusLabel
            // 
            this.drarinixStatusLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            appearance1.BackColor = Color.Transparent;
            appearance1.ForeColor = Color.White;
            appearance1.TextHAlignAsString = "Left";
            appearance1.AlphaLevel = ((short)(1));
            this.drarinixStatusLabel.Appearance = appearance1;
            this.drarinixStatusLabel.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drarinixStatusLabel.Location = new System.Drawing.Point(6, 340);
            this.drarinixStatusLabel.Name = "drarinixStatusLabel";
            this.drarinixStatusLabel.Size = new System.Drawing.Size(514, 20);
            this.drarinixStatusLabel.TabIndex = 0;
            this.drarinixStatusLabel.Text = "Loading application, please wait ...";
            // 
            // StartUpSplashDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(591, 359);
            this.Controls.Add(this.drarinixStatusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartUpSplashDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "StartUpDialog";
            this.Load += new System.EventHandler(this.StartUpSplashDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void Dispose( bool disposing )
        { 
            // Components, including the fade timer, are released only on an explicit dispose.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            components = null;

            // The form owns the background bitmap and releases it here.
            m_backgroundImage.Dispose();
            m_backgroundImage = null;

            // Handlers are detached before the timer is disposed, so no further tick reaches this
            // form.
            this.Load -= new EventHandler(StartUpSplashDialog_Load);
            fadeTimer.Tick -= new EventHandler(fadeTimer_Tick);
            fadeTimer.Dispose();

            base.Dispose(disposing);
        }
    }
}
