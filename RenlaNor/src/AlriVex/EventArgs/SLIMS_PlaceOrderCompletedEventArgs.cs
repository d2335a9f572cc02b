namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_PlaceOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_PlaceOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_PlaceOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
