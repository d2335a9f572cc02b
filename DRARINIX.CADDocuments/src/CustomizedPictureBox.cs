/*
 * Shows the drawing document's current metafile scaled and offset inside a picture box, with
 * left-drag panning, vertical-drag zooming and wheel zooming, chosen by the document's panning and
 * zoom_In_Out flags. The draw state is shared across handlers: mouse_movePnt is the top-left
 * offset, zoomHeight is the size being zoomed, and zoomWidth is derived from it through
 * aspectRatio. Paint refits the image when the document asks (zoomFit, docResized) or on first
 * display, then clears the document's flags. Only the constructor that takes a document hooks up
 * the event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using DRARINIX.EnSuiteUIUtility;
namespace DRARINIX.CADDocuments
{

    #region Class CustomizedPictureBox
    /// <summary>
    /// To make the picturebox to draw the image
    /// file when the data arrives or when major
    /// manipulations occurs - eg :re-size
    /// </summary> 
    public class CustomizedPictureBox : PictureBox
    {
        #region private variables

        /// <summary>
        /// Press location minus the current offset, so during a drag the offset becomes pointer
        /// minus this point; e.g. offset (10,5), press at (100,100) gives (90,95), and moving to
        /// (120,110) gives offset (30,15).
        /// </summary>
        private Point mouse_startPnt;
        private Point mouse_movePnt;
        /// <summary>
        /// Raw press location; the sign of the vertical distance from it picks the zoom direction
        /// while dragging.
        /// </summary>
        private Point mouse_dragStartPnt;

        /// <summary>
        /// Draw size in pixels; zoomHeight is changed by zoom steps and zoomWidth is recomputed
        /// from it.
        /// </summary>
        private int zoomWidth;
        private int zoomHeight;
        /// <summary>
        /// Metafile width divided by height; stays 1 until computeDisplayImageBoundaries has seen
        /// an image.
        /// </summary>
        private double aspectRatio = 1;

        /// <summary>
        /// Replaced from the document on every paint.
        /// </summary>
        private Metafile imageMetafile;
        private DrawingDocument drawDocument;

        #endregion

        #region public variables

        /// <summary>
        /// Set by a left press and cleared by a left release; both pan and drag-zoom need it true.
        /// </summary>
        public bool mouse_lftBtn_down;

        #endregion

        #region Properties
        /// <summary>
        /// Property to specify whether the Mouse Mode's pan 
        /// tool enabled or not to the corressponding customized picturbox
        /// </summary>
        public bool PanCheckState { get; set; }
        /// <summary>
        /// Set by ZoomInOut; PanCheckState is set while drag-panning. This class never clears
        /// either, so once set, a resize or first-tab paint keeps the user's zoom and offset
        /// instead of refitting, unless zoomFit is set.
        /// </summary>
        public bool ZoomInOutCheckState { get; set; }

        /// <summary>
        /// Property to specify whether the document's
        /// image tab clicked or not for the first time 
        /// to draw a image file in corresponding pictureBox
        /// </summary>
        public bool IntialTabDisplayForPicBox { get; set; } = true;
        #endregion

        #region Public Methods
        /// <summary>
        /// General constructor
        /// </summary>
        public CustomizedPictureBox()
        {
            // Attaches no handlers and leaves drawDocument null.
            mouse_lftBtn_down = false;
            drawDocument = null;
            imageMetafile = null;
            mouse_startPnt = mouse_movePnt = mouse_dragStartPnt = Point.Empty;
        }

        /// <summary>
        /// To intialize the picture box and to release manual events
        /// </summary>
        public CustomizedPictureBox(DrawingDocument document)
        {
            // The handlers use drawDocument without null checks, so a document must be passed
            // here.
            drawDocument = document;

            //To handle mouse and Paint events of picturebox
            Paint += new PaintEventHandler(CustomizedPictureBox_Paint);
            MouseWheel += new MouseEventHandler(CustomizedPictureBox_MouseWheel);
            MouseUp += new MouseEventHandler(CustomizedPictureBox_MouseUp);
            MouseMove += new MouseEventHandler(CustomizedPictureBox_MouseMove);
            MouseDown += new MouseEventHandler(CustomizedPictureBox_MouseDown);
            this.MouseEnter += new EventHandler(CustomizedPictureBox_MouseEnter);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// To handle mouse enter event
        /// </summary>
        private void CustomizedPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Panning is tested first, so it wins when both modes are set.
            if (drawDocument.panning)
            {
                string filename = Path.Combine(System.Windows.Forms.Application.StartupPath, "Cursors", "PAN.cur");

                // If the cursor file is missing the current cursor is left unchanged.
                if (File.Exists(filename))
                {
                    this.Cursor = new Cursor(filename);
                }
            }
            else if (drawDocument.zoom_In_Out)
            {
                string filename = Path.Combine(System.Windows.Forms.Application.StartupPath, "Cursors", "ZOOMINOUT.cur");

                if (File.Exists(filename))
                {
                    this.Cursor = new Cursor(filename);
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// To handle mouse down event
        /// </summary>
        private void CustomizedPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouse_lftBtn_down = true;

                //mouse_startPnt holds the starting point od drag
                mouse_startPnt = new Point(e.Location.X - mouse_movePnt.X, e.Location.Y - mouse_movePnt.Y);
                // Kept apart from mouse_startPnt because zoom-drag measures from the raw press
                // point.
                mouse_dragStartPnt = e.Location;
            }
        }

        /// <summary>
        /// To handle mouse move event
        /// </summary>
        private void CustomizedPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox picturebox = sender as PictureBox;

            if (picturebox != null)
            {
                // Measured from the press point, not the previous move, so every move event keeps
                // zooming in the same direction while the pointer stays above or below the press
                // point.
                int yMovement = e.Y - mouse_dragStartPnt.Y;

                if (drawDocument.panning && mouse_lftBtn_down)
                {
                    PanCheckState = true;
                    //This for drag movement
                    mouse_movePnt = new Point(e.Location.X - mouse_startPnt.X, e.Location.Y - mouse_startPnt.Y);
                    // Panning only moves the offset; the draw size is unchanged.
                    picturebox.Invalidate();
                }
                else if (drawDocument.zoom_In_Out && mouse_lftBtn_down)
                {
                    int zoomRatio = 2;

                    if (yMovement < 0)
                    {
                        ZoomInOut(false, picturebox, zoomRatio);

                    }
                    else if (yMovement > 0)
                    {
                        ZoomInOut(true, picturebox, zoomRatio);
                    }

                    // Recentres horizontally after each step, which replaces any panned X offset.
                    computeDisplayImageBoundaries(imageMetafile);
                    picturebox.Invalidate();
                }
            }
        }

        /// <summary>
        /// To minimize and Maximize the clsPictureBox image
        /// </summary>
        private void ZoomInOut(bool zoom, PictureBox box, int zoomRatio)
        {
            ZoomInOutCheckState = true;
            int width, height;
            // The step is zoomRatio percent of the box size with integer division; e.g. height 600
            // and ratio 2 give 12 pixels.
            width = (box.Width * zoomRatio) / 100;
            height = (box.Height * zoomRatio) / 100;

            // false shrinks the image and true enlarges it.
            if (!zoom)
            {
                width = width * (-1);
                height = height * (-1);
            }

            zoomHeight = zoomHeight + height;
            // Only the height step is applied; the width follows from the aspect ratio, e.g.
            // height 512 at ratio 2 gives width 1024.
            zoomWidth = Convert.ToInt32(zoomHeight * aspectRatio);

            // Lower limit of 50 pixels height; there is no upper limit.
            if (zoomHeight <= 50)
            {
                zoomHeight = 50;
                zoomWidth = Convert.ToInt32(zoomHeight * aspectRatio);
            }

        }

        /// <summary>
        /// To handle mouse up event
        /// </summary>
        private void CustomizedPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing keeps the offset, so the next drag continues from it.
                mouse_lftBtn_down = false;
            }
        }

        /// <summary>
        /// To handle mouse wheel
        /// </summary>
        private void CustomizedPictureBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender is PictureBox)
            {
                PictureBox picturebox = sender as PictureBox;
                // Wheel steps are 4 percent; a positive delta shrinks, a negative one enlarges,
                // and zero still repaints.
                int zoomRatio = 4;

                if (e.Delta > 0)
                {
                    ZoomInOut(false, picturebox, zoomRatio);
                }
                else if (e.Delta < 0)
                {
                    ZoomInOut(true, picturebox, zoomRatio);
                }

                // After panning, wheel zoom skips recentring so the panned offset is kept.
                if (!PanCheckState)
                {
                    computeDisplayImageBoundaries(imageMetafile);
                }
                picturebox.Invalidate();
            }
        }

        /// <summary>
        /// To Set the width and height of
        /// picturebox normally
        /// </summary>
        private void SetWidthAndHeightOfImage()
        {
            //height of image is width of control - its margin
            zoomWidth = ((Control)drawDocument).Width - 100;
            // Fit size is the document control minus 100 pixels each way;
            // computeDisplayImageBoundaries then replaces the width to keep the image's
            // proportions.
            zoomHeight = ((Control)drawDocument).Height - 100;
        }

        /// <summary>
        /// To handle picture box Paint event
        /// </summary>
        private void CustomizedPictureBox_Paint(Object sender, PaintEventArgs e)
        {
            if (sender is PictureBox)
            {
                CustomizedPictureBox picturebox = sender as CustomizedPictureBox;
                imageMetafile = null;
                // When this is null nothing is drawn, but the document flags are still cleared
                // below.
                imageMetafile = drawDocument.GetCurrentImageFile();
                // In full screen the image is drawn 50 pixels lower instead of 35.
                bool isFullScreen = ((DocumentBase)drawDocument).MainApplication.IsFullScreenMode;
                if (imageMetafile != null)
                {
                    // Refit is requested by zoomFit, first display, or a document resize.
                    if (drawDocument.zoomFit || picturebox.IntialTabDisplayForPicBox || drawDocument.docResized)
                    {
                        if (!drawDocument.zoomFit)
                        {
                            // With no zoomFit and a user zoom or pan in place, the current view is
                            // redrawn and the refit is skipped; IntialTabDisplayForPicBox stays
                            // unchanged on this path.
                            if (ZoomInOutCheckState || PanCheckState)
                            {
                                e.Graphics.Clear(Color.White);
                                if (isFullScreen)
                                    e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 50, zoomWidth, zoomHeight);
                                else
                                    e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 35, zoomWidth, zoomHeight);
                                drawDocument.zoomFit = false;
                                drawDocument.docResized = false;
                                return;
                            }

                        }
                        // Refit clears the pan offset, then sizes and centres the image.
                        mouse_movePnt = Point.Empty;
                        SetWidthAndHeightOfImage();
                        computeDisplayImageBoundaries(imageMetafile);
                        e.Graphics.Clear(Color.White);

                        if (isFullScreen)
                            e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 50, zoomWidth, zoomHeight);
                        else
                            e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 35, zoomWidth, zoomHeight);

                        // Later paints take the else branch and draw with the current state.
                        picturebox.IntialTabDisplayForPicBox = false;

                    }
                    else
                    {
                        e.Graphics.Clear(Color.White);
                        if (isFullScreen)
                            e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 50, zoomWidth, zoomHeight);
                        else
                            e.Graphics.DrawImage(imageMetafile, mouse_movePnt.X, mouse_movePnt.Y + 35, zoomWidth, zoomHeight);
                    }
                }
                // Cleared so one request causes only one refit.
                drawDocument.zoomFit = false;
                drawDocument.docResized = false;
            }
        }

        /// <summary>
        /// To compute the image boundaries
        /// </summary>
        private void computeDisplayImageBoundaries(Metafile imageMetafile)
        {
            if (imageMetafile == null)
                return;
            double gsWidth = imageMetafile.Width;
            double gsHeight = imageMetafile.Height;
            // E.g. an 800 by 400 metafile gives 2; with zoomHeight 500 the width becomes 1000, and
            // in a 900-wide control X is (900-1000)/2 = -50, so the image overhangs both sides
            // equally.
            aspectRatio = gsWidth / gsHeight;

            int hgtOfPicture = Convert.ToInt32(aspectRatio * zoomHeight);
            mouse_movePnt.X = (((Control)drawDocument).Width - hgtOfPicture) / 2;

            zoomWidth = hgtOfPicture;
        }

        #endregion
    }
    #endregion
}
