namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Handles of the instance-property buffer of a vertex buffer set.
    /// </summary>
    public struct InstanceBufferHandle
    {
    }
}
