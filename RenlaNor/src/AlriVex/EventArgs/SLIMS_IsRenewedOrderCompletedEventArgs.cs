namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IsRenewedOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_IsRenewedOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_IsRenewedOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
