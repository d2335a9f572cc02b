/*
 * Turns mouse input on a display control into hover highlighting, selection and pick events,
 * limited by a bit-flag pick filter. A left press hit-tests at the cursor and lets
 * eventPickedValidate edit the hit list. It then updates the control's selected list and raises
 * eventpicked, while mouse moves highlight the first hit and raise eventpickmousemove. A first hit
 * on a GlobalCSysItem skips all of this and changes the view or face highlight directly. After
 * ShowOtherEntityDialog, the next mouse move hit-tests at the last right-press point and lists the
 * hits in a SelectOtherEntity form; choosing a row selects it and raises eventpicked, while cancel
 * or SetPickFilter closes the form and ends that mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using System.Windows.Forms;
using System.Web.UI;
using System.Collections;
using DRARINIX.MelveTor;
using System.Collections.Specialized;
using UnifiedInterop;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// This class holds the logic for picking the entities.
    /// It holds the corresponding events required for performing particular operation on the selected entities.
    /// Each display control would have implemented it's own event handler and corresponding handling logic in the application level.
    /// </summary>
    public class Picking : IMouseEvents
    {
        /// <summary>
        /// Control that does the hit tests and owns the highlighted and selected lists this class
        /// edits.
        /// </summary>
        protected ICADDisplayControlBase m_displayControl;
        /// <summary>
        /// True while select-other mode is on. It is set by ShowOtherEntityDialog and cleared by
        /// SetPickFilter, by a mode pass that finds nothing, by cancel, or by a click on a list
        /// row.
        /// </summary>
        protected bool m_SelectOther;
        /// <summary>
        /// The open select-other form, or null. While it is non-null OnMouseMove does no
        /// hit-testing, so the form is built and filled only once per mode.
        /// </summary>
        protected SelectOtherEntity m_SelEntForm;

        /// <summary>
        /// Client point of the last right press; in select-other mode OnMouseMove hit-tests here
        /// instead of at the cursor.
        /// </summary>
        protected Point PntForSelctOther;

        /// <summary>
        /// The EventHandler for selecting an entity by the mouse picking.
        /// If the returned value is true then the current processed display will be refreshed.
        /// </summary>
        public event OnPickSelected eventpicked;

        /// <summary>
        /// The EventHandler for handling events once the mouse has moved after the pick.
        /// If the returned value is true then the current processed display will be refreshed.
        /// </summary>
        public event OnPickMouseMove eventpickmousemove;

        /// <summary>
        /// Lets a handler edit, by reference, the list of picked pairs before it is used for
        /// highlighting, selection or the other events.
        /// </summary>
        public event OnPickValidate eventPickedValidate;

        /// <summary>
        /// Raised with no arguments on each left button release.
        /// </summary>
        public event OnPickMouseUp eventpickmouseup;

        /// <summary>
        /// Starting filter bits, used until SetPickFilter, AddPickFilter or RemovePickFilter
        /// replaces them.
        /// </summary>
        protected int m_pickFilter = 236;

        /// <summary>
        /// Hit map from the hover pass that opened the select-other form, kept so a click on a list
        /// row can look up the picked 3D point.
        /// </summary>
        protected HybridDictionary m_PickdIdInterSectSelOther = new HybridDictionary();

        /// <summary>
        /// Constructor taking a display control as input.
        /// </summary>
        /// <param name="displayControl">Display Control.</param>
        public Picking(ICADDisplayControlBase displayControl)       
        {
            m_displayControl = displayControl;
        }

        /// <summary>
        /// Only arms the mode; the form appears on the next mouse move whose hit test at the stored
        /// right-press point finds something.
        /// </summary>
        public void ShowOtherEntityDialog()
        {
            m_SelectOther = true;
        }

        /// <summary>
        /// This method set the pick filter on the display control so that the selection of entity
        /// on the display component conforms to the specified filter constraint on the display control.
        /// </summary>
        /// <param name="filter">
        /// Filter Indication.
        /// Filter Settings:
        ///PICKFILTER.PICK_VERTEX
        ///PICKFILTER.PICK_EDGE
        ///PICKFILTER.PICK_FACE
        ///PICKFILTER.PICK_POINT
        ///PICKFILTER.PICK_BODY
        ///Any of the above filter can be combined by '|' operator in any permutation and combination.
        ///To allow picking of all entities '(int)PICKFILTER.ALL' would be set.
        ///To clear all pick filter '(int)PICKFILTER.CLEAR' would be set.
        ///</param>
        public void SetPickFilter(int filter)
        {
            m_pickFilter = filter;
            // Replacing the whole filter also ends select-other mode and closes its form if one is
            // open.
            if (m_SelectOther)
            {
                DisposeSelectOtherForm();
                m_SelectOther = false;
            }
        }

        /// <summary>
        /// Adds flags to the current filter without touching select-other mode.
        /// </summary>
        public void AddPickFilter(int filter)
        {
            int tempfilter = m_pickFilter;

            PICKFILTER inputfilter = (PICKFILTER)filter;
            // Bitwise OR keeps flags that are already set, so adding a flag twice has no further
            // effect.
            PICKFILTER filterapplied = (PICKFILTER)tempfilter | inputfilter;
            m_pickFilter = (int)filterapplied;
        }

        public void RemovePickFilter(int filter)
        {
            int tempfilter = m_pickFilter;
            PICKFILTER inputfilter = (PICKFILTER)filter;
            // XOR with ALL flips the input flags within ALL, and AND then keeps only the other
            // current flags; e.g. current 0110 minus 0010, both bits inside ALL, gives 0100.
            PICKFILTER appliedfilter = (PICKFILTER)tempfilter & (inputfilter ^ PICKFILTER.ALL);
            m_pickFilter = (int)appliedfilter;
        }

        /// <summary>
        /// Returns the raw bits as last set by the filter methods.
        /// </summary>
        public int GetPickFilter()
        {
            return (int)m_pickFilter;
        }

        /// <summary>
        /// Function invoked when the mouse button down.
        /// </summary>
        /// <param name="e">Point location.</param>
        /// <param name="Mousebutton">Mouse button pressed.</param>
        public void OnButtonDown(Point e, MouseButtons Mousebutton)       
        {
            // Only left presses pick, and nothing is picked while the filter is CLEAR. Right
            // presses only record a point, in the branch below.
            if (Mousebutton == MouseButtons.Left && m_pickFilter != (int)PICKFILTER.CLEAR)
            {
                bool doRefresh = false;
                ArrayList selectedIDPairs = new ArrayList();
                System.Collections.Specialized.HybridDictionary pickIDToEsPointDictionary = new System.Collections.Specialized.HybridDictionary();
                if (m_pickFilter != (int)PICKFILTER.CLEAR)
                    pickIDToEsPointDictionary = this.m_displayControl.GetPickedIDs(e, m_pickFilter, false);
                if (pickIDToEsPointDictionary.Count > 0)
                {
                    selectedIDPairs.AddRange(pickIDToEsPointDictionary.Keys);
                    // Only the first key is examined. If its item is a coordinate-system glyph,
                    // the click changes the view and returns without touching the tree, the
                    // selection or any event.
                    Pair p = selectedIDPairs[0] as Pair;
                    GlobalCSysItem testCSys = p?.Second as GlobalCSysItem;
                    if (testCSys != null)
                    {
                        testCSys.PerformViewChange((DiceEntity)p.First, m_displayControl);
                        ((IDisplayControlBase)m_displayControl).RefreshDisplay();
                        return;
                    }

                }


                // A pick in the view drops the document tree's selection. AfterActivate is
                // disabled around the clear so that event's handlers do not run for it, and is
                // enabled again afterwards.
                if (((DRARINIX.LorlaLio.DRARINIXTree)m_displayControl.CADDOCUMENT.GetDocumentTree()).SelectedNodes.Count > 0)
                {
                    ((DRARINIX.LorlaLio.DRARINIXTree)m_displayControl.CADDOCUMENT.GetDocumentTree()).EventManager.SetEnabled(Infragistics.Win.UltraWinTree.TreeEventIds.AfterActivate, false);
                    ((DRARINIX.LorlaLio.DRARINIXTree)m_displayControl.CADDOCUMENT.GetDocumentTree()).SelectedNodes.Clear();
                    ((DRARINIX.LorlaLio.DRARINIXTree)m_displayControl.CADDOCUMENT.GetDocumentTree()).Override.ResetActiveNodeAppearance();
                    ((DRARINIX.LorlaLio.DRARINIXTree)m_displayControl.CADDOCUMENT.GetDocumentTree()).EventManager.SetEnabled(Infragistics.Win.UltraWinTree.TreeEventIds.AfterActivate, true);
                    doRefresh = true;
                }

                if (eventPickedValidate != null)
                {
                    // The handler may remove, reorder or replace pairs; every later step uses the
                    // edited list.
                    eventPickedValidate(ref selectedIDPairs);
                }

                //Mouse pick on the Empty space
                if (selectedIDPairs.Count == 0)
                {
                    // A click on empty space clears both highlight and selection, and asks for a
                    // refresh only if either list had items.
                    if (m_displayControl.HighlightedList.Count > 0 || m_displayControl.SelectedList.Count > 0)
                    {
                        m_displayControl.ClearHighLightedEntities();
                        m_displayControl.ClearSelectedEntities();
                        doRefresh = true;
                    }
                }
                // Only the first pair is selected. If it is already selected nothing changes here,
                // but eventpicked still fires below.
                if (selectedIDPairs.Count > 0 && !DRARINIXPair.Contains(m_displayControl.SelectedList, selectedIDPairs[0] as Pair))
                {
                    m_displayControl.ClearHighLightedEntities();
                    // Without multi-select the new pick replaces the old selection; with it, the
                    // pick is appended.
                    if (m_displayControl.AllowMultiSelect == false)
                        m_displayControl.ClearSelectedEntities();
                    m_displayControl.AddSelectedEntity(selectedIDPairs[0] as Pair);
                    doRefresh = true;
                }

                if (this.eventpicked != null)
                {
                    // Stays (0,0,0) when nothing was picked, or when the validated first pair is
                    // not a key in the hit map, because the lookup then gives null.
                    double[] pickedPoint3D = new double[3];

                    if (selectedIDPairs.Count > 0)
                    {
                        EsPoint p = (EsPoint)pickIDToEsPointDictionary[selectedIDPairs[0]];
                        if (p != null)
                        {
                            pickedPoint3D[0] = p.X;
                            pickedPoint3D[1] = p.Y;
                            pickedPoint3D[2] = p.Z;
                        }
                    }

                    // 2D coordinates come from the virtual hook; the base class returns a default
                    // EsPoint.
                    var point2D = GetMousePicked2DPoint(e);
                    PickEventArgs args = new PickEventArgs(Mousebutton, selectedIDPairs, pickedPoint3D, point2D.coord);
                    // A true return from the handler asks for a refresh.
                    if(eventpicked(args))
                        doRefresh = true;
                }
                selectedIDPairs.Clear();
                pickIDToEsPointDictionary.Clear();
                // One refresh at the end covers the tree, selection and handler changes made
                // above.
                if (doRefresh)
                {
                    ((IDisplayControlBase)m_displayControl).RefreshDisplay();
                }
            }
            else if (Mousebutton == MouseButtons.Right)
            {
                // Stored for select-other mode, which hit-tests at this point on a later mouse
                // move.
                PntForSelctOther = e;
            }
        }

        /// <summary>
        /// Function invoked when the mouse button up.
        /// </summary>
        /// <param name="e">Point location.</param>
        /// <param name="Mousebutton">Mouse button pressed.</param>
        public void OnButtonUp(Point e, MouseButtons Mousebutton)      
        {
            // Only left releases raise eventpickmouseup.
            if (Mousebutton != MouseButtons.Left)
                return;

            if (this.eventpickmouseup != null)
            {
                this.eventpickmouseup();
            }
        }

        /// <summary>
        /// This method is invoked when mouse move. Default pick operations will be implemented by the function.
        /// At the end of the implementation it triggers the eventpickmousemove event if any is registered.
        /// </summary>
        /// <param name="e">Point location.</param>
        /// <param name="Mousebutton">Mouse button pressed.</param>
        public void OnMouseMove(Point e, MouseButtons Mousebutton)        
        {
            // No hover picking while the select-other form is open or the filter is CLEAR, but
            // EndClipPlane below still runs.
            if (m_SelEntForm == null && m_pickFilter != (int)PICKFILTER.CLEAR)
            {
                (this.m_displayControl as System.Windows.Forms.Control).Focus();
                // The control gets focus and its rendering context is made current before
                // GetPickedIDs hit-tests.
                this.m_displayControl.MakeRenderingContextCurrent();

                // A left drag with a move handler skips hit-testing and highlighting, and sends an
                // empty list and a zero 3D point.
                if (Mousebutton == MouseButtons.Left && this.eventpickmousemove != null)
                {
                    var point2D = GetMousePicked2DPoint(e);
                    PickEventArgs args = new PickEventArgs(Mousebutton, new ArrayList(), new double[3], point2D.coord);
                    eventpickmousemove(args);
                }
                else
                {
                    ArrayList selectedIDPairs = new ArrayList();
                    System.Collections.Specialized.HybridDictionary pickIDToEsPointDictionary = new System.Collections.Specialized.HybridDictionary();
                    // In select-other mode the hits come from the stored right-press point, so
                    // moving the mouse does not change which entities are listed; the mode flag is
                    // also passed to GetPickedIDs.
                    if (m_SelectOther)
                    {
                        pickIDToEsPointDictionary = this.m_displayControl.GetPickedIDs(PntForSelctOther, m_pickFilter, m_SelectOther);
                    }
                    else
                    {
                        pickIDToEsPointDictionary = this.m_displayControl.GetPickedIDs(e, m_pickFilter, m_SelectOther);
                    }

                    // As in OnButtonDown, a first hit on a coordinate-system glyph only highlights
                    // its face. It refreshes when that call returns true, then returns before
                    // validation and before EndClipPlane.
                    if (pickIDToEsPointDictionary.Count > 0)
                    {
                        selectedIDPairs.AddRange(pickIDToEsPointDictionary.Keys);
                        Pair p = selectedIDPairs[0] as Pair;
                        GlobalCSysItem testCSys = p?.Second as GlobalCSysItem;
                        if(testCSys != null)
                        {
                            if(testCSys.HighlightPickedFace((DiceEntity)p.First))
                            {
                                ((IDisplayControlBase)m_displayControl).RefreshDisplay();
                            }
                            return;
                        }
                        
                    }

                    if (eventPickedValidate != null)
                    {
                        eventPickedValidate(ref selectedIDPairs);
                    }

                    if (m_SelectOther == false)
                    {
                        bool doRefresh = false;
                        // Outside select-other mode the stored hit map is emptied on every move.
                        m_PickdIdInterSectSelOther.Clear();

                        if (selectedIDPairs.Count > 0)
                        {
                            // Hover highlights only the first pair, and AddHighlightedEntity's
                            // return value decides whether to refresh.
                            doRefresh = this.m_displayControl.AddHighlightedEntity(selectedIDPairs[0] as Pair);
                        }
                        else if (m_displayControl.HighlightedList.Count > 0)
                        {
                            m_displayControl.ClearHighLightedEntities();
                            doRefresh = true;
                        }

                        // Any world-axes highlight is cleared on each hover pass and forces a
                        // refresh when there was one.
                        if (this.m_displayControl.ClearWorldAxesHighlight())
                            doRefresh = true;

                        if (this.eventpickmousemove != null && this.m_displayControl.SelectedList != null)
                        {
                            // The point sent to the handler starts as the 2D point. It is replaced
                            // by the first pair's hit position, then by a vertex position when the
                            // item reports one for that ID.
                            EsPoint pointOnEntity = GetMousePicked2DPoint(e);

                            if (selectedIDPairs.Count > 0)
                            {
                                EsPoint esPnt = (EsPoint)pickIDToEsPointDictionary[selectedIDPairs[0]];
                                if (esPnt != null)
                                {
                                    pointOnEntity.coord = esPnt.coord;
                                }
                                Pair pntPair = (Pair)selectedIDPairs[0];
                                int id = (int)pntPair.First;
                                IEntityItem item = pntPair.Second as IEntityItem;
                                if (item != null)
                                {
                                    EsPoint curVertPnt = new EsPoint();
                                    if (item.GetVertexPosition(id, ref curVertPnt))
                                    {
                                        pointOnEntity.coord = curVertPnt.coord;
                                    }
                                }
                            }
                            // A separate call supplies the 2D coordinates argument.
                            var point2D = GetMousePicked2DPoint(e);
                            PickEventArgs args = new PickEventArgs(Mousebutton, selectedIDPairs, pointOnEntity.coord, point2D.coord);
                            if (eventpickmousemove(args))
                                doRefresh = true;
                        }
                        if (doRefresh)
                        {
                            ((IDisplayControlBase)m_displayControl).RefreshDisplay();
                        }
                    }

                    if (m_SelectOther)
                    {
                        // A hit stores this pass's map for the row-click handler, highlights the
                        // first pair and opens the form. A miss leaves the mode without showing a
                        // form.
                        if (selectedIDPairs.Count > 0)
                        {
                            m_PickdIdInterSectSelOther.Clear();
                            m_PickdIdInterSectSelOther = pickIDToEsPointDictionary;
                            this.m_displayControl.AddHighlightedEntity(selectedIDPairs[0] as Pair);
                            ShowSelectOtherEntityForm(ref selectedIDPairs);
                            if (m_SelEntForm != null)
                            {
                                m_SelEntForm.ultraListView1.Focus();
                            }
                        }
                        else
                        {
                            m_SelectOther = false;
                        }
                    }
                    selectedIDPairs.Clear();
                    // In select-other mode this dictionary is the same object now held in
                    // m_PickdIdInterSectSelOther, so clearing it here would lose the points the
                    // row click needs.
                    if (!m_SelectOther)
                        pickIDToEsPointDictionary.Clear();
                }
            }
            // Runs after every mouse move except the coordinate-system return above.
            EndClipPlane();
        }

        protected void ShowSelectOtherEntityForm(ref ArrayList psids)
        {
            // Builds a new form on each call. Its hover, cancel and list mouse-down handlers drive
            // highlighting, closing and the final pick.
            m_SelEntForm = new SelectOtherEntity(m_displayControl as DisplayControlBase);
            m_SelEntForm.eventControlCancelClick += new SelectOtherEntity.ControlCancelClick(m_SelEntForm_eventControlCancelClick);
            m_SelEntForm.eventControlMouseHover += new SelectOtherEntity.ControlMouseHover(m_SelEntForm_eventControlMouseHover);
            m_SelEntForm.ultraListView1.MouseDown += new MouseEventHandler(m_SelEntForm_eventControlMouseDown);
            for (int i = 0; i < psids.Count; i++)
            {
                PMIItemNode pmiNode = (psids[i] as Pair).Second as PMIItemNode;
                // Annotation notes are left out of the list.
                if (pmiNode != null && pmiNode.GetEsDataSubType() == UnifiedInterop.ESDATASUBTYPE.AnnotationNote)
                {
                    continue;
                }
                var item = GetListViewItem(psids[i]);
                // Rows are de-duplicated by Key. Named nodes and file entries use the node name,
                // other entities the ID text, so two hits with the same ID show as one row.
                if (m_SelEntForm.ultraListView1.Items.Count == 0)
                {                
                    m_SelEntForm.ultraListView1.Items.Add(item);
                }
                else
                {
                    bool alreadypresent = false;
                    foreach (var litem in m_SelEntForm.ultraListView1.Items)
                    {
                        if (litem.Key == item.Key)
                        {
                            alreadypresent = true;
                        }
                    }
                    if (!alreadypresent)
                    {
                        m_SelEntForm.ultraListView1.Items.Add(GetListViewItem(psids[i]));
                    }                
                }

            }
            m_SelEntForm.ultraListView1.Focus();
            ((IDisplayControlBase)m_displayControl).RefreshDisplay();
        }

        /// <summary>
        /// Does nothing when no form is open. Setting the field to null lets OnMouseMove pick
        /// again, and the stored hit map is emptied.
        /// </summary>
        public void DisposeSelectOtherForm()
        {
            if (m_SelEntForm != null)
            {
                m_SelEntForm.eventControlCancelClick -= new SelectOtherEntity.ControlCancelClick(m_SelEntForm_eventControlCancelClick);
                m_SelEntForm.eventControlMouseHover -= new SelectOtherEntity.ControlMouseHover(m_SelEntForm_eventControlMouseHover);
                m_SelEntForm.Dispose();
                m_SelEntForm = null;
                m_PickdIdInterSectSelOther.Clear();
            }
        }

        /// <summary>
        /// Hovering a list row clears the highlight and highlights only that row's pair, its Tag.
        /// </summary>
        private void m_SelEntForm_eventControlMouseHover(object currentItem)
        {
            m_displayControl.ClearHighLightedEntities();
            m_displayControl.AddHighlightedEntity(currentItem as Pair);
            ((IDisplayControlBase)m_displayControl).RefreshDisplay();
        }

        /// <summary>
        /// Builds one row whose Tag is the pair itself; the hover and click handlers hand it back
        /// to the display control.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListViewItem GetListViewItem(object newitem)
        {
            Pair p = newitem as Pair;
            int entID = System.Convert.ToInt32(p.First);
            string itemText = "";
            Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem();

            FileItemNode fileItemNode = p.Second as FileItemNode;
            PMIItemNode pmiTypeNode = p.Second as PMIItemNode;
            RefCoordSysNode refcoord = p.Second as RefCoordSysNode;
            RefAxisNode refaxisnode = p.Second as RefAxisNode;
            ReferencePointNode refpoint = p.Second as ReferencePointNode;
            RefPlaneNode refplane = p.Second as RefPlaneNode;

            // PMI and reference nodes use the node name as key, the node's text as label and its
            // first left image as icon.
            if (pmiTypeNode != null)
            {
                item.Key = pmiTypeNode.OriginalDataObject.NODENAME;
                item.Value = pmiTypeNode.ToString();
                item.Tag = newitem;

                item.Appearance.Image = pmiTypeNode.LeftImages[0];
            }
            else if (refcoord != null)
            {
                item.Key = refcoord.OriginalDataObject.NODENAME;
                item.Value = refcoord.ToString();
                item.Tag = newitem;

                item.Appearance.Image = refcoord.LeftImages[0];
            }
            else if (refaxisnode != null)
            {
                item.Key = refaxisnode.OriginalDataObject.NODENAME;
                item.Value = refaxisnode.ToString();
                item.Tag = newitem;

                item.Appearance.Image = refaxisnode.LeftImages[0];
            }
            else if (refpoint != null)
            {
                item.Key = refpoint.OriginalDataObject.NODENAME;
                item.Value = refpoint.ToString();
                item.Tag = newitem;

                item.Appearance.Image = refpoint.LeftImages[0];
            }
            else if (refplane != null)
            {
                item.Key = refplane.OriginalDataObject.NODENAME;
                item.Value = refplane.ToString();
                item.Tag = newitem;

                item.Appearance.Image = refplane.LeftImages[0];
            }
            else
            {
                // An ID of -1 is treated as a file entry: icon 0 for assemblies, icon 1 otherwise,
                // and the file node's name as both key and label.
                if (entID == -1)
                {
                    if (fileItemNode.IsAssembly)
                    {
                        item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[0];
                    }
                    else
                    {
                        item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[1];
                    }
                }
                else
                {
                    ITreeNodeInterface itemTreeNodeInterface = p.Second as ITreeNodeInterface;
                    if (itemTreeNodeInterface != null)
                    {
                        NODETYPE type = itemTreeNodeInterface.GetNodeType();
                        // The entity type is looked up only for file nodes and for node types from
                        // IDWPROTODRAWINGPART to DWGPART. Otherwise the row keeps an empty type
                        // word and no icon.
                        if (type == NODETYPE.FILENODE || (type >= NODETYPE.IDWPROTODRAWINGPART && type <= NODETYPE.DWGPART))
                        {
                            ENTITYTYPE pickentType = itemTreeNodeInterface.GetEntityType(entID);
                            switch (pickentType)
                            {
                                case ENTITYTYPE.MODELBODY:
                                    itemText = "Body";
                                    item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[2];
                                    break;
                                case ENTITYTYPE.FACE:
                                    itemText = "Face";
                                    item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[3];
                                    break;
                                case ENTITYTYPE.EDGE:
                                    itemText = "Edge";
                                    item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[4];
                                    break;
                                case ENTITYTYPE.VERTEX:
                                    itemText = "Vertex";
                                    item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[5];
                                    break;
                                case ENTITYTYPE.POINT:
                                    itemText = "Point";
                                    // Points share the vertex icon.
                                    item.Appearance.Image = m_SelEntForm.m_EntityImageList.Images[5];
                                    break;
                            }
                        }
                    }
                }

                if (entID != -1)
                {
                    // e.g. a face with ID 12 is labelled "Face < 12 >" and keyed "12"; a type not
                    // in the switch gives " < 12 >".
                    itemText = itemText + " < " + entID.ToString() + " >";                
                }
                else
                {
                    itemText = fileItemNode.OriginalDataObject.NODENAME;
                }
                
                if (entID != -1)
                {
                    item.Key = entID.ToString();
                }
                else
                {
                    item.Key = fileItemNode.OriginalDataObject.NODENAME;
                }
                
                item.Value = itemText;
                item.Tag = newitem;
            }
            return item;
        }

        private void m_SelEntForm_eventControlMouseDown(object sender, MouseEventArgs e)
        {
            // The row under the press, in the list control's own coordinates, or null over empty
            // space.
            Infragistics.Win.UltraWinListView.UltraListViewItem selitem = m_SelEntForm.ultraListView1.ItemFromPoint(e.X, e.Y);
            // Only a left press on a row acts; this completes the select-other pick.
            if (e.Button == MouseButtons.Left && selitem != null)
            {
                m_displayControl.ClearHighLightedEntities();
                if (m_displayControl.AllowMultiSelect == false)
                    m_displayControl.ClearSelectedEntities();
                ArrayList selectedIDPairs = new ArrayList();
                // The row's Tag is the original Pair, so validation and selection see the same
                // pair the hit test produced.
                selectedIDPairs.Add(selitem.Tag);

                if (eventPickedValidate != null)
                {
                    eventPickedValidate(ref selectedIDPairs);
                }
                if (eventpicked != null)
                {
                    // The lookup uses the pair after validation; if a validator removes the pair,
                    // or replaces it with one not stored from the hover pass, the point is left at
                    // its default.
                    EsPoint pntOnEntity = selectedIDPairs.Count > 0 ? (EsPoint)m_PickdIdInterSectSelOther[selectedIDPairs[0]] : null;
                    // Starts from the stored hit position and is refined by PickPositionOnEntity
                    // when the pair's item is an IEntityItem. Without a stored point it stays at
                    // its default.
                    var modelPnt = pntOnEntity != null ? new EsPoint(pntOnEntity.coord) : new EsPoint();
                    if (pntOnEntity != null)
                    {
                        Pair pntPair = (Pair)selectedIDPairs[0];
                        var mdlID = (int)pntPair.First;
                        var item = pntPair.Second as IEntityItem;
                        if (item != null)
                        {
                            bool okay = item.PickPositionOnEntity(pntOnEntity, mdlID, ref modelPnt);
                        }
                    }
                    var point = new Point(e.X, e.Y);
                    // The 2D coordinates come from the press position inside the list control, not
                    // inside the display.
                    var point2D = GetMousePicked2DPoint(point);
                    PickEventArgs args = new PickEventArgs(e.Button, selectedIDPairs, modelPnt.coord, point2D.coord);
                    eventpicked(args);
                }

                // Unlike OnButtonDown, every validated pair is added to the selection, and this
                // happens after eventpicked is raised.
                if (selectedIDPairs.Count > 0)
                {
                    for (int i = 0; i < selectedIDPairs.Count; i++)
                        m_displayControl.AddSelectedEntity(selectedIDPairs[i] as Pair);
                }
                selectedIDPairs.Clear();
                // Closing the form and leaving the mode let hover picking in OnMouseMove resume.
                DisposeSelectOtherForm();
                ((IDisplayControlBase)m_displayControl).RefreshDisplay();
                m_SelectOther = false;
                m_PickdIdInterSectSelOther.Clear();
            }
        }

        /// <summary>
        /// To be overriden by the derived class to call the appropriate overloaded 
        /// method to get the 2D coordinates.
        /// </summary>
        /// <param name="e">The point location.</param>
        /// <returns>EsPoint representing the 2D coordinate.</returns>
        protected virtual EsPoint GetMousePicked2DPoint(Point e)       
        {
            // Base class returns a default point; derived classes override this to supply real 2D
            // coordinates.
            return new EsPoint();
        }

        /// <summary>
        /// Called at the end of OnMouseMove; empty in the base class so derived classes can
        /// override it.
        /// </summary>
        protected virtual void EndClipPlane() { }

        /// <summary>
        /// Cancel removes the hover highlight, closes the form and leaves select-other mode without
        /// selecting anything.
        /// </summary>
        private void m_SelEntForm_eventControlCancelClick(object selid)
        {
            m_displayControl.ClearHighLightedEntities();
            DisposeSelectOtherForm();
            ((IDisplayControlBase)m_displayControl).RefreshDisplay();
            m_SelectOther = false;
        }

        /// <summary>
        /// Called when the application forwards a MouseWheel event. 
        /// </summary>
        /// <param name="NoofPixelsToMove">The Pos parameter of the application function.</param>
        public void OnMouseWheel(int NoofPixelsToMove)        
        {

        }

        /// <summary>
        /// Always returns the hand cursor.
        /// </summary>
        public Cursor GetCursor()
        {
            return Cursors.Hand;
        }
    }
}
