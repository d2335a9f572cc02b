namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Frame anchor point numbers of a datum target symbol, as a leader placement and its stub
    /// lines carry them (PMILeaderPlacement.FrameAnchorPointNumber). PMIDatumTarget maps them onto
    /// its three frame anchor points: centre-centre to the left point, top-centre to the centre,
    /// bottom-centre and end-centre to the right point.
    /// </summary>
    public enum PMIDATUM_TARGET_FRAME_ANCHORPOINT
    {
        PMIANCHOR_NOT_DEFINED = 0,
        PMIANCHOR_ATCENTRE_CENTRE = 1,
        PMIANCHOR_ATTOP_CENTRE = 2,
        PMIANCHOR_ATBOTTOM_CENTRE = 3,
        PMIANCHOR_ATEND_CENTER = 4
    }
}
