namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SetPaymentReceived call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SetPaymentReceivedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SetPaymentReceivedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
