namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetOrderDetailsList call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetOrderDetailsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetOrderDetailsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
