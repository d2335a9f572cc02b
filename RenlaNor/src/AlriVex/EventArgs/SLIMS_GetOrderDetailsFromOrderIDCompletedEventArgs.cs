namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetOrderDetailsFromOrderID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetOrderDetailsFromOrderIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetOrderDetailsFromOrderIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
