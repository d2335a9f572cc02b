using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// Implements spin center.
    /// </summary>
    public sealed class SpinCenter
    {
        #region Class Data Members

        /// <summary>
        /// Display that receives the spin center; a null value makes the setup and End do nothing.
        /// </summary>
        private OpenGlDisplayControl m_dispCtrl;
       

        #endregion Class Data Members

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SpinCenter"/> class.
        /// </summary>
        public SpinCenter(OpenGlDisplayControl dispCtrl)
        {
            this.m_dispCtrl = dispCtrl;

            this.SetUpForPicking();
        }

        #endregion Constructor/Destructor
       
        #region Private Methods

        private void SetUpForPicking()
        {
            if (this.m_dispCtrl == null)
                return;

            // Asks the picker for only the first hit, so a single entity decides the spin point.
            this.m_dispCtrl.PICK_TYPE = DisplayUtility.GlUtility.PICK_POSITION.APPROX;

            // Get the operaion list from display control instead of operaion Manager
            Picking pickObj = this.m_dispCtrl.m_OperationObjList[DRARINIXOperations.SELECT] as Picking;
            if (pickObj != null)
            {
                // Entity kinds the spin-center pick will accept; combined into one int mask for
                // SetPickFilter.
                int pickFilter = (int)(PickFilterTypes.eCommonEntity | PickFilterTypes.eDimension | PickFilterTypes.eLabel |
                    PickFilterTypes.eLine | PickFilterTypes.ePoint | PickFilterTypes.eRefCoordSys |
                    PickFilterTypes.eRefObject | PickFilterTypes.eSurface);

                // set the first flag to true so we can get the highest priority pick only.
                pickObj.SetPickFilter(pickFilter);
                // The handler is added on each construction, so every instance must call End, or
                // repeated picks are handled more than once.
                pickObj.eventpicked += this.pickObj_eventpicked;
            }
        }

        #endregion Private Methods

        #region Internal Methods

        public void End()
        {
            if (this.m_dispCtrl != null)
            {
                // Picking is reset to none and the select tool is restored before the handler is
                // detached.
                this.m_dispCtrl.PICK_TYPE = DisplayUtility.GlUtility.PICK_POSITION.NONE;

                // Get the operaion list from display control instead of operaion Manager
                Picking pickObj = this.m_dispCtrl.m_OperationObjList[DRARINIXOperations.SELECT] as Picking;

                this.m_dispCtrl.EnableSelectTool();
                if (pickObj != null)
                {                  
                    pickObj.eventpicked -= this.pickObj_eventpicked;
                }
            }
        }

        private bool pickObj_eventpicked(PickEventArgs e)
        {
            // Cleared first so a pick that hits nothing resets the spin center instead of keeping
            // the old one.
            this.m_dispCtrl.SpinCenterPoint = null;

            if (e.PsIDs != null && e.PsIDs.Count > 0)
            {
                // Get the pick3d point of the highest priority pick and assign it to spin point.
                this.m_dispCtrl.SpinCenterPoint = new EsPoint(e.Mouse3DPoint);
            }

            // Always returns false, whatever was picked.
            return false;
        }

        /// <summary>
        /// on causing event for selection of item from tree control.
        /// </summary>
        /// <param name="pNode">hold the currently selected node information.</param>
        public void OnItemSelectedFromTree(DRARINIXTreeNode pNode)
        {
            // Only reference points and reference coordinate systems set the spin center; other
            // node types are ignored. The casts assume the node's data object matches its node
            // type.
            switch (pNode.GetNodeType())
            {
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_POINT:
                    double[] loc = (((pNode as ReferencePointNode)
                      .OriginalDataObject) as ReferencePointObject).GetLocation();
                    m_dispCtrl.SpinCenterPoint = new EsPoint(loc);

                    break;
                case UnifiedInterop.NODETYPE.REFERENCEENTITY_COORDSYS:
                    double[] coordLoc = (((pNode as RefCoordSysNode)
                      .OriginalDataObject) as RefCoordSysObject).GetLocation();
                    m_dispCtrl.SpinCenterPoint = new EsPoint(coordLoc);

                    break;
            }
        }

        #endregion
       
    }
}
