namespace DRARINIX.EnSuiteUIUtility.Picking
{
    /// <summary>
    /// Pick filter bits, above the entity bits of PICKFILTER, that make the colour pick prefer
    /// vertices and edges.
    /// </summary>
    public enum PickAcceptFilter
    {
        PickEdgeVertexPriority = 0x1000,
        PickVertexEdgeOnly = 0x2000
    }
}
