namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdatePaymentDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdatePaymentDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdatePaymentDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
