/*
 * Draws a text markup: a shape sized by a left-button drag, with text written inside it and an
 * optional callout arrow. A press closes any open text dialog, resets the markup to a rectangle
 * and anchors both corners. Moves update the end corner, and a release after a real drag marks the
 * markup valid and opens the text dialog for it. Draw rebuilds the outline from the stored corners
 * scaled to display coordinates, choosing the shape and its inner text area by the Name that
 * MarkUpType sets. It then strokes the shape, fills any arrow, writes Text and adds edit handles
 * when the markup is selected.
 */
using DRARINIX.EnSuiteUIUtility;
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DRARINIX.Documents
{
	/// <summary>
	/// Summary description for InsertText.
	/// </summary>
	public class InsertText : MarkUpBase, IMouseEvents, IMarkUp
	{ 
		#region Fields (5) 

        /// <summary>
        /// Set on a left press; moves and releases before any press are ignored.
        /// </summary>
        private bool isMouseDown;
        private bool isRoundedRect;
        private MarkUpBase._MODETYPE markUpMode;

        /// <summary>
        /// Upper-case shape key; the MarkUpType setter also rebuilds Name from it.
        /// </summary>
        private string markUpType = "RECTANGLE";

		#endregion Fields 

		#region Constructors (1) 


        /// <summary>
        /// Initializes a new instance of the InsertText class.
        /// </summary>
        /// <param name="ctrl"></param>
        public InsertText(ImageControl ctrl) : base(ctrl)
        {
            // Pen color and width start from the control's current settings.
            PenColor = ctrl.PenColor;
            BrushWidth = ctrl.BrushWidth;
        }

		#endregion Constructors 

		#region Properties (1) 

        /// <summary>
        /// Gets or sets a value indicating whether this instance is rounded rect.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is rounded rect; otherwise, <c>false</c>.
        /// </value>
        public bool IsRoundedRect
        {
            get { return isRoundedRect; }
            set { isRoundedRect = value; }
        }

        /// <summary>
        /// Gets or sets the type of the mark up.
        /// </summary>
        /// <value>The type of the mark up.</value>
        internal String MarkUpType 
        {
            get { return markUpType; }
            set 
            { 
                // Upper-cases the value and derives Name, which UpdateMarkUp switches on. Setting
                // "ellipse" gives "ELLIPSE" and Name "TEXT_ELLIPSE". A null value throws before
                // either one changes.
                markUpType = value.ToUpper();
                Name = GetName() + markUpType.ToUpper();
            }
        }

        /// <summary>
        /// Gets or sets the mark up mode.
        /// </summary>
        /// <value>The mark up mode.</value>
        internal _MODETYPE MarkUpMode 
        {
            get { return markUpMode; }
            set { markUpMode = value; }
        }

		#endregion Properties 

		#region Methods (16) 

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
            if (Mousebutton != MouseButtons.Left) return;
            isMouseDown = true;
            // A dialog left open by an earlier markup is closed before this one is reset.
            MarkUpTextForm.CloseMarkUpTextDialog();
            // Each press restarts as a plain rectangle, because IntialMarkUp sets MarkUpType back
            // to RECTANGLE.
            IntialMarkUp();
            // Both corners start on the pressed point, so a click alone yields no shape.
            EndPoint = StartPoint = GetAbsolutePoint(e);
        }

		/// <summary>
		/// Called when [mouse move].
		/// </summary>
		/// <param name="e">The e.</param>
        /// <param name="Mousebutton">The mousebutton.</param>
        public void OnMouseMove (Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left) return;
            if (!isMouseDown) return;
            // Out-of-bounds moves keep the last in-bounds end corner.
            if (!m_PictureBox.ClientRectangle.Contains(e)) return;
            EndPoint = GetAbsolutePoint(e);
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
            if (!isMouseDown) return;
            // A click without a drag is marked invalid and no dialog is shown.
            if (StartPoint.Equals(EndPoint))
            {
                IsValidMarkUp = false;
                return;
            }
            IsValidMarkUp = true;
            // The dialog is opened for this markup only after a drag that produced distinct
            // corners.
            MarkUpTextForm.ShowMarkUpTextDialog(this);
        }

        /// <summary>
        /// Gets the cursor.
        /// </summary>
        /// <returns></returns>
        public Cursor GetCursor()
        {
            return new Cursor(GetType(), "Cursors.InsertText.cur");
        }

        /// <summary>
        /// Draws the specified graphics.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        public void Draw(Graphics graphics)
        {
            try
            {
                if (!UpdateMarkUp()) return;

                Pen aPen = null;
                // The stroke width follows the zoom, with 2 extra pixels when highlighted.
                // BrushWidth 2 at AspectRatio 1.5 gives 3, or 5 when highlighted.
                float localBrushWidth = BrushWidth * m_ImageControl.AspectRatio;
                if (IsHighlight)
                {
                    aPen = new Pen(PenColor, localBrushWidth + 2);
                }
                else
                {
                    aPen = new Pen(PenColor, localBrushWidth);
                }

                graphics.DrawPath(aPen, GraphicsPath);
                // ArrowPath is null when the shape helper produced no arrow. When present, the
                // arrow is outlined and then filled with the pen's brush.
                if (ArrowPath != null)
                {
                    graphics.DrawPath(aPen, ArrowPath);
                    graphics.FillPath(aPen.Brush, ArrowPath);
                }

                // Text is written only when it is non-empty, inside the TextRegion that
                // UpdateMarkUp computed for the current shape.
                if (Text != string.Empty)
                {
                    SizeF textLocalSize = TextRegion.Size;
                    Point textLocalPosition = new Point((int)TextRegion.X, (int)TextRegion.Y);
                    // The font size follows the zoom: a 12-point font at AspectRatio 0.5 is drawn
                    // at 6 points.
                    Font localFont = new Font(Font.Name, Font.SizeInPoints * m_ImageControl.AspectRatio, Font.Style);
                    // NoClip lets text that overflows TextRegion still be drawn, and near
                    // alignment anchors it at the top-left.
                    StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
                    strFormat.LineAlignment = StringAlignment.Near;
                    strFormat.Alignment = StringAlignment.Near;
                    
                    SolidBrush sb = new SolidBrush(TextColor);
                    RectangleF textRectangle = new RectangleF(textLocalPosition, textLocalSize);
                    graphics.DrawString(Text, localFont, sb, textRectangle);
                }

                // Light yellow handles with a black outline scaled by AspectRatio are shown only
                // for the selected markup.
                if (IsSelected)
                {
                    SolidBrush lightYellowBrush = new SolidBrush(Color.LightYellow);
                    Pen blackPen = new Pen(Color.Black, 1 * m_ImageControl.AspectRatio);
                    graphics.FillRectangles(lightYellowBrush, EditRectangles);
                    graphics.DrawRectangles(blackPen, EditRectangles);
                    blackPen.Dispose();
                    lightYellowBrush.Dispose();
                }
                aPen.Dispose();
            }
            catch 
            {
                // A drawing exception falls back to a full refresh of the picture box.
                m_PictureBox.Refresh();
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return "TEXT_";
        }

		// Private Methods (5) 

		/// <summary>
		/// Updates the mark up.
		/// </summary>
        private bool UpdateMarkUp()
        {
            // Stored points are unscaled; each axis is multiplied by its own ratio to get display
            // coordinates.
            Double horizontalAspectRatio = m_ImageControl.AspectRatioX;
            Double verticalAspectRatio = m_ImageControl.AspectRatioY;

            Point localStartPoint = new Point(Convert.ToInt32(StartPoint.X * horizontalAspectRatio), Convert.ToInt32(StartPoint.Y * verticalAspectRatio));
            Point localEndPoint = new Point(Convert.ToInt32(EndPoint.X * horizontalAspectRatio), Convert.ToInt32(EndPoint.Y * verticalAspectRatio));

            // Equal scaled corners skip both the shape rebuild and the drawing.
            if (localStartPoint.Equals(localEndPoint)) return false;
            // The callout point is scaled like the corners and passed by ref, so the helper may
            // move it.
            Point localCalloutPoint = new Point(Convert.ToInt32(CalloutPoint.X * horizontalAspectRatio), Convert.ToInt32(CalloutPoint.Y * verticalAspectRatio));
            GraphicsPath localArrowPath = null;
            Rectangle[] localEditRect = null;
            // Name selects the shape builder and the matching inner text area. A Name outside
            // these four cases leaves GraphicsPath and TextRegion unchanged, while CalloutPoint,
            // ArrowPath and EditRectangles are still reassigned below.
            switch (Name)
            {
                case "TEXT_RECTANGLE":
                    GraphicsPath = ImageUtility.GetRectangleGraphicsPath(localStartPoint, localEndPoint,
                        ref localCalloutPoint, ref localEditRect, Callout, ref localArrowPath, m_ImageControl.AspectRatio, false);
                    // The text area is derived from MarkUpRegion, not from the local corners.
                    TextRegion = ImageUtility.GetRectangleInnerRectangle(MarkUpRegion);
                    break;
                case "TEXT_ROUNDED_RECTANGLE":
                    // Uses the same builder as the plain rectangle, with the last argument true
                    // for the rounded variant.
                    GraphicsPath = ImageUtility.GetRectangleGraphicsPath(localStartPoint, localEndPoint,
                        ref localCalloutPoint, ref localEditRect, Callout, ref localArrowPath, m_ImageControl.AspectRatio, true);
                    TextRegion = ImageUtility.GetRoundedRectangleInnerRectangle(MarkUpRegion);
                    break;
                case "TEXT_ELLIPSE":
                    GraphicsPath = ImageUtility.GetEllipseGraphicsPath(localStartPoint, localEndPoint,
                        ref localCalloutPoint, ref localEditRect, Callout, ref localArrowPath, m_ImageControl.AspectRatio);
                    TextRegion = ImageUtility.GetEllipseInnerRectangle(MarkUpRegion);
                    break;
                case "TEXT_CLOUD":
                    GraphicsPath = ImageUtility.GetCloudGraphicsPath(localStartPoint, localEndPoint,
                        ref localCalloutPoint, ref localEditRect, Callout, ref localArrowPath, m_ImageControl.AspectRatio);
                    TextRegion = ImageUtility.GetCloudInnerRectangle(MarkUpRegion);
                    break;
            }

            // Dividing by the ratios returns the possibly moved callout point to stored
            // coordinates. A display point of (60, 20) with both ratios 0.5 is stored as (120,
            // 40).
            CalloutPoint = new Point(Convert.ToInt32(localCalloutPoint.X / horizontalAspectRatio),
                Convert.ToInt32(localCalloutPoint.Y / verticalAspectRatio));

            // The arrow and handles are replaced with the helper's results on every successful
            // update.
            ArrowPath = localArrowPath;
            EditRectangles = localEditRect;
            return true;
        }

		/// <summary>
		/// Ends this instance.
		/// </summary>
        internal override void End()
        {
           // This override only closes the text dialog.
           MarkUpTextForm.CloseMarkUpTextDialog();
        }

        /// <summary>
        /// Intials the mark up.
        /// </summary>
        protected override void IntialMarkUp()
        {
            // The base reset runs first, then the type is set to RECTANGLE, which also makes Name
            // TEXT_RECTANGLE.
            base.IntialMarkUp();
            MarkUpType = "RECTANGLE";
        }

        /// <summary>
        /// MarkUpType is set before Name because its setter rebuilds Name. The explicit Name copy
        /// then carries this instance's Name over, and the constructor's pen settings are
        /// overwritten the same way.
        /// </summary>
        public override object Clone()
        {
            InsertText localInsertText = new InsertText(m_ImageControl);
            localInsertText.IsRoundedRect = IsRoundedRect;
            localInsertText.MarkUpType = MarkUpType;
            localInsertText.Name = Name;
            localInsertText.ID = ID;
            localInsertText.Text = Text;
            localInsertText.Font = Font;
            localInsertText.PenColor = PenColor;
            localInsertText.TextColor = TextColor;
            localInsertText.BrushWidth = BrushWidth;
            localInsertText.IsHighlight = IsHighlight;
            localInsertText.IsSelected = IsSelected;
            localInsertText.StartPoint = StartPoint;
            localInsertText.EndPoint = EndPoint;
            localInsertText.CalloutPoint = CalloutPoint;
            localInsertText.GraphicsPath = GraphicsPath;
            localInsertText.ArrowStyle = ArrowStyle;
            localInsertText.ArrowPath = ArrowPath;
            localInsertText.Callout = Callout;
            localInsertText.EditRectangles = EditRectangles;
            localInsertText.MarkUpRegion = MarkUpRegion;
            localInsertText.TextRegion = TextRegion;
            localInsertText.IsValidMarkUp = IsValidMarkUp;
            return localInsertText;
        }

		#endregion Methods 
    }
}
