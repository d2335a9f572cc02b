/*
 * Wraps a CSysDice coordinate-system widget as a display-tree item that can be drawn, highlighted
 * face by face, and picked. CreateDisplayItem builds the CSysDice from two shaders in the
 * inherited shader list and the front rotation matrix, then numbers its faces 0..n-1.
 * SetupGLBuffer must run after that. It gives each face a PickEntityDetail keyed by that number,
 * and turns each number into an RGBA colour vector added to the inherited unique-id colour list.
 * DrawCoreProfile picks plain drawing, drawing plus the highlighted face, or pick drawing by
 * category. The highlight state is a single DiceEntity, and INVALID means none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{

    public class GlobalCSysItem : PMIItemNode, IDisplayTreeNode
    {
        /// <summary>
        /// Null until CreateDisplayItem runs; DrawCSys is the only member here that checks for null
        /// before using it.
        /// </summary>
        public CSysDice m_GlobalCSys;
        /// <summary>
        /// Per-face ids, where position i holds i after CreateDisplayItem;
        /// CreateColorUniqueIdsCollection reads it with 1-based face indexes.
        /// </summary>
        private System.Collections.Generic.List<uint> m_TesselationFaceGLList;
        private DiceEntity mCurrentHighlightFace;
        private double[,] mfrontRotationMat;
        /// <summary>
        /// Keyed by face id from m_TesselationFaceGLList. Dictionary.Add throws on a repeated key,
        /// so SetupGLBuffer can run only once per item unless this is cleared first.
        /// </summary>
        public Dictionary<uint, PickEntityDetail> mPickInstanceUniqueIdDetail = new Dictionary<uint, PickEntityDetail>();
        public bool IsGlobalCsys { get; set; }

        public GlobalCSysItem(double[,] frontRotationMat)
        {
            m_TesselationFaceGLList = new System.Collections.Generic.List<uint>();
            mCurrentHighlightFace = DiceEntity.INVALID;
            mfrontRotationMat = frontRotationMat;
        }
        /// <summary>
        /// The CSysDice must exist before its faces are counted. Insert at index i on a list of
        /// length i appends, so 6 faces give the list 0,1,2,3,4,5.
        /// </summary>
        public void CreateDisplayItem()
        {
            CreateGlobalCSysDisplayItem();
            var tessfaceList = m_GlobalCSys.GetFaceArray();
            for (int i = 0; i < tessfaceList.Count; i++)
            {
                uint tempID = (uint)i;
                m_TesselationFaceGLList.Insert(i, tempID);
            }
        }
        public bool IsSupportedinCoreProfile() { return true; }

        public System.Collections.Generic.List<uint> TESSELATED_FACELIST
        {
            get { return m_TesselationFaceGLList; }
            set { m_TesselationFaceGLList = value; }
        }

        /// <summary>
        /// HIGHLIGHT draws the axes first and then the stored face, while isREFLECTION and isXRAY
        /// draw nothing for this item.
        /// </summary>
        public void DrawCoreProfile(DRAWCATEGORY drawType)
        {
            switch (drawType)
            {
                case DRAWCATEGORY.HIGHLIGHT:
                {
                            m_GlobalCSys.DrawCSys();
                            HighlightPickedFace();
                            break;
                }
                case DRAWCATEGORY.isPICK:
                {
                            DrawForPick();
                            break;
                }
                case DRAWCATEGORY.CC_REGULARRENDER:
                {
                            m_GlobalCSys.DrawCSys();
                            break;
                }
                case DRAWCATEGORY.isREFLECTION:
                case DRAWCATEGORY.isXRAY:
                {
                            break;
                }
                default:
                break;

            }
        }

        public FaceAxisDetails getNormalForAFace(DiceEntity face)
        {
            return m_GlobalCSys.getNormalForAFace(face);

        }


        public void SetCSysSize(double size)
        {
            m_GlobalCSys.SetCSysSize(size);
        }
        public void SetMatrices(OpenTK.Matrix4 mvpMatrix, OpenTK.Matrix4 normalMatrix, OpenTK.Vector4 viewPort)
        {
            m_GlobalCSys.SetMatrices(mvpMatrix, normalMatrix, viewPort);
        }

        /// <summary>
        /// Stores the face but draws nothing. It returns true only when the stored face changes, so
        /// picking the same face twice gives true and then false.
        /// </summary>
        public bool HighlightPickedFace(DiceEntity pickedFace)
        {
            if (mCurrentHighlightFace != pickedFace)
            {
                mCurrentHighlightFace = pickedFace;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Draws only when a face is stored. DrawCoreProfile's HIGHLIGHT case and DrawCSys call
        /// this after drawing the axes.
        /// </summary>
        public void HighlightPickedFace()
        {
            if (mCurrentHighlightFace != DiceEntity.INVALID)
            {
                m_GlobalCSys.DrawHighlightedFace(mCurrentHighlightFace);
            }
        }
        /// <summary>
        /// Returns true only if a highlight was actually removed.
        /// </summary>
        public bool ClearHighlight()
        {
            if (mCurrentHighlightFace != DiceEntity.INVALID)
            {
                mCurrentHighlightFace = DiceEntity.INVALID;
                return true;
            }
            return false;
        }
        public void DrawForPick()
        {
            // With the depth test set to Always, the pick colours of the axes are written whatever
            // lies in front of them.
            OpenTK.Graphics.OpenGL4.GL.DepthFunc(OpenTK.Graphics.OpenGL4.DepthFunction.Always);
            DRARINIX.CoreProfileDisplayUtility.ICCEPickShader jIPShader = m_shaderinput.shaderList[ShaderProgramCategory.WORLD_AXES_PICK_SHADERPROGRAM] as DRARINIX.CoreProfileDisplayUtility.ICCEPickShader;
            jIPShader.SetPickCategory(DRARINIX.CoreProfileDisplayUtility.CoreProfileUtility.SHADERPICKCATEGORY.REFENTITY);
            
            m_GlobalCSys.DrawForPick(jIPShader);
            ReSetShaderSettings(DRAWCATEGORY.isPICK);
        }

        public void DrawCSys()
        {
            if (m_GlobalCSys != null)
            {
                m_GlobalCSys.DrawCSys();
                HighlightPickedFace();
            }
        }

        System.Collections.Generic.List<OpenTK.Vector4> FillPickColorIdList()
        {
            var colorIdList = new System.Collections.Generic.List<OpenTK.Vector4>();
            var colorIdListSize = colorIdList.Count;
            colorIdList.AddRange(mUniqueIdColorList);
            return colorIdList;
        }
        void CreateGlobalCSysDisplayItem()
        {
            ICCEShader csyShader = Shaderinput.shaderList[ShaderProgramCategory.CC_WORLD_AXES_SHADER] as ICCEShader;
            ICCEShader csyGhostShader = Shaderinput.shaderList[ShaderProgramCategory.CC_DISPLAYLINE_SHADERPROGRAM] as ICCEShader;
            m_GlobalCSys = new CSysDice(csyShader, csyGhostShader, CoreProfileUtility.ToMatrix4(mfrontRotationMat));
        }
        public void SetupGLBuffer()
        {

            CreateColorUniqueIdsCollection(ref mPickInstanceUniqueIdDetail);
            SetUpPickColorIdBuffer();

        }
        void SetUpPickColorIdBuffer()
        {
            var colorIdList = FillPickColorIdList();
        }
        /// <summary>
        /// Converts Key to an int, which throws if Key is not numeric. FaceList maps entity id to a
        /// 1-based face index. For example, entry 7→3 reads m_TesselationFaceGLList[2], which is id
        /// 2.
        /// </summary>
        void CreateColorUniqueIdsCollection(ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail)
        {
            var ParentId= Convert.ToInt32(Key);
            Dictionary<Int32, Int32> faceList = m_GlobalCSys.FaceList;
            SortedList<Int32, uint> entity_Uid_List = new SortedList<Int32, uint>(m_GlobalCSys.GetFaceArray().Count);
            foreach(KeyValuePair<Int32,Int32> dic in faceList)
            {
                Int32 EntityId = dic.Key;
                Int32 i_fIndex = dic.Value;
                uint uniqueId = m_TesselationFaceGLList[i_fIndex - 1];

                AddIdToPickLists(dic.Key,  uniqueId, ParentId, ENTITYTYPE.FACE, ref instanceUniqueIdDetail, ref entity_Uid_List);
            }

            // The SortedList is keyed by pick buffer index, so colours are appended in
            // buffer-index order rather than in FaceList enumeration order.
            foreach (KeyValuePair<Int32, uint> dic in entity_Uid_List)
            {
                Byte4 byt = new Byte4(BitConverter.GetBytes(dic.Value));

                OpenTK.Vector4 vec_color = default(OpenTK.Vector4);

                // The id's four bytes go into one vector: the Byte4 A channel becomes W, and R, G,
                // B become X, Y, Z.
                vec_color.W = byt.A;
                vec_color.X = byt.R;
                vec_color.Y = byt.G;
                vec_color.Z = byt.B;

                mUniqueIdColorList.Add(vec_color);
            }
        }

        /// <summary>
        /// Each face also gets a fresh tag from UniqueIDGenerator inside its detail. The SortedList
        /// throws if two entities share one pick buffer index.
        /// </summary>
        void AddIdToPickLists(Int32 entityId, uint uniqueId, Int32 nodeId, ENTITYTYPE eNTITYTYPE,ref Dictionary<uint, PickEntityDetail> instanceUniqueIdDetail, ref SortedList<Int32, uint> entityUniqueIdList )
        {
            var id = UniqueIDGenerator.GetUniqueTag();

            var entityDetail = new PickEntityDetail(entityId, nodeId, id, eNTITYTYPE);

            instanceUniqueIdDetail.Add(uniqueId, entityDetail);

            int iEntityIdPickBufferIndex = m_GlobalCSys.EntityIdPickBufferIndex[entityId];
            entityUniqueIdList.Add(iEntityIdPickBufferIndex, uniqueId);
        }

        public void AddPickedDataToList(int First, int pickFilter, ref System.Collections.Specialized.HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther)
        {
           // Reports the CSys location as the pick point, stored under a Pair made from First and
           // this item.
           double[] globalCSysLoc = new double[3];
           globalCSysLoc = GetLocation();
           GetEsDataSubType();

            EsPoint pt = new EsPoint(globalCSysLoc);
            Entiy_PointTable.Add(new System.Web.UI.Pair(First, this), pt);
        }

    }
    


}
