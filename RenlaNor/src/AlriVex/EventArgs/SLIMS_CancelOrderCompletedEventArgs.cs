namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_CancelOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_CancelOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_CancelOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
