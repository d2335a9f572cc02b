/*
 * Picks, highlights, moves and resizes the markups held in the control's IMarkUpList. A left press
 * runs SelectMarkUp: a hit on a handle of the current selection sets selectedVertex, a hit on its
 * outline keeps it, and anything else rescans the list. In that rescan the markup under the point
 * is flagged selected, a clone becomes the working copy, and the property editor opens.
 * Left-button moves then edit only that clone, resizing through the grabbed vertex or shifting it
 * by the distance since previousMovePoint, and Draw paints the clone. On release,
 * SetPropertyChange sends the clone's points to the list through SetProperties and resets the move
 * state. Moves with no left button only change hover highlight and cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DRARINIX.EnSuiteUIUtility;
using Microsoft.VisualBasic.Devices;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Select.
    /// </summary>
    public class Select : MarkUpBase, IMouseEvents, IMarkUp 
    { 
        #region Fields
        // The keyboard object
        private Keyboard sysKeyboard = new Keyboard();
       
        // Selected Rectangle
        private Rectangle selectedEditRect;
        
        // properity change indication   
        private bool isMove;

        /// <summary>
        /// Set by ResizeMarkUp and cleared in SetPropertyChange; together with isMove it decides
        /// whether a release saves points and whether a drag step resets the cursor.
        /// </summary>
        private bool isResize;

        // Selected index 
        int selectedIndex = -1;

        // Selected Vertex - used in Resize
        int selectedVertex = -1;

        // Previous move point
        Point previousMovePoint;

        // Selected mark up
        MarkUpBase selectedMarkUp;
        #endregion

        #region Ctor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">Image Control</param>
        public Select(ImageControl ctrl) : base(ctrl)
        { 
        }
        #endregion

        #region Properities

        /// <summary>
        /// Get/Set Selected Mark Up
        /// </summary>
        public MarkUpBase SelectedMarkUp { get => selectedMarkUp; set => selectedMarkUp = value; }

        #endregion

        #region Public Methods

        public void OnMouseWheel(int NoofPixelsToMove)
        {
            
        }
        
        /// <summary>
        /// Handles the mouse down event
        /// </summary>
        public void OnButtonDown(Point e, MouseButtons Mousebutton)
        {
            // Only the left button picks or grabs a markup.
            if (Mousebutton != MouseButtons.Left)
            {
                return;
            }

            // Select the Text
            SelectMarkUp(e);
        }

        /// <summary>
        /// Handles the mouse move event
        /// </summary>
        public void OnMouseMove(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton == MouseButtons.Left)
            {
                // Drag steps outside the client rectangle are dropped, so the markup stays where
                // the last step inside left it.
                if (!m_PictureBox.ClientRectangle.Contains(e))
                {
                    return;
                }
                //Resize mark up
                if (selectedVertex != -1)
                {
                    // A grabbed handle means resize; otherwise the step is treated as a move,
                    // which MoveMarkUp ignores when nothing is selected.
                    ResizeMarkUp(e);
                }
                else
                {
                    //Move Mark up
                    MoveMarkUp(e, previousMovePoint);
                }
                // The pick cursor is restored only when this drag changed nothing, for example a
                // drag that started on empty space.
                if (!isResize && !isMove)
                {
                    m_ImageControl.Cursor = GetCursor();
                }
                m_ImageControl.m_PictureBox.Invalidate();
            }
            else
            {
                // To highlight the mark up item if selected
                HighlightMarkUp(e);
            }
            // This point is stored for every move, hover included, so each MoveMarkUp delta is
            // measured from the last mouse position reported.
            previousMovePoint = e;
        }

        /// <summary>
        /// Handles the mouse up event
        /// </summary>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)
        {
            if (Mousebutton != MouseButtons.Left)
            {
                return;
            }

            // save the mark up changes
            SetPropertyChange();
        }
         
        /// <summary>
        /// Gets the Mouse Cursor
        /// </summary>
        public Cursor GetCursor()
        {
            return new Cursor(GetType(), "Cursors.Pick.cur"); 
        }

        /// <summary>
        /// Draw the mark up
        /// </summary>
        /// <param name="graphics">Screen Graphics</param>
        public void Draw(Graphics graphics)
        {
            // Only the working copy is painted here, so during a drag the edited clone is what
            // shows.
            if (SelectedMarkUp != null)
            {
                (SelectedMarkUp as IMarkUp).Draw(graphics);
            }
        }

        /// <summary>
        /// Update the Mark up
        /// </summary>
        public void UpdateMarkUp()
        {
           
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public string GetName()
        {
            return "SELECT";
        }

        /// <summary>
        /// Gets the Count
        /// </summary>
        public int GetCount()
        {
            // Number of item to the undo redo list
            return -1;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Set the change
        /// </summary>
        /// <param name="subOption"> Name of the Sub Option Command</param>
        /// <param name="checkedState"> Command active or not</param>
        internal override void SetSubOption(string subOption, bool checkedState)
        {
            // Each editing option updates the working copy and sends a GraphicsProperties holding
            // only that one value to the list's SetProperties.
            switch (subOption)
            {
                case "None":
                case "SingleHead":
                case "DoubleHead":
                    GraphicsProperties PropArrow = new GraphicsProperties();
                    // The option name is mapped to 0, 1 or 2 and cast to ARROWTYPE.
                    selectedMarkUp.ArrowStyle = (ARROWTYPE)GetArrowType(subOption);
                    PropArrow.ArrowStyle = (int)selectedMarkUp.ArrowStyle;
                    m_ImageControl.IMarkUpList.SetProperties(m_ImageControl, PropArrow);
                    break;
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    GraphicsProperties Props = new GraphicsProperties();
                    // The chained assignment gives the copy and the property record the same
                    // value, so "3" sets both to 3.
                    Props.BrushWidth = selectedMarkUp.BrushWidth = float.Parse(subOption);
                    m_ImageControl.IMarkUpList.SetProperties(m_ImageControl, Props);
                    break;
                case "MarkUp PenColor":
                    GraphicsProperties PropsColor = new GraphicsProperties();
                    PropsColor.PenColor = selectedMarkUp.PenColor = m_ImageControl.GetPenColor();
                    m_ImageControl.IMarkUpList.SetProperties(m_ImageControl, PropsColor);
                    break;
                case "Delete":
                    // The list deletes its selection, then the working copy is dropped so Draw
                    // stops painting it.
                    m_ImageControl.IMarkUpList.DeleteSelection(m_ImageControl);
                    if (selectedMarkUp != null)
                    {
                        selectedMarkUp = null;
                    }
                    break;
                case "Edit Text":
                    {
                        // Text editing applies only when the selection is an InsertText, which is
                        // put in edit mode before the dialog opens.
                        if(selectedMarkUp is InsertText)
                        {
                            InsertText insertText = selectedMarkUp as InsertText;
                            insertText.MarkUpMode = _MODETYPE.EDIT;
                            MarkUpTextForm.ShowMarkUpTextDialog(insertText);
                        }
                        break;
                    }
                // Any other option changes nothing but still triggers the repaint below.
                default:

                    break;
            }
            // The repaint shows whichever change was made.
            m_PictureBox.Invalidate();
        }

        /// <summary>
        /// Cleanup 
        /// </summary>
        internal override void End()
        {

            // Clear the selection
            ClearMarkUpSelection();

            // Clear the selected mark up
            selectedMarkUp = null;
            // Releasing the grabbed handle keeps a later press from resuming a stale resize.
            selectedVertex = -1;

            // close the property editor
            m_ImageControl.ShowEditProperty(false, false, null, null, Color.Red);

            // The base cleanup runs after the selection and the property editor have been cleared.
            base.End();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Select a mark up
        /// </summary>
        /// <param name="absolutePoint">point in image co-ordinates</param> 
        private void SelectMarkUp(Point absolutePoint)
        {
            // Check the selcted mark up - edit 
            if (selectedMarkUp != null)
            {
                // Handles are searched only when none is grabbed yet; the index of the first
                // rectangle containing the point becomes the vertex, matching the VERTEX cases in
                // ResizeMarkUp.
                if (selectedVertex == -1)
                {
                    int index = 0;
                    foreach (Rectangle r in selectedMarkUp.EditRectangles)
                    {
                        if (r.Contains(absolutePoint))
                        {
                            selectedEditRect = r;
                            selectedVertex = index;
                            break;
                        }
                        index++;
                    }
                }

                if (selectedVertex == -1)
                {
                    Pen pen = new Pen(selectedMarkUp.PenColor, selectedMarkUp.BrushWidth);
                    // A press on the outline of the current selection keeps it selected, so the
                    // drag that follows moves it; the unscaled brush width sets the hit tolerance.
                    if (selectedMarkUp.GraphicsPath.IsOutlineVisible(absolutePoint, pen))
                    {
                        return;
                    }
                } 
            }

            // With a handle grabbed the selection stays as it is.
            if (selectedVertex != -1)
            {
                return;
            }

            selectedMarkUp = null;
    
            bool IsMarkUpSelected = false;
            GraphicsList graphicsList = m_ImageControl.IMarkUpList;

            // Every markup is tested and each new hit clears the previous hit's flag, so the last
            // hit in list order wins: if items 1 and 3 are both under the point, item 3 is
            // selected and selectedIndex is 3.
            for (int i = 0; i < graphicsList.Count; i++)
            {
                MarkUpBase _markUp = graphicsList[i];
                Pen pen = new Pen(_markUp.PenColor, _markUp.BrushWidth);
                if (_markUp.GraphicsPath.IsOutlineVisible(absolutePoint, pen))
                {
                    if (IsMarkUpSelected)
                    {
                        graphicsList[selectedIndex].IsSelected = false;
                    }
                    // Edits go to this clone, and the list entry changes only when
                    // SetPropertyChange sends the new values.
                    selectedMarkUp = _markUp.Clone() as MarkUpBase;
                    _markUp.IsSelected = selectedMarkUp.IsSelected = true;
                    IsMarkUpSelected = true;
                    // The copy is drawn without the thicker highlight pen.
                    selectedMarkUp.IsHighlight = false;
                    selectedIndex = i;
                }
                else
                {
                    _markUp.IsSelected = false;
                }
            }

            // No mark up is found in x,y 
            if (!IsMarkUpSelected)
            {
                // No hit resets both indices and closes the property editor.
                selectedIndex = selectedVertex = -1;
                m_ImageControl.ShowEditProperty(false, false, null,null, Color.Red);
                return;
            }

            string arrowStyle = null;
            // The arrow style is passed only for lines, and null for other shapes.
            if(selectedMarkUp.Name == "LINE")
            {
                arrowStyle = selectedMarkUp.ArrowStyle.ToString();
            }
            string brushWidth = selectedMarkUp.BrushWidth.ToString();
            Color PenColor = selectedMarkUp.PenColor;
            // Text properties are enabled only when the markup has non-empty text.
            bool isTextPropEnabled = string.IsNullOrEmpty(selectedMarkUp.Text)? false:true;
            m_ImageControl.ShowEditProperty(true, isTextPropEnabled, arrowStyle, brushWidth, PenColor);
        }

        /// <summary>
        /// Highlight a mark up
        /// </summary>
        /// <param name="absolutePoint">point in image co-ordinates</param> 
        private void HighlightMarkUp(Point absolutePoint)
        {
            GraphicsList graphicsList = m_ImageControl.IMarkUpList;

            // Change the cursor
            m_ImageControl.Cursor = GetCursor();
            // With no list there is nothing to hover, and the pick cursor set above stays.
            if (graphicsList != null)
            {
                for (int i = 0; i < graphicsList.Count; i++)
                {
                    MarkUpBase _markUp = graphicsList[i];                    
                    Pen pen = new Pen(_markUp.PenColor, _markUp.BrushWidth);
                    
                    // For the selected markup the handles are checked before the outline, so a
                    // point on both shows the resize cursor.
                    if (_markUp.IsSelected)
                    {
                        bool IsEditRect = false;
                        for (int j = 0, ct = _markUp.EditRectangles.Length; j < ct; j++)
                        {
                            if (selectedMarkUp.EditRectangles[j].Contains(absolutePoint))
                            {
                                IsEditRect = true;

                                // show the resize cursor
                                m_ImageControl.Cursor = new Cursor(GetType(), "Cursors.Resize.cur");
                                break;
                            }
                            IsEditRect = false;
                        }

                        // A handle hit ends the scan with the resize cursor.
                        if (IsEditRect)
                            break;

                        if (selectedMarkUp.GraphicsPath.IsOutlineVisible(absolutePoint, pen))
                        {
                            // Over the selection's outline the move cursor shows and scanning
                            // stops.
                            m_ImageControl.Cursor = Cursors.SizeAll;
                            return;
                        }
                    }
                    else if (_markUp.GraphicsPath.IsOutlineVisible(absolutePoint, pen))
                    {
                        // An unselected markup under the cursor gets the hand cursor and is
                        // highlighted; the IsHighlight setter invalidates the picture box only
                        // when the value changes.
                        m_ImageControl.Cursor = Cursors.Hand;
                        _markUp.IsHighlight = true;
                        graphicsList[i] = _markUp;
                        return;
                    }
                    // Markups scanned before a hit and not under the cursor lose their highlight.
                    _markUp.IsHighlight = false;
                    graphicsList[i] = _markUp; 
                }
            }
        }

        /// <summary>
        /// Move Mark up
        /// </summary>
        /// <param name="location">Current point</param>
        /// <param name="previousMovePoint">previous point</param>
        private void MoveMarkUp(Point location, Point previousMovePoint)
        {
            if (selectedMarkUp == null)
            {
                return;
            }

            if (!selectedMarkUp.IsSelected)
            {
                return;
            }

            // Both points are turned into image coordinates before subtracting, so the delta is in
            // image units: with a 500-pixel box and a 1000-unit image, x 100 and x 110 map to 201
            // and 221, a shift of 20.
            Point MouseMovePT = GetAbsolutePoint(location);
            Point previousMovePT = GetAbsolutePoint(previousMovePoint);
            float changePointX = MouseMovePT.X - previousMovePT.X;
            float changePointY = MouseMovePT.Y - previousMovePT.Y;

            // Calculate MarkUp Move Destination
            Point startPt = new Point(selectedMarkUp.StartPoint.X + (int)changePointX, selectedMarkUp.StartPoint.Y + (int)changePointY);   
            selectedMarkUp.StartPoint = startPt;


            Point endPt = new Point(selectedMarkUp.EndPoint.X + (int)changePointX, selectedMarkUp.EndPoint.Y + (int)changePointY);
            selectedMarkUp.EndPoint = endPt;

            // We have to move callout also if exists
            if (!selectedMarkUp.CalloutPoint.IsEmpty)
            {
                Point callOutPt = new Point(selectedMarkUp.CalloutPoint.X + (int)changePointX, selectedMarkUp.CalloutPoint.Y + (int)changePointY);
                selectedMarkUp.CalloutPoint = callOutPt;
            }
            // The flag makes the release save the new points.
            isMove = true;
        }
  
        /// <summary>
        /// Reszie the mark up
        /// </summary>
        /// <param name="location"> new point</param>
        private void ResizeMarkUp(Point location)
        {
            if (selectedMarkUp == null)
            {
                return;
            }

            if(!selectedMarkUp.IsSelected)
            {
                return;
            }

            if(selectedVertex == -1)
            {
                return;
            }

            // The handle follows the mouse in image coordinates.
            Point mousePoint = GetAbsolutePoint(location);

            switch (selectedVertex)
            {
                case (int)VERTEX.FIRST:
                    selectedMarkUp.StartPoint = mousePoint;
                    break;
                case (int)VERTEX.SECOND:
                    selectedMarkUp.EndPoint = mousePoint;
                    break;
                // THIRD moves the corner made of end X and start Y: start (10,10) and end (50,40)
                // with the mouse at (60,5) become start (10,5) and end (60,40).
                case (int)VERTEX.THIRD:
                    selectedMarkUp.StartPoint = new Point(selectedMarkUp.StartPoint.X, mousePoint.Y);
                    selectedMarkUp.EndPoint = new Point(mousePoint.X, selectedMarkUp.EndPoint.Y);
                    break;
                // FOURTH moves the opposite corner, made of start X and end Y.
                case (int)VERTEX.FOURTH:
                    selectedMarkUp.StartPoint = new Point(mousePoint.X, selectedMarkUp.StartPoint.Y);
                    selectedMarkUp.EndPoint = new Point(selectedMarkUp.EndPoint.X, mousePoint.Y);
                    break;
                case (int)VERTEX.FIFTH:
                    selectedMarkUp.CalloutPoint = mousePoint;
                    break;
            }
            isResize = true;
        } 

        /// <summary>
        /// Save the changed point to the undo-redo list
        /// </summary>
        private void SetPropertyChange()
        {
            // Points are sent only when a drag actually moved or resized the working copy; start,
            // end and callout are sent together.
            if (isMove || isResize)
            {
                if (selectedMarkUp != null)
                {
                    GraphicsProperties property = new GraphicsProperties();
                    property.StartPoint = selectedMarkUp.StartPoint;
                    property.EndPoint = selectedMarkUp.EndPoint;
                    property.CalloutPoint = selectedMarkUp.CalloutPoint;
                    m_ImageControl.IMarkUpList.SetProperties(m_ImageControl, property);
                }
                else
                {
                    isMove = isResize= false;
                }
            }

            // Move and resize state is reset on every release, whether or not anything was saved.
            isMove = isResize = false;
            selectedVertex = -1;
            // Refresh repaints at once so the saved state shows right after release.
            m_PictureBox.Refresh();
        }

        /// <summary>
        /// Clear any selected mark up
        /// </summary>
        private void ClearMarkUpSelection()
        {
            GraphicsList graphicsList = m_ImageControl.IMarkUpList;
            int Totalcount = graphicsList.Count;
            // Only the list's IsSelected flags are cleared; the working copy is left to the
            // caller.
            for(int i = 0; i< Totalcount; i++)
            {
                graphicsList[i].IsSelected = false;
            }
        }
        #endregion
    }
}
