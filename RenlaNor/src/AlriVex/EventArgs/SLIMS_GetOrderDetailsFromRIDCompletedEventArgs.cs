namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetOrderDetailsFromRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetOrderDetailsFromRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetOrderDetailsFromRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
