/*
 * Gives features a place in the display tree and lets them be drawn and picked. DisplayItemNode
 * keeps the shader inputs and screen transforms set by UpdateGLParams, and turns its unique id
 * into a pick colour for colour picking. ESFeatureDisplayNode hands drawing to its IFeatureUI,
 * either through the GL display list named by m_NodeID or through the core profile redraw.
 * UpdateGLParams and CreatePickingDetails must both run before DrawForPick, which otherwise has no
 * shader list or has no colour and returns at once.
 */
using System;
using System.Collections.Generic;
using DRARINIX.OpenGL;
using System.Collections;
using OpenTK;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
    public sealed class PairObject
    {
        public object First = null, Second = null;
        public PairObject() { First = null; Second = null; }
        public PairObject(object first, object second) { First = first; Second = second; }
    }
    public class DisplayItemNode : DRARINIXTreeNode, UnifiedInterop.ITreeNode
    {
        public uint m_NodeID;
        protected uint m_entityId;
        protected int m_uniqueid;
        protected ScreenTransforms m_scrTransform;
        protected CoreProfileUtility.ShaderInputs m_shaderinput;
        /// <summary>
        /// Pick colours built by CreatePickingDetails; DrawForPick reads only the first entry.
        /// </summary>
        protected List<Vector4> mUniqueIdColorList = new List<Vector4>(); 
        /// <summary>
        /// The display list the reference entities compile and call (their NODE_DRAW_GLLIST).
        /// </summary>
        protected uint l;
        public DisplayItemNode()
        {

        }
        protected override void OnDispose()
        {
            base.OnDispose();
        }

        public bool IsPickable()
        {
            return false;
        }
        public UnifiedInterop.NODETYPE GetDisplayNodeType()
        {
            return UnifiedInterop.NODETYPE.DISPLAYNODE;
        }
        /// <summary>
        /// Takes the IDisplayTreeNode route when this node implements it, as ESFeatureDisplayNode
        /// does; both routes shown here give DISPLAYNODE.
        /// </summary>
        public UnifiedInterop.NODETYPE GetNodeType()
        {
            IDisplayTreeNode p;
            p = this as IDisplayTreeNode;
            if (p != null)
                return p.GetDisplayNodeType();
            return UnifiedInterop.NODETYPE.DISPLAYNODE;
        }

        public ScreenTransforms ScrTransform
        {
            get
            {
                return m_scrTransform;
            }

            set
            {
                m_scrTransform = value;
            }
        }
        public CoreProfileUtility.ShaderInputs Shaderinput
        {
            get
            {
                return m_shaderinput;
            }

            set
            {
                m_shaderinput = value;
            }
        }
        public bool IsSupportedinCoreProfile()
        {
            return false;
        }
        /// <summary>
        /// Must run before DrawForPick, which reads the pick shader from the stored shader list.
        /// </summary>
        public void UpdateGLParams(CoreProfileUtility.ShaderInputs shaderInputs, ScreenTransforms scrnTransf)
        {
            ScrTransform = scrnTransf;
            Shaderinput = shaderInputs;
        }
      
        /// <summary>
        /// Draws a reference entity for picking: the colour picking shader, in its reference
        /// entity mode, paints the VAO in the pick colour that CreatePickingDetails gave the node.
        /// </summary>
        protected void DrawForPick(CoreProfileUtility.VaoDetails vaoObject)
        {
            DRARINIXColorPickingShader pickShader = m_shaderinput.shaderList[ShaderProgramCategory.CC_PICK_SHADERPROGRAM] as DRARINIXColorPickingShader;
            // Returns without drawing if there is no colour picking shader or CreatePickingDetails
            // has not yet stored a colour.
            if (pickShader == null || mUniqueIdColorList.Count == 0)
            {
                return;
            }
            pickShader.SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY.REFENTITY);
            pickShader.setReferenceUniqueID(mUniqueIdColorList[0]);
            pickShader.BindUniformBuffers();
            CoreProfileUtility.DrawElements(vaoObject);
            // Sets the category back to GEOMETRY so later pick draws with the same shader are not
            // painted as reference entities.
            pickShader.SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY.GEOMETRY);
        }

        protected void CreatePickingDetails(ENTITYTYPE entityType, ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail)
        {

            var entityUniqueIdList = new SortedList<int, uint>(1); // initial capacity of 1.

            uint nodeId;

            // A zero id means none has been given yet, so a tag is taken on first use and kept for
            // later calls.
            if (m_uniqueid == 0)
            {
                m_uniqueid = UniqueIDGenerator.GetUniqueTag();
            }

            // Stops a second registration of the same id, which Dictionary.Add would reject with
            // an exception.
            if (instanceUniqueIdDetail.ContainsKey((uint)m_uniqueid))
                return;


            // The node key must convert to an unsigned integer or Convert.ToUInt32 throws.
            nodeId = Convert.ToUInt32(((Infragistics.Shared.KeyedSubObjectBase)this).Key);


            AddIdToPickLists(((int)m_entityId), (uint)m_uniqueid, (int)nodeId, entityType, ref instanceUniqueIdDetail, ref entityUniqueIdList);

            foreach (var item in entityUniqueIdList)  // only one item for the features
            {
                //  since the node can be displayed with multiple colors - need to create a color-to-back-to-id map that holds all of the colors
                Byte4 item1 = new Byte4(BitConverter.GetBytes(item.Value));
                Vector4 color;
                color.W = ((float)item1.A);
                color.X = ((float)item1.R);
                color.Y = ((float)item1.G);
                color.Z = ((float)item1.B);

                mUniqueIdColorList.Add(color);
            }
        }

        protected void AddIdToPickLists(int entityId, uint uniqueId, int nodeId, ENTITYTYPE entityType, ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail,
            ref SortedList<int, uint> entityUniqueIdList)
        {
            // add pick data
            int iColorId = UniqueIDGenerator.GetUniqueTag();
            PickEntityDetail d = new PickEntityDetail(entityId, nodeId, iColorId, entityType);

            // add the detail for the instanceUniqueId
            instanceUniqueIdDetail.Add(uniqueId, d);

            // add id to pick entity list
            Int32 zVal = 0;   // z value set to 0 always since we are using stencil buffer for picking.
            // Every entry uses key 0, so a second Add on the same list would throw; each call from
            // CreatePickingDetails uses a new list holding one entry.
            entityUniqueIdList.Add(zVal, uniqueId);
        }

        /// <summary>
        /// The explicit interface members pass the raw sbyte pointers straight to the base class
        /// methods of the same name.
        /// </summary>
        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);

        }
        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }
        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }

    }

    public class ESFeatureDisplayNode : DisplayItemNode, IDisplayTreeNode
    {
        private IFeatureUI m_feature = null;
        private bool m_bUseCoreProfileOpenGL = false;

        public ESFeatureDisplayNode()
        {
            m_feature = null;

        }
        /// <summary>
        /// Does nothing when no feature is attached; the same holds for the core profile path.
        /// </summary>
        private void DrawFeature()
        {
            if (m_feature != null)
                m_feature.ReDraw();
        }
        private void DrawFeature_CoreProfile()
        {
            if (m_feature != null)
                m_feature.Redraw_CoreProfile();
        }
        public void Redraw_CoreProfileMode()
        {
            DrawFeature_CoreProfile();
        }

        public void Redraw_ImmediateMode()
        {
            // Saves all GL attribute state so state set by the feature or its list does not leak
            // into later drawing.
            gl.PushAttrib(gl.ALL_ATTRIB_BITS);

            //  now call the draw and save it 
            if (!GlUtility.IsGLList(m_NodeID))
                DrawFeature();

            // now call the list
            GlUtility.CallList(m_NodeID);
            gl.PopAttrib();
        }
        public void ReDraw()
        {
            Redraw_ImmediateMode();
        }

        /// <summary>
        /// drawType is ignored; every category gets the same core profile redraw.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
            Redraw_CoreProfileMode();
        }
        /// <summary>
        /// Draws the feature directly without calling the display list, choosing the path from
        /// m_bUseCoreProfileOpenGL.
        /// </summary>
        public void Draw()
        {
            if (m_bUseCoreProfileOpenGL)
            {
                DrawFeature_CoreProfile();
            }
            else
                DrawFeature();
        }
        public uint NODE_DRAW_GLLIST {get { return m_NodeID; } }

        /// <summary>
        /// Reports the core profile flag, whereas the base class version always returns false.
        /// </summary>
        public bool IsSupportedinCoreProfile()
        {
            if (m_bUseCoreProfileOpenGL)
                return true;
            else
                return false;
        }
        
    }
}
