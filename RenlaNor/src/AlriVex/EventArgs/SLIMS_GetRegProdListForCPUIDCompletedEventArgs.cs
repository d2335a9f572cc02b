namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetRegProdListForCPUID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetRegProdListForCPUIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetRegProdListForCPUIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
