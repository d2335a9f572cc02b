namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetActiveProdsForCPUID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetActiveProdsForCPUIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetActiveProdsForCPUIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
