namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUnreleasedCPUID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUnreleasedCPUIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUnreleasedCPUIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
