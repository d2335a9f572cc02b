/*
 * Wraps one drawing text entity as a display tree node that draws itself through an OpenGL display
 * list. The node holds a DrawingTextDataObject, which may be shared by several tree nodes, and
 * forwards text, style, font, anchor and base point queries to it. CreateDisplayItem names the
 * node, builds a one-point bounding box and drops any compiled list. ReDraw then compiles the list
 * on demand through Draw, which draws only when the node's sheet matches the one the parent
 * drawing shows. Drawing anchors the text, applies the owning sheet's matrix for it, replaces
 * symbol tags and widens the bounding box.
 */
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor.PMI;
using DRARINIX.DisplayUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteManager;
using UnifiedInterop;
using System.Xml;
using DRARINIX.OpenGL;
namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Class for Drawing TextData.
    /// </summary>
    public class DrawingTextData : DisplayItemNode, IDrawingTextData
    {
        /// <summary>
        /// Reference for DrawingTextDataObject.
        /// </summary>
        private DrawingTextDataObject m_DrawingTextDataObject;

        /// <summary>
        /// Constructor without parameters.
        /// </summary>
        public DrawingTextData()
        {
            // Each new node takes its own tag for the node ID and a separate tag used as its
            // OpenGL display list name. NODE_DRAW_GLLIST is get-only, so the two constructors are
            // the only places it is set.
            m_NodeID = (uint)UniqueIDGenerator.GetUniqueTag();
            NODE_DRAW_GLLIST = (uint)UniqueIDGenerator.GetUniqueTag();            
        }
        /// <summary>
        /// Constructor with DrawingTextData as parameter.
        /// </summary>
        /// <param name="DrawingTextDataNode_in">Reference for DrawingTextDataNode.</param>
        public DrawingTextData(DrawingTextData DrawingTextDataNode_in)
        {
            // A null argument leaves both IDs at their defaults and no data object. Otherwise the
            // copy shares the node ID, the display list name and the same data object, so deleting
            // the list through one node also removes it for the other.
            if(DrawingTextDataNode_in != null)
            {
                m_NodeID = DrawingTextDataNode_in.m_NodeID;
                NODE_DRAW_GLLIST = DrawingTextDataNode_in.NODE_DRAW_GLLIST;
                m_DrawingTextDataObject = DrawingTextDataNode_in.m_DrawingTextDataObject;
            }
        }
        /// <summary>
        /// Getter for NODE_DRAW_GLLIST.
        /// </summary>
        public uint NODE_DRAW_GLLIST { get; }

        /// <summary>
        /// Method to create display item.
        /// </summary>
        public void CreateDisplayItem()
        {
            CreateDisplayItem(new DRARINIXColor());
        }
        /// <summary>
        /// Method to create display item.
        /// </summary>
        /// <param name="ColorData">Color of the item.</param>
        public void CreateDisplayItem(DRARINIXColor ColorData)
        {
            // The native CAD name is used only when the tree view setting asks for it and the name
            // is not empty; otherwise the data object's NODENAME becomes the node text.
            string nodeName = string.Empty;
            var tvSettings = CADSettings.m_CADSettings.TreeViewOnOff;
            if (tvSettings.ShowNativeCADName)
            {
                nodeName = GetNativeCADName(this);
            }
            if (string.IsNullOrEmpty(nodeName))
            {
                nodeName = m_DrawingTextDataObject.NODENAME;
            }
            Text = nodeName;
            SetNodeTextColor();
            // The box is rebuilt from the base point before the list is cleared. Clearing the list
            // makes the next ReDraw recompile the text through Draw.
            UpdateBBox();
            ClearGlList();
        }

        /// <summary>
        /// Method to update BBox of the node.
        /// </summary>
        private void UpdateBBox()
        {
            // The base point holds GlobalVar.CONSTANT2 coordinates. It is lifted into a
            // three-element point whose third coordinate is GlobalVar.CONSTANT0, and it is moved
            // by the sheet's matrix for this text when one is found.
            double[] location = new double[(int)GlobalVar.CONSTANT2];
            GetBasePoint(location);
            Box3D boundBox = new Box3D();
            if (location != null)
            {
                double[] pt = new double[(int)GlobalVar.CONSTANT3];
                pt[(int)GlobalVar.CONSTANT0] = location[(int)GlobalVar.CONSTANT0];
                pt[(int)GlobalVar.CONSTANT1] = location[(int)GlobalVar.CONSTANT1];
                pt[(int)GlobalVar.CONSTANT2] = (double)GlobalVar.CONSTANT0;
                double[,] matrix4X4 = GetTransformedEntityMatrix();
                if (matrix4X4 != null)
                {
                    pt = Matrix4X4.TransformPoint(matrix4X4, pt);
                }
                // The box collapses to that single point, with min equal to max on every axis.
                // Draw_TextData later widens it through UpdatePMIBoundingBox once the anchored
                // text position is known.
                boundBox.xmax = boundBox.xmin = pt[(int)GlobalVar.CONSTANT0];
                boundBox.ymax = boundBox.ymin = pt[(int)GlobalVar.CONSTANT1];
                boundBox.zmax = boundBox.zmin = pt[(int)GlobalVar.CONSTANT2];
            }
            // The node's stored box and the box passed to UpdateBoundingBox receive the same
            // value.
            SetNodeBoundingBox(boundBox);
            UpdateBoundingBox(boundBox);
        }
        /// <summary>
        /// Method to clear gl list of the node.
        /// </summary>
        private void ClearGlList()
        {
            // The existence check makes clearing harmless when no list has been compiled yet or
            // the list was already deleted.
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }
        }
        /// <summary>
        /// Method to update PMI Bounding Box.
        /// </summary>
        /// <param name="x">x value.</param>
        /// <param name="y">y value.</param>
        /// <param name="z">z value.</param>
        private void UpdatePMIBoundingBox(double x, double y, double z)
        {
            // Grows the current box axis by axis to take in the given point. A coordinate equal to
            // GlobalVar.CONSTANT0 is skipped on its axis and never widens it. Example: with xmin =
            // xmax = 5, x = 8 sets xmax to 8 and leaves xmin at 5, while x = 0 leaves both
            // unchanged.
            Box3D boundBox = GetNodeBoundingBox();
            if (x != (double)GlobalVar.CONSTANT0 && x > boundBox.xmax)
            {
                boundBox.xmax = x;
            }
            if (x != (double)GlobalVar.CONSTANT0 && x < boundBox.xmin)
            {
                boundBox.xmin = x;
            }
            if (y != (double)GlobalVar.CONSTANT0 && y > boundBox.ymax)
            {
                boundBox.ymax = y;
            }
            if (y != (double)GlobalVar.CONSTANT0 && y < boundBox.ymin)
            {
                boundBox.ymin = y;
            }
            if (z != (double)GlobalVar.CONSTANT0 && z > boundBox.zmax)
            {
                boundBox.zmax = z;
            }
            if (z != (double)GlobalVar.CONSTANT0 && z < boundBox.zmin)
            {
                boundBox.zmin = z;
            }
            SetNodeBoundingBox(boundBox);
            UpdateBoundingBox(boundBox);
        }
        /// <summary>
        /// Method to create TextStyle.
        /// </summary>
        /// <returns>Object of TextStyle.</returns>
        public IPMITextStyle CreateTextStyle()
        {
            // The style is built from the detail XML document of the parent file node. When the
            // parent is not a FileItemNode, the method returns null without touching the data
            // object.
            IPMITextStyle textStyle = null;
            var fileNode = Parent as FileItemNode;
            if(fileNode != null)
            {
                XmlDocument xDoc = fileNode.GetEsDataObject().GetDetailInfoXMLDocument();
                textStyle = m_DrawingTextDataObject.CreateTextStyle(xDoc);
            }
            return textStyle;
        }
        /// <summary>
        /// Method to get Display Font Handle.
        /// </summary>
        /// <returns>FontHandle.</returns>
        public IEsFont GetDisplayFontHandle()
        {
            return m_DrawingTextDataObject.GetDisplayFontHandle();
        }

        /// <summary>
        /// Getter and Setter for OriginalDataObject
        /// </summary>
        public DRARINIXItemObjects OriginalDataObject
        {
            get
            {
                // The getter returns the held object as its base type. The setter's "as" cast
                // stores null for any value that is not a DrawingTextDataObject.
                return m_DrawingTextDataObject;
            }
            set
            {
                m_DrawingTextDataObject = value as DrawingTextDataObject;
            }
        }
        /// <summary>
        /// Removes Node data.
        /// </summary>
        public void DeleteNodeData()
        {
            // The data object keeps the list of tree nodes that share it, and it deletes its own
            // data only when the last of them is removed. The reference is cleared afterwards, so
            // members that go through the data object cannot be called on this node again.
            m_DrawingTextDataObject.TreeNodes.Remove(this);
            if (m_DrawingTextDataObject.TreeNodes.Count == (int)GlobalVar.CONSTANT0)
            {
                m_DrawingTextDataObject.DeleteNodeObjectData();
            }
            m_DrawingTextDataObject = null;
        }
        /// <summary>
        /// Removes GL data.
        /// </summary>
        public override void DeleteGLData()
        {
            // Only the compiled display list is released. The node ID and the list name stay the
            // same, so a later ReDraw can compile the list again.
            ClearGlList();
        }
        /// <summary>
        /// Method to draw text data.
        /// </summary>
        public void Draw()
        {
            // When the node's sheet is not the one being shown, any previously compiled list is
            // deleted, so text from another sheet is not left stored under this list name.
            if (ProcessTextData())
            {
                DrawTextData();
            }
            else
            {
                if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
                {
                    GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
                }
            }
        }
        /// <summary>
        /// Method to process the Text Data.
        /// </summary>
        /// <returns>True if success otherwise false.</returns>
        private bool ProcessTextData()
        {
            // With at most GlobalVar.CONSTANT1 children under the parent drawing, the sheet check
            // is skipped and the text is always drawn. Otherwise the text's sheet name is compared
            // with the parent's sheet name at the current sheet index plus GlobalVar.CONSTANT1,
            // ignoring case through ToLower. Any difference stops drawing. The parent is expected
            // to be a DrawingItemNode.
            bool processData = true;
            var itemNode = Parent as DrawingItemNode;
            if (itemNode.GetChildCount() > (int)GlobalVar.CONSTANT1)
            {
                var sheetName = GetSheetName();
                var propOwnerSheet = itemNode.GetCurrentSheetIndex();
                var colSheet = itemNode.GetSheetName(propOwnerSheet + (int)GlobalVar.CONSTANT1);
                if (string.Compare(sheetName.ToLower(), colSheet.ToLower()) != (int)GlobalVar.CHECKEQUAL)
                {
                    processData = false;
                }
            }
            return processData;
        }
        /// <summary>
        /// Getter for SheetName.
        /// </summary>
        /// <returns>Sheetname in which this node belongs.</returns>
        public string GetSheetName()
        {
            return m_DrawingTextDataObject.GetSheetName();
        }
        /// <summary>
        /// Getter for AnchorPosition.
        /// </summary>
        /// <returns>Object of AnchorPosition.</returns>
        public PMIAnchorPosition GetAnchorPosition()
        {
            return m_DrawingTextDataObject.GetAnchorPosition();
        }
        /// <summary>
        /// Getter for BasePoint.
        /// </summary>
        /// <param name="BaePoint_out">BasePoint of the text.</param>
        public unsafe void GetBasePoint(ref double* BaePoint_out)
        {
            // Fills a managed array through the array overload, then copies its entries into the
            // caller's buffer. That buffer must have room for at least as many doubles as the
            // array holds.
            double[] location = new double[(int)GlobalVar.CONSTANT2];
            GetBasePoint(location);
            for (int count = (int)GlobalVar.CONSTANT0; count < location.Length; count++)
            {
                BaePoint_out[count] = location[count];
            }
        }
        /// <summary>
        /// Getter for BasePoint.
        /// </summary>
        /// <param name="BaePoint_out">BasePoint of the text.</param>
        public void GetBasePoint(double[] BasePoint_out)
        {
            // The data object writes the base point into the caller's array. Callers in this class
            // pass an array of GlobalVar.CONSTANT2 entries.
            m_DrawingTextDataObject.GetBasePoint(BasePoint_out);
        }
        /// <summary>
        /// Getter for DisplayNodeType.
        /// </summary>
        /// <returns>Enum of NODETYPE.</returns>
        public NODETYPE GetDisplayNodeType()
        {
            return NODETYPE.DRAWING_TEXT_DATA;
        }
        /// <summary>
        /// Getter for Text.
        /// </summary>
        /// <returns>Text of this node.</returns>
        public string GetText()
        {
            return m_DrawingTextDataObject.GetText();
        }
        /// <summary>
        /// Getter for TextStyle.
        /// </summary>
        /// <returns>TextStyle.</returns>
        public IPMITextStyle GetTextStyle()
        {
            return m_DrawingTextDataObject.GetTextStyle();
        }
        /// <summary>
        /// Checks if the node is pickable or not.
        /// </summary>
        /// <returns>True if success otherwise false.</returns>
        public bool IsPickable()
        {
            return false;
        }
        /// <summary>
        /// Exclude node.
        /// </summary>
        public void ProcessExclude()
        {
            // Hides the node and empties its box so excluded text no longer counts toward bounds.
            // ProcessInclude rebuilds the box from the base point.
            Visible = false;
            SetNodeBoundingBox(new Box3D());
        }
        /// <summary>
        /// Inlcude node.
        /// </summary>
        public void ProcessInclude()
        {
            Visible = true;
            UpdateBBox();
        }
        /// <summary>
        /// Method to ReDraw node.
        /// </summary>
        public void ReDraw()
        {
            // Nodes not considered for rendering are skipped entirely. The list is compiled
            // lazily: Draw runs only when no list exists under NODE_DRAW_GLLIST, so text changes
            // show only after the list is cleared, as CreateDisplayItem and DeleteGLData do.
            if (!ConsiderForRender)
            {
                return;
            }
            if (!GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                Draw();
            }
            // The call is wrapped in the same GL settings toggle that DrawTextData uses while
            // compiling.
            GlUtility.GlSettingsON();
            GlUtility.CallList(NODE_DRAW_GLLIST);
            GlUtility.GLSettingsOFF();
        }
        /// <summary>
        /// Method to render node.
        /// </summary>
        /// <param name="nEntityType">Type of the entity.</param>
        /// <param name="InstanceColor">Color </param>
        /// <param name="bPushNodeID">Is [ush node].</param>
        /// <param name="bRenderTranspEnt">Is [render transpEnd</param>
        /// <returns>True if success otherwise false.</returns>
        public bool RenderNode(ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // Reports success without drawing anything; this node draws through ReDraw and its
            // display list.
            return true;
        }
        /// <summary>
        /// Setter for AnchorPosition.
        /// </summary>
        /// <param name="AnchorPosition_in">Anchor position.</param>
        public void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in)
        {
            m_DrawingTextDataObject.SetAnchorPosition(AnchorPosition_in);
        }
        /// <summary>
        /// Setter for BasePoint.
        /// </summary>
        /// <param name="BasePoint_in">Base Point.</param>
        public void SetBasePoint(double[] BasePoint_in)
        {
            m_DrawingTextDataObject.SetBasePoint(BasePoint_in);
        }
        /// <summary>
        /// Setter for Text.
        /// </summary>
        /// <param name="Text_in">Text.</param>
        public unsafe void SetText(sbyte* Text_in)
        {
            m_DrawingTextDataObject.SetText(Text_in);
        }
        /// <summary>
        /// Draw Text Data.
        /// </summary>
        private void DrawTextData()
        {
            // Any old list is deleted before compiling, so the same name is reused for the fresh
            // list.
            if (GlUtility.IsGLList(NODE_DRAW_GLLIST))
            {
                GlUtility.DeleteGLList(NODE_DRAW_GLLIST);
            }
            GlUtility.GlSettingsON();
            float[] lineWidth = new float[(int)GlobalVar.CONSTANT1];
            // The current line width is read before the list starts and written back after the
            // text is drawn. This keeps the forced width of GlobalVar.CONSTANT1 limited to this
            // text.
            gl.GetFloatv((uint)GLenum.GL_LINE_WIDTH, lineWidth);
            // The tree node Key, converted to an unsigned integer, is pushed as the GL name around
            // the text. Key must therefore hold a value that converts to uint.
            uint trNodeId = Convert.ToUInt32(Key);
            GlUtility.CreateNewList(NODE_DRAW_GLLIST);
            GlUtility.GlPushName(trNodeId);
            gl.LineWidth((float)GlobalVar.CONSTANT1);
            Draw_TextData();
            GlUtility.GlPopName();
            gl.LineWidth(lineWidth[(int)GlobalVar.CONSTANT0]);
            GlUtility.EndList();
            GlUtility.GLSettingsOFF();
        }
        /// <summary>
        /// Method to get Transformed Entity Matrix.
        /// </summary>
        /// <returns>Base Matrix.</returns>
        private unsafe double[,] GetTransformedEntityMatrix()
        {
            // Returns null when the original parent is not a DrawingSheetNode. It also returns
            // null when none of the sheet's transformed entities is a text entity with the same
            // EsId as this node's data object.
            double[,] baseMatrix = null;
            var sheetNode = OriginalParent as DrawingSheetNode;
            if(sheetNode != null)
            {
                int treCount = sheetNode.GetTransformedEntitiesCount();
                string dimId = m_DrawingTextDataObject.GetEsId();
                for (int entCount = (int)GlobalVar.CONSTANT0; entCount < treCount; entCount++)
                {
                    ITreeNode trEntity = null;
                    double* matrix = null;
                    int matrixSize = (int)GlobalVar.CONSTANT0;
                    // For each entity, an unmanaged buffer is sized from the count the sheet
                    // reports, then filled together with the entity reference. The buffer is freed
                    // on every path: just before break on a match, or at the end of the iteration
                    // otherwise.
                    sheetNode.GetTransformationMatrixSizeAt(entCount, &matrixSize);
                    matrix = (double*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(double) * matrixSize).ToPointer();
                    IntPtr matrixBuffer = new IntPtr(matrix);
                    sheetNode.GetTransformedEntitiesAtInternal(entCount, ref trEntity, ref matrix);
                    if (trEntity != null)
                    {
                        if (trEntity.GetNodeType() == NODETYPE.DRAWING_TEXT_DATA)
                        {
                            var trDrawingText = (trEntity as DrawingTextData).OriginalDataObject as DrawingTextDataObject;
                            string trId = trDrawingText.GetEsId();
                            // The IDs must match exactly, including case, for the matrix to be
                            // taken.
                            if (string.Compare(dimId, trId) == (int)GlobalVar.CHECKEQUAL)
                            {
                                // The flat buffer is read row by row: consecutive entries fill
                                // each row of the 4x4 array in turn. The buffer must therefore
                                // hold at least as many values as the array has cells.
                                baseMatrix = new double[(int)GlobalVar.CONSTANT4, (int)GlobalVar.CONSTANT4];
                                baseMatrix[(int)GlobalVar.CONSTANT0, (int)GlobalVar.CONSTANT0] = *matrix;
                                baseMatrix[(int)GlobalVar.CONSTANT0, (int)GlobalVar.CONSTANT1] = matrix[(int)GlobalVar.CONSTANT1];
                                baseMatrix[(int)GlobalVar.CONSTANT0, (int)GlobalVar.CONSTANT2] = matrix[(int)GlobalVar.CONSTANT2];
                                baseMatrix[(int)GlobalVar.CONSTANT0, (int)GlobalVar.CONSTANT3] = matrix[(int)GlobalVar.CONSTANT3];
                                baseMatrix[(int)GlobalVar.CONSTANT1, (int)GlobalVar.CONSTANT0] = matrix[(int)GlobalVar.CONSTANT4];
                                baseMatrix[(int)GlobalVar.CONSTANT1, (int)GlobalVar.CONSTANT1] = matrix[(int)GlobalVar.CONSTANT5];
                                baseMatrix[(int)GlobalVar.CONSTANT1, (int)GlobalVar.CONSTANT2] = matrix[(int)GlobalVar.CONSTANT6];
                                baseMatrix[(int)GlobalVar.CONSTANT1, (int)GlobalVar.CONSTANT3] = matrix[(int)GlobalVar.CONSTANT7];
                                baseMatrix[(int)GlobalVar.CONSTANT2, (int)GlobalVar.CONSTANT0] = matrix[(int)GlobalVar.CONSTANT8];
                                baseMatrix[(int)GlobalVar.CONSTANT2, (int)GlobalVar.CONSTANT1] = matrix[(int)GlobalVar.CONSTANT9];
                                baseMatrix[(int)GlobalVar.CONSTANT2, (int)GlobalVar.CONSTANT2] = matrix[(int)GlobalVar.CONSTANT10];
                                baseMatrix[(int)GlobalVar.CONSTANT2, (int)GlobalVar.CONSTANT3] = matrix[(int)GlobalVar.CONSTANT11];
                                baseMatrix[(int)GlobalVar.CONSTANT3, (int)GlobalVar.CONSTANT0] = matrix[(int)GlobalVar.CONSTANT12];
                                baseMatrix[(int)GlobalVar.CONSTANT3, (int)GlobalVar.CONSTANT1] = matrix[(int)GlobalVar.CONSTANT13];
                                baseMatrix[(int)GlobalVar.CONSTANT3, (int)GlobalVar.CONSTANT2] = matrix[(int)GlobalVar.CONSTANT14];
                                baseMatrix[(int)GlobalVar.CONSTANT3, (int)GlobalVar.CONSTANT3] = matrix[(int)GlobalVar.CONSTANT15];
                                System.Runtime.InteropServices.Marshal.FreeHGlobal(matrixBuffer);
                                break;
                            }
                        }
                    }
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(matrixBuffer);
                }
            }
            return baseMatrix;
        }
        /// <summary>
        /// Draw Text Data.
        /// </summary>
        private void Draw_TextData()
        {
            double[] location = new double[(int)GlobalVar.CONSTANT2];
            GetBasePoint(location);
            var fontHandler = m_DrawingTextDataObject.GetDisplayFontHandle();
            string text = GetText();
            // Only the font handler receives the tag-replaced text; the fallback draw call below
            // receives the stored text.
            string newText = GetModifiedString(text);
            if(fontHandler != null)
            {
                fontHandler.SetDisplayText(newText);
            }
            IPMITextStyle txtXmlData = GetTextStyle();
            // The data object must already hold a text style here, because its lettering angle and
            // color are read directly.
            double txtAngle = txtXmlData.GetLetteringAngle();
            double[] matrix = new double[16];
            int matCount = 0;
            // Starts from an identity matrix, so text without a matching sheet matrix is drawn
            // untransformed.
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    if (row == col)
                    {
                        matrix[matCount] = 1;
                    }
                    else
                    {
                        matrix[matCount] = (double)GlobalVar.CONSTANT0;
                    }
                    matCount++;
                }
            }
            DRARINIXColor txtClr = txtXmlData.GetColor();
            float[] color = new float[4];
            color[(int)GlobalVar.CONSTANT0] = (float)txtClr.Red;
            color[(int)GlobalVar.CONSTANT1] = (float)txtClr.Green;
            color[(int)GlobalVar.CONSTANT2] = (float)txtClr.Blue;
            // Alpha is fixed at GlobalVar.CONSTANT1, so only red, green and blue come from the
            // style. The cast below expects the font handle to be a DRARINIXFontHandler.
            color[(int)GlobalVar.CONSTANT3] = (float)GlobalVar.CONSTANT1;
            if (fontHandler != null)
            {
                (fontHandler as DRARINIXFontHandler).SetDisplayColor(color);
            }
            // The anchor offset is applied to a three-element copy of the base point whose third
            // coordinate is GlobalVar.CONSTANT0. GetTextLocation writes into this same array.
            double[] txtLoc = new double[(int)GlobalVar.CONSTANT3];
            txtLoc[(int)GlobalVar.CONSTANT0] = location[(int)GlobalVar.CONSTANT0];
            txtLoc[(int)GlobalVar.CONSTANT1] = location[(int)GlobalVar.CONSTANT1];
            txtLoc[(int)GlobalVar.CONSTANT2] = (double)GlobalVar.CONSTANT0;
            double dStrLen;
            double dFontHeight;
            // The string length and height come from the font handler when there is one, otherwise
            // from GlUtility's defaults. Both feed the anchor offset.
            if(fontHandler != null)
            {
                dStrLen = ((DRARINIXFontHandler)fontHandler).GlStringLength(text);
                dFontHeight = ((DRARINIXFontHandler)fontHandler).FONTSIZE;
            }
            else
            {
                dStrLen = GlUtility.GlStringLength(text);
                dFontHeight = GlUtility.GL3DTextHeight;
            }
            double[] txtLocation = GetTextLocation(txtLoc, dStrLen, dFontHeight);
            double[,] trMatrix = GetTransformedEntityMatrix();
            if (trMatrix != null)
            {
                // The matrix moves the anchored point. It is then copied column by column, as
                // trMatrix[j, i] for column i, which is the order OpenGL matrix arrays use, and it
                // replaces the identity.
                txtLocation = Matrix4X4.TransformPoint(trMatrix, txtLocation);
                int incr = (int)GlobalVar.CONSTANT0;
                for (int i = (int)GlobalVar.CONSTANT0; i < 4; i++)
                {
                    for (int j = (int)GlobalVar.CONSTANT0; j < 4; j++)
                    {
                        matrix[incr++] = trMatrix[j, i];
                    }
                }
            }
            // Widens the one-point box from UpdateBBox to include the anchored, transformed
            // position. Because this runs here, the box grows only when the list is compiled.
            UpdatePMIBoundingBox(txtLocation[(int)GlobalVar.CONSTANT0], txtLocation[(int)GlobalVar.CONSTANT1], txtLocation[(int)GlobalVar.CONSTANT2]);
            double[] lineDir = null;
            // A direction is computed only for a non-zero lettering angle.
            // PMIUtilities.GetPointOnArc derives point2 from the position, the angle and
            // GlobalVar.CONSTANT005, and lineDir is the unit vector from the position toward
            // point2. For a zero angle, lineDir stays null.
            if (txtAngle != (double)GlobalVar.CONSTANT0)
            {
                lineDir = new double[GlobalVar.CONSTANT3];
                double[] point1 = new double[GlobalVar.CONSTANT3], xAxis = new double[GlobalVar.CONSTANT3];
                point1[(int)GlobalVar.CONSTANT0] = xAxis[(int)GlobalVar.CONSTANT1] = (double)GlobalVar.CONSTANT1;
                double[] point2 = PMIUtilities.GetPointOnArc(txtLocation, txtAngle, (double)GlobalVar.CONSTANT005, point1, xAxis);
                Vector.FindUnitVector(txtLocation, point2, lineDir);
            }
            // With a font handler, the handler already holds the text and color. Without one, the
            // color and the stored text are passed to the draw call directly.
            if(fontHandler != null)
            {
                GlUtility.Draw3DAnnotationNotes(txtLocation, matrix, lineDir, fontHandler);
            }
            else
            {
                GlUtility.Draw3DAnnotationNotes(txtLocation, color, text, matrix, lineDir);
            }
        }
        /// <summary>
        /// Getter for CoreProfile.
        /// </summary>
        /// <param name="drawType">Type of the drawing.</param>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {

        }
        /// <summary>
        /// Creates the Fontcollections.
        /// </summary>
        /// <param name="currentDC">Device context.</param>
        public void CreateFontCollections(int currentDC)
        {
            string text = GetText();
            var fontHandler = m_DrawingTextDataObject.GetDisplayFontHandle() as DRARINIXFontHandler;
            // The font handle must be a DRARINIXFontHandler. The font lists are built for the
            // replaced text, the same text the draw path sets.
            fontHandler.SetCurrentDC(currentDC, true);
            string newText = GetModifiedString(text);
            fontHandler.Create3DFontListBase(newText);
        }
        /// <summary>
        /// Getter for ModifiedString.
        /// </summary>
        /// <param name="Text">Text string.</param>
        /// <returns></returns>
        private string GetModifiedString(string Text)
        {
            string retString = string.Empty, sym, restStr;
            char symbol;
            int symStart, symEnd;
            // Only the first "<" and the first ">" after it are examined, and the text after that
            // ">" is converted recursively, so every code in a string gets replaced.
            if (Text.Contains("<") && Text.LastIndexOf(">") > Text.IndexOf("<"))
            {
                // Example: "45<MOD-DEG> X" keeps "45" and replaces the tag with the degree
                // character. It then converts " X" recursively, and since that has no tag it is
                // returned as is. A tag not in the switch, such as "<ABC>", is copied unchanged,
                // and text with no "<" followed by ">" comes back whole.
                symStart = Text.IndexOf("<");
                symEnd = Text.IndexOf(">", symStart);
                // The outer condition guarantees a ">" after the first "<", so symEnd is always
                // found and lies after symStart.
                if (symStart > (int)GlobalVar.CONSTANT0)
                {
                    retString += Text.Substring((int)GlobalVar.CONSTANT0, symStart);
                }
                if (symEnd > (int)GlobalVar.CONSTANT0)
                {
                    // sym includes both angle brackets, which is why every case label is written
                    // with them.
                    sym = Text.Substring(symStart, symEnd - symStart + (int)GlobalVar.CONSTANT1);
                    switch (sym)
                    {
                            case "<MOD-DIAM>":                      //modifier for diameter symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT216);       //inserting Diameter symbol
                            retString += symbol.ToString();
                            break;
                            case "<MOD-DEG>":                       //modifier for degree symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT176);       //inserting Degree symbol
                            retString += symbol.ToString();
                            break;
                            case "<MOD-PM>":                        //modifier for plus minus symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT177);       //inserting Plus minus symbol
                            retString += symbol.ToString();
                            break;
                            case "<HOLE-DEPTH>":                    //modifier for depth symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT8615);      //inserting depth symbol
                            retString += symbol.ToString();
                            break;
                            // The IGTOL, GGTOL and GTOL forms of each tag map to the same
                            // character.
                            case "<IGTOL-PARA>":
                            case "<GGTOL-PARA>":
                            case "<GTOL-PARA>":                     //modifier for geometric parallelism symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT8741);      //inserting geometric parallelism  symbol (unicode 2225)
                            retString += symbol.ToString();
                            break;
                            case "<IGTOL-PERP>":
                            case "<GGTOL-PERP>":
                            case "<GTOL-PERP>":                     //modifier for geometric perpendicularity symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT8869);      //inserting geometric perpendicularity  symbol (unicode 22A5)
                            retString += symbol.ToString();
                            break;
                            case "<IGTOL-POSI>":
                            case "<GGTOL-POSI>":
                            case "<GTOL-POSI>":                     //modifier for geometric Position symbol
                            symbol = Convert.ToChar(GlobalVar.CONSTANT8982);      //inserting geometric Position symbol (unicode 2316)
                            retString += symbol.ToString();
                            break;
                            default:                                    //do not change anything
                            retString += sym;
                            break;
                    }
                    // restStr is empty when the tag's ">" ends the text, and then the recursion
                    // stops.
                    restStr = Text.Substring(symEnd + (int)GlobalVar.CONSTANT1);
                    if (!string.IsNullOrEmpty(restStr))
                    {
                        retString += GetModifiedString(restStr);
                    }
                }

            }
            else
            {
                retString = Text;
            }

            return retString;
        }
        /// <summary>
        /// API to Get Text Location.
        /// </summary>
        /// <param name="Location_in">Location.</param>
        /// <param name="Strlength">Length of the string.</param>
        /// <param name="FontSize">Size of the font.</param>
        /// <returns></returns>
        private double[] GetTextLocation(double[] Location_in, double Strlength, double FontSize)
        {
            // textLoc refers to the same array as Location_in. Each FindEndPoint call therefore
            // reads and writes the caller's point, and the caller sees the moved position.
            double[] textLoc = Location_in;
            PMIAnchorPosition _enumAnchorType = GetAnchorPosition();
            // The font size is divided by GlobalVar.CONSTANT1000 to give the offset used for each
            // anchor's move along xAxis.
            var coefValue = FontSize / GlobalVar.CONSTANT1000;     //start location calculation
            double[] lineDir = new double[GlobalVar.CONSTANT3], xAxis = new double[GlobalVar.CONSTANT3];
            // lineDir gets the unit value at index CONSTANT0 and xAxis at index CONSTANT1. The
            // string-length offsets run along lineDir and the font-size offsets along xAxis.
            lineDir[(int)GlobalVar.CONSTANT0] = xAxis[(int)GlobalVar.CONSTANT1] = (double)GlobalVar.CONSTANT1;
            switch (_enumAnchorType.enumAnchorType)
            {
                    // Bottom anchors move back by the full coefValue along xAxis, and middle
                    // anchors by coefValue times GlobalVar.CONSTANT05. Center anchors then move
                    // back along lineDir by the string length times GlobalVar.CONSTANT05, and
                    // right anchors by the whole string length.
                    case PMIANCHORTYPE.BOTTOM_LEFT:
                    Vector.FindEndPoint(Location_in, -coefValue, xAxis, textLoc);
                    break;
                    case PMIANCHORTYPE.BOTTOM_CENTER:
                    Vector.FindEndPoint(Location_in, -coefValue, xAxis, textLoc);
                    Vector.FindEndPoint(textLoc, -Strlength * (double)GlobalVar.CONSTANT05, lineDir, textLoc);
                    break;
                    case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Vector.FindEndPoint(Location_in, -coefValue, xAxis, textLoc);
                    Vector.FindEndPoint(textLoc, -Strlength, lineDir, textLoc);
                    break;
                    case PMIANCHORTYPE.MIDDLE_LEFT:
                    Vector.FindEndPoint(Location_in, -coefValue * (double)GlobalVar.CONSTANT05, xAxis, textLoc);
                    break;
                    case PMIANCHORTYPE.MIDDLE_CENTER:
                    Vector.FindEndPoint(Location_in, -coefValue * (double)GlobalVar.CONSTANT05, xAxis, textLoc);
                    Vector.FindEndPoint(textLoc, -Strlength * (double)GlobalVar.CONSTANT05, lineDir, textLoc);
                    break;
                    case PMIANCHORTYPE.MIDDLE_RIGHT:
                    Vector.FindEndPoint(Location_in, -coefValue * (double)GlobalVar.CONSTANT05, xAxis, textLoc);
                    Vector.FindEndPoint(textLoc, -Strlength, lineDir, textLoc);
                    break;
                    // Top anchors make no move along xAxis, only along lineDir.
                    case PMIANCHORTYPE.TOP_CENTER:
                    Vector.FindEndPoint(Location_in, -Strlength * (double)GlobalVar.CONSTANT05, lineDir, textLoc);
                    break;
                    case PMIANCHORTYPE.TOP_RIGHT:
                    Vector.FindEndPoint(Location_in, -Strlength, lineDir, textLoc);
                    break;
                // Any other anchor type leaves the point as given.
                default:
                    textLoc = Location_in;
                    break;
            }
            return textLoc;
        }
    }
}
