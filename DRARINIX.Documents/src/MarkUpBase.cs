using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.Documents
{
    /// <summary>
    /// Shared state for all markup kinds; points are kept in image coordinates and scaled to the
    /// screen when needed.
    /// </summary>
    public class MarkUpBase
    {
        #region Types
        /// <summary>
        /// Mark up Text Structure
        /// </summary>
        public struct MarkUpTextStruct
        {
            public string Text;
            public string Name;
            public CALLOUT Callout;
            public Font Font;
            public Color TextColor;
        }

        /// <summary>
        /// Arrow Type Enum Values
        /// </summary>
        public enum ARROWTYPE
        {
            /// <summary>
            /// The order must match GetArrowType, which returns 0, 1 and 2 for these names.
            /// </summary>
            None,
            SingleHead,
            DoubleHead
        }

        /// <summary>
        /// Vertext Enum Values
        /// </summary>
        public enum VERTEX
        {
            /// <summary>
            /// The values are used as indexes into EditRectangles when resizing.
            /// </summary>
            FIRST,
            SECOND,
            THIRD,
            FOURTH,
            FIFTH
        }

        /// <summary>
        /// Type of Callout 
        /// </summary>
        public enum CALLOUT
        {
            /// <summary>
            /// Numbering starts at 1, so a default-initialised CALLOUT (0) matches none of these
            /// names.
            /// </summary>
            NONE = 1,                   // also called Without Call-out
            WITH_LEADER = 2,            // Mark up Text & call-Out with Leader line
            WITH_ARROW = 3,             // Mark up Text & call-Out with Arrow line
        }
        /// <summary>
        /// Mark up Mode Type 
        /// </summary>
        public enum _MODETYPE
        {
            NEW,
            EDIT
        }
        #endregion 

        #region Fields & Properities
        // Name of the Mark up
        string name;

        // Mark up id 
        string id;

        // Mark up text
        string text = string.Empty;

        // Text Font
        Font font;

        // Pen color
        Color penColor = Color.FromArgb(255, 255, 0, 0);

        // Text color
        Color textColor = Color.Black;

        // Mark up width
        float brushWidth = 2f;

        // is highlighted
        bool isHighlight;

        // Is Selected
        bool isSelected;
        
        // starg point
        Point startPoint;

        // end point
        Point endPoint;
         
        // call out point - mark up ainter to callout  -for call out
        Point calloutPoint;

        // Line to the call out - orignal callout line, no arrow or double arrow
        GraphicsPath graphicsPath;

        // Callout type
        CALLOUT callout = CALLOUT.NONE;

        // Arrow Style
        ARROWTYPE arrowStyle;

        // Arrow Head Path
        GraphicsPath arrowPath;

        // Rectanle areas to be highlighted - X, Y, W and H
        Rectangle[] editRectangles;

        // Mark up region in screen co-ordinates
        Rectangle markUpRegion;

        // Text Out rectangle - recattangle area within which the text is to be written
        RectangleF textRegion;

        // Mark up is valid or not
        bool isValidMarkUp=true;

        // Image control reference
        internal ImageControl m_ImageControl;

        // Image Control Picture Box reference
        internal PictureBox m_PictureBox;
       
        /// <summary>
        /// Name of the MarkUp
        /// </summary>
        public string Name { get => name; set => name = value; }
        /// <summary>
        /// Id of the Mark up - Used by Undo-Redo to update the actions
        /// </summary>
        public string ID { get => id; set => id = value; }
        /// <summary>
        /// Text of the MarkUp
        /// </summary>
        public string Text { get => text; set => text = value; }
        /// <summary>
        /// Font of the Mark Up
        /// </summary>
        public Font Font { get => font; set => font = value; }
        /// <summary>
        /// Pen color of the Mark Up
        /// </summary>
        public Color PenColor { get => penColor; set => penColor = value; }
        /// <summary>
        /// Get/Sets Text Color 
        /// </summary>
        public Color TextColor { get => textColor; set => textColor = value; }
        /// <summary>
        /// Pen Width of the Mark Up
        /// </summary>
        public float BrushWidth { get => brushWidth; set => brushWidth = value; }
        /// <summary>
        /// Highlight the Mark Up
        /// </summary>
        public bool IsHighlight
        {
            get => isHighlight;
            set
            {
                // A repaint is requested only when the value really changes, which avoids constant
                // repaints while hovering.
                if (isHighlight != value)
                {
                    isHighlight = value;
                    m_ImageControl.m_PictureBox.Invalidate();
                }
            }
        }
        /// <summary>
        /// Selection state of the Mark up
        /// </summary>
        public bool IsSelected { get => isSelected; set => isSelected = value; }

        /// <summary>
        /// Start point of the Mark up
        /// </summary>
        public Point StartPoint { get => startPoint; set => startPoint = value; }

        /// <summary>
        /// End point of the Mark up
        /// </summary>
        public Point EndPoint { get => endPoint; set => endPoint = value; }

        /// <summary>
        /// Get or set the Callout point
        /// </summary>
        public Point CalloutPoint { get => calloutPoint; set => calloutPoint = value; }

        /// <summary>
        ///  Gets or set Graphic path 
        /// </summary>
        public GraphicsPath GraphicsPath { get => graphicsPath; set => graphicsPath = value; }

        /// <summary>
        /// Get or set the Arrow Style
        /// </summary>
        public ARROWTYPE ArrowStyle { get => arrowStyle; set => arrowStyle = value; }

        /// <summary>
        /// Gets or set the Arrow Path
        /// </summary>
        public GraphicsPath ArrowPath { get => arrowPath; set => arrowPath = value; }

        /// <summary>
        /// Gets or sets the Callout
        /// </summary>
        public CALLOUT Callout { get => callout; set => callout = value; }

        /// <summary>
        /// Gets or sets the Edit Rectangle
        /// </summary>
        public Rectangle[] EditRectangles { get => editRectangles; set => editRectangles = value; }

        /// <summary>
        /// Gets the Region which contains the Mark up
        /// </summary>
        public Rectangle MarkUpRegion
        {
            get 
            {
                // The stored region field is never read; the getter always recomputes the region
                // from the current points and zoom.
                double ARX = m_ImageControl.AspectRatioX;
                double ARY = m_ImageControl.AspectRatioY;
                Point startPt = new Point(Convert.ToInt32((StartPoint.X * ARX)), Convert.ToInt32((StartPoint.Y * ARY)));
                Point endPt = new Point(Convert.ToInt32((EndPoint.X * ARX)), Convert.ToInt32((EndPoint.Y * ARY)));

                DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(endPt, startPt);
                return new Rectangle(dragWindowSize.TopLeft.X, dragWindowSize.TopLeft.Y, dragWindowSize.WindowSize.Width, dragWindowSize.WindowSize.Height);
            }
            set => markUpRegion = value;
        }


        public RectangleF TextRegion { get => textRegion; set => textRegion = value; }
        public bool IsValidMarkUp { get => isValidMarkUp; set => isValidMarkUp = value; }

        #endregion

        #region Ctors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">Image Control</param>
        public MarkUpBase(ImageControl ctrl)
        {
            m_ImageControl = ctrl;
            m_PictureBox = ctrl.m_PictureBox;
            // This virtual call runs before the derived constructors, so overrides must not rely
            // on derived fields.
            IntialMarkUp();
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Set the Sub Option Drodown change
        /// </summary>
        /// <param name="subOption">sub option</param>
        internal virtual void SetSubOption(string subOption, bool checkedState)
        {
            switch (subOption)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    // Only the listed options are handled; other strings leave the width and
                    // colour unchanged.
                    brushWidth = float.Parse(subOption);
                    break;
                case "MarkUp PenColor":
                    penColor = m_ImageControl.GetPenColor();
                    break;
            }
        }

        /// <summary>
        /// Cleanup on end
        /// </summary>
        internal virtual void End()
        {
            
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the Clone
        /// </summary>
        virtual public object Clone()
        {
            return null;
        }

        /// <summary>
        /// Gets the Arrow Style
        /// </summary>
        protected int GetArrowType(string sArrowType)
        {
            // Unknown names fall back to 0, which is None.
            int markArrowType= 0;

            switch (sArrowType)
            {
                case "None":
                    markArrowType = 0;
                    break;
                case "SingleHead":
                    markArrowType = 1;
                    break;
                case "DoubleHead":
                    markArrowType = 2;
                    break;
            }
            return markArrowType;
        }

        /// <summary>
        /// Intitalize the Mark up
        /// </summary>
        protected virtual void IntialMarkUp()
        {
            name = string.Empty;
            id = string.Empty;
            text = string.Empty;
            font = null;
            isHighlight = false;
            isSelected = false;
            // Point.Empty marks a callout point as unset; see its check in Select.MoveMarkUp.
            calloutPoint = endPoint = startPoint = Point.Empty;
            arrowPath = graphicsPath =  null;
            callout = CALLOUT.NONE;
        }      

        /// <summary>
        /// Gets the Absolute point from the screen to image co-ordinate point
        /// </summary>
        /// <param name="mPoint">Point to be travesed</param>
        /// <returns>Traversed Point</returns>
        protected Point GetAbsolutePoint(Point mPoint)
        {
            // Integer maths: the product is divided with truncation and then 1 is added; for
            // example x 50, image width 200 and box width 100 give 101.
            return new Point((mPoint.X * (m_ImageControl.ApparentImageSize.Width) / m_PictureBox.Width + 1),
                             (mPoint.Y * (m_ImageControl.ApparentImageSize.Height) / m_PictureBox.Height + 1));
        }

        /// <summary>
        /// Check if the point lies in drawable area or not
        /// </summary>
        /// <param name="e">Point reference</param>
        /// <param name="Mousebutton">Check if left button is pressed</param>
        /// <returns>Returns true if the point lies on draw area</returns>
        protected bool IsPointInDrawArea(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left)
            {
                return false;
            }

            // DisplayRectangle is used here, whereas the rectangle move check uses
            // ClientRectangle.
            if (!m_PictureBox.DisplayRectangle.Contains(e))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
