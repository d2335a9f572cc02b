/*
 * Lets the user drag a rectangle over the displayed image and, once the user confirms, replaces
 * the picture box image with the selected part. The constructor sets StartPoint and EndPoint from
 * ApparentImageSize. A left press picks the edit handle under the cursor, drags move one or two
 * stored corners and mark the crop as done, and release drops the handle. Draw maps the stored
 * corners to display coordinates, outlines the crop box with its handles and paints everything
 * outside it white. End asks for confirmation and, on Yes, resamples the selected area into a new
 * bitmap, installs it and resets the crop box to the new image.
 */
using System;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
	/// <summary>
	/// Summary description for Crop.
	/// </summary>
	public class Crop : MarkUpBase, IMouseEvents, IMarkUp
	{
		#region Fields (2) 

        /// <summary>
        /// Set by any in-bounds left drag; End offers to commit the crop only while this is true.
        /// </summary>
        bool isCropDone;
        /// <summary>
        /// Index into EditRectangles of the handle being dragged, or -1 when no handle is held.
        /// </summary>
        int selectedVertex = -1;
		Rectangle selectedEditRect;

		#endregion Fields 

		#region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the Crop class.
        /// </summary>
        /// <param name="ctrl">The CTRL.</param>
        public Crop(ImageControl ctrl) : base(ctrl)
        {
            // Starts the crop box covering the whole apparent image before any mouse input.
            InitialCropValue();
        }

		#endregion Constructors 

		#region Properties (2) 

        /// <summary>
        /// Gets the croped region.
        /// </summary>
        /// <value>The croped region.</value>
        public Rectangle CropedRegion
        {
            // Reads the base MarkUpRegion; no code in this class assigns it.
            get { return MarkUpRegion; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is crop done.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is crop done; otherwise, <c>false</c>.
        /// </value>
        public bool IsCropDone
        {
            get { return isCropDone; }
            set { isCropDone = value; }
        }

		#endregion Properties 

		#region Methods (20) 

		// Public Methods (11) 

        /// <summary>
        /// Called when [mouse wheel].
        /// </summary>
        /// <param name="NoofPixelsToMove">The no of pixels to move.</param>
        public void OnMouseWheel(int NoofPixelsToMove) { }

		/// <summary>
		/// Called when [button down].
		/// </summary>
		/// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnButtonDown (Point e, MouseButtons Mousebutton)
        {
            // Only the left button grabs handles. SelectVertex tests the raw control point because
            // UpdateMarkUp builds EditRectangles in display coordinates.
            if (Mousebutton != MouseButtons.Left) return;
            SelectVertex(e);
        }

		/// <summary>
		/// Called when [mouse move].
		/// </summary>
		/// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnMouseMove (Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            // Points outside the picture box are ignored, so a corner is never moved to a position
            // off the control.
            if (!m_PictureBox.ClientRectangle.Contains(e)) return;
            ResizeCrop(e);
            // IsCropDone is set on every in-bounds left drag, even when no handle is held and
            // ResizeCrop changes nothing.
            IsCropDone = true;
            // Requests a repaint so the moved corners are shown.
            m_ImageControl.m_PictureBox.Invalidate();
        }

        /// <summary>
        /// Called when [button up].
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            // Dropping the handle lets the next press choose again, because SelectVertex only
            // searches while this is -1.
            selectedVertex = -1; 
        }

        /// <summary>
        /// Gets the cursor.
        /// </summary>
        /// <returns></returns>
        public Cursor GetCursor()
        {
            // Loads the cursor from a manifest resource whose name is resolved relative to the
            // runtime type's namespace.
            return new Cursor(GetType(), "Cursors.Crop.cur");
        }

        /// <summary>
        /// Draws the specified graphics.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        public void Draw(Graphics graphics)
        {
            try
            {
                UpdateMarkUp();
                // The outline width follows the zoom: at AspectRatio 0.5 it is 1 pixel wide, and
                // at 2.0 it is 4.
                float localBrushWidth = 2 * m_ImageControl.AspectRatio;
                Pen localPen = new Pen(Color.Black, localBrushWidth);
                // Alpha 255 makes the mask opaque, so the area outside the crop box is fully
                // hidden.
                SolidBrush sb = new SolidBrush(Color.FromArgb(255, Color.White));
                
                // When UpdateMarkUp returns early because both corners map to one display point,
                // the path from the previous paint is drawn here.
                graphics.DrawPath(localPen, GraphicsPath);
                
                // Draw all the edit points
                SolidBrush editbrush = new SolidBrush(Color.Black);
                // The handles are filled black and then outlined with the same black pen, so they
                // show as solid squares.
                graphics.FillRectangles(editbrush, EditRectangles);
                graphics.DrawRectangles(localPen, EditRectangles);
                editbrush.Dispose();

                // Clip the portion that is not selected
                graphics.SetClip(GraphicsPath, CombineMode.Exclude);
                // The crop path is excluded from the clip, so this paints the whole control except
                // the crop box.
                graphics.FillRectangle(sb, 0, 0, m_PictureBox.Width, m_PictureBox.Height);

                localPen.Dispose();
                sb.Dispose();

            }
            catch
            {
                // Any drawing exception falls back to a full refresh of the picture box.
                m_PictureBox.Refresh();
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // InitialCropValue uses this as the markup Name.
            return "CROP";
        }

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <returns></returns>
        public Int32 GetCount()
        {
            // A crop counts as a single markup.
            return 1;
        }

        /// <summary>
        /// Ends this instance.
        /// </summary>
        internal override void End()
        {
            // No prompt is shown until a left drag has set IsCropDone.
            if (IsCropDone)
            {
                string strMessage = @"The image is cropped, do you want to make the changes permanent?" +
                   @"<br/><br/>Click <span style=""font-weight:bold;"">Yes</span>, to make image changes permanent." +
                   @"<br/>Click <span style=""font-weight:bold;"">No</span>, if you have not completed Cropping." +
                   @"<br/><br/><br/><br/><br/><br/><br/><br/><br/><br/>" +
                   @"<span style=""color:Blue;"">Note:<br/>Once Yes is clicked, the image is resized and the previous size cannot be restored.</span>"; 
                
                // Only a Yes result commits the crop. Any other result skips it, and base.End runs
                // in both cases.
                if(DRARINIX.LorlaLio.GeneralUI.ActivateWarningMsgWndWithYesNo(m_ImageControl.ParentForm, "Crop", "Crop Image", strMessage) == DialogResult.Yes)
                {
                    CropFromCurrentImage();
                }
            }         
            base.End();
        }

		// Private Methods (8) 

		/// <summary>
		/// Updates the mark up.
		/// </summary>
        private void UpdateMarkUp()
        {
            // The stored corners are unscaled and each axis is multiplied by its own ratio. For
            // example, StartPoint (100, 60) with ratios 0.5 and 0.25 becomes the display point
            // (50, 15).
            Double horizontalAspectRatio = m_ImageControl.AspectRatioX;
            Double verticalAspectRatio = m_ImageControl.AspectRatioY;

            Point localStartPoint = new Point(Convert.ToInt32(StartPoint.X * horizontalAspectRatio), Convert.ToInt32(StartPoint.Y * verticalAspectRatio));
            Point localEndPoint = new Point(Convert.ToInt32(EndPoint.X * horizontalAspectRatio), Convert.ToInt32(EndPoint.Y * verticalAspectRatio));
            // Equal corners would give an empty box, so returning here keeps the previous
            // GraphicsPath and EditRectangles.
            if (localStartPoint.Equals(localEndPoint)) return;

            // Builds the top-left point and size of the box from the two display corners.
            DragWindowInfo dragInfo = DocumentUtilities.GetDragWindowSize(localEndPoint, localStartPoint);
            // The drawn box is at least 20 by 20 display pixels. A 5-by-8 drag is shown as 20 by
            // 20 at the same top-left.
            if (dragInfo.WindowSize.Width < 20) dragInfo.WindowSize.Width = 20;
            if (dragInfo.WindowSize.Height < 20) dragInfo.WindowSize.Height = 20;
            Rectangle localRectangle = new Rectangle(dragInfo.TopLeft.X, dragInfo.TopLeft.Y, dragInfo.WindowSize.Width, dragInfo.WindowSize.Height);

            // A new path is built on each paint and holds only the crop rectangle. Draw uses it
            // both as the outline and as the clip.
            GraphicsPath = new GraphicsPath();
            GraphicsPath.StartFigure();
            GraphicsPath.AddRectangle(localRectangle);
            GraphicsPath.CloseFigure();

            // The handles are built from the unclamped corners, so they follow the raw drag rather
            // than the 20-pixel minimum box. The width and height go negative when EndPoint lies
            // left of or above StartPoint.
            EditRectangles = ImageUtility.GetEditRectangle(new Rectangle(localStartPoint.X, localStartPoint.Y, localEndPoint.X - localStartPoint.X, localEndPoint.Y - localStartPoint.Y), 10, m_ImageControl.AspectRatio);
        }

        /// <summary>
        /// Initials the crop value.
        /// </summary>
        private void InitialCropValue()
        {
            // Also runs after a commit, so the crop box restarts on the new image.
            Name = GetName();
            IsHighlight = false;

            // Initialize default crop rectangle
            DragWindowInfo dragInfo = DocumentUtilities.GetDragWindowSize(new Point(m_ImageControl.ApparentImageSize.Width, m_ImageControl.ApparentImageSize.Height), new Point(0, 0));
            // The default box spans from the origin to ApparentImageSize.
            Rectangle localRectangle = new Rectangle(dragInfo.TopLeft.X, dragInfo.TopLeft.Y, dragInfo.WindowSize.Width, dragInfo.WindowSize.Height);

            // The corners are offset by one pixel. With a top-left of (0, 0) and a size of 400 by
            // 300, StartPoint becomes (-1, -1) and EndPoint (399, 299).
            StartPoint = new Point(localRectangle.X - 1, localRectangle.Y - 1);
            EndPoint = new Point(localRectangle.Width - 1, localRectangle.Height - 1);
        }

        /// <summary>
        /// Selects the vertex.
        /// </summary>
        /// <param name="absolutePoint">The absolute point.</param>
        private void SelectVertex(Point absolutePoint)
        {
            // A handle already held is kept. Otherwise the first EditRectangles entry that
            // contains the point wins, and its position becomes the vertex index that ResizeCrop
            // casts to VERTEX.
            if (selectedVertex == -1)
            {
                int index = 0;
                foreach (Rectangle localRect in EditRectangles)
                {
                    if (localRect.Contains(absolutePoint))
                    {
                        selectedEditRect = localRect;
                        selectedVertex = index;
                        return;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Resizes the crop.
        /// </summary>
        /// <param name="location">The location.</param>
        private void ResizeCrop(Point location)
        {
            // A drag with no handle held changes nothing.
            if (selectedVertex == -1) return;
            // Converts the mouse position back to the unscaled space the corners are stored in.
            Point newPoint = GetAbsolutePoint(location);
            switch ((VERTEX)selectedVertex)
            {
                // The first two handles move a whole stored corner; the other two mix one
                // coordinate from each corner.
                case VERTEX.FIRST:
                    StartPoint = newPoint;
                    break;
                case VERTEX.SECOND:
                    EndPoint = newPoint;
                    break;
                // The new Y goes to StartPoint and the new X to EndPoint. If StartPoint is the
                // top-left corner, this moves the top-right corner.
                case VERTEX.THIRD:
                    StartPoint = new Point(StartPoint.X, newPoint.Y);
                    EndPoint = new Point(newPoint.X, EndPoint.Y);
                    break;
                // The opposite mix: the new X goes to StartPoint and the new Y to EndPoint, which
                // under the same layout moves the bottom-left corner.
                case VERTEX.FOURTH:
                    StartPoint = new Point(newPoint.X, StartPoint.Y);
                    EndPoint = new Point(EndPoint.X, newPoint.Y);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Crops from current image.
        /// </summary>
        private void CropFromCurrentImage()
        {
            // Fit runs before the picture box size is read below, because the display-to-image
            // scale is taken from that size.
            m_ImageControl.Fit();

            DragWindowInfo dragInfo = DocumentUtilities.GetDragWindowSize(EndPoint, StartPoint);
            // A zero-width or zero-height selection leaves the image unchanged.
            if (dragInfo.WindowSize.Width == 0 || dragInfo.WindowSize.Height == 0) return;
            // The area of the new bitmap that receives the crop, starting at its origin.
            Rectangle localRectangle = new Rectangle(0, 0, dragInfo.WindowSize.Width, dragInfo.WindowSize.Height);

            // Get the crop rectange
            Rectangle cropSourceRect = new Rectangle(dragInfo.TopLeft.X+1, dragInfo.TopLeft.Y+1, dragInfo.WindowSize.Width+1, dragInfo.WindowSize.Height+1);

            // cropSourceRect is the selection moved right and down by one pixel and made one pixel
            // larger on each axis.
            int originalImageWidth = m_PictureBox.Image.Width;
            int originalImageHeight = m_PictureBox.Image.Height;
            int currentApparentImageWidth = m_PictureBox.Width;
            int currentApparentImageHeight = m_PictureBox.Height;

            // converting into actual resolution
            int x = Convert.ToInt32(originalImageWidth * 1.0 / ((currentApparentImageWidth * 1.0) / (cropSourceRect.X * 1.0)));
            int y = Convert.ToInt32(originalImageHeight * 1.0 / ((currentApparentImageHeight * 1.0) / (cropSourceRect.Y * 1.0)));
            // Width and height scale the same way, each on its own axis.
            int width = Convert.ToInt32(originalImageWidth * 1.0 / ((currentApparentImageWidth * 1.0) / (cropSourceRect.Width * 1.0)));
            int height = Convert.ToInt32(originalImageHeight * 1.0 / ((currentApparentImageHeight * 1.0) / (cropSourceRect.Height * 1.0)));

            Rectangle cropDestnRect = new Rectangle(x, y, width, height);

            // The new bitmap has the on-screen selection size, not the image-pixel size, so
            // DrawImage resamples. With the numbers above, a 100-wide selection reads 404 image
            // pixels (101 times 4) into a 100-pixel-wide bitmap.
            Bitmap newImage = new Bitmap(dragInfo.WindowSize.Width, dragInfo.WindowSize.Height);
            using (Graphics commitSurface = Graphics.FromImage(newImage))
            {
                // cropDestnRect is the area read from the current image, and localRectangle is
                // where it lands in the new bitmap.
                commitSurface.DrawImage(m_PictureBox.Image, localRectangle, cropDestnRect, GraphicsUnit.Pixel);
            }
            try
            {
                // The steps run in this order: install the bitmap, refit, rearrange the points,
                // reset the crop box. Any exception is swallowed, and the steps that finished
                // before it stay in effect.
                m_PictureBox.Image = newImage;
                m_ImageControl.Fit();
                m_ImageControl.ReArrangePoints();
                InitialCropValue();
            }
            catch
            {
            }
        }

		#endregion Methods 
    }
}
