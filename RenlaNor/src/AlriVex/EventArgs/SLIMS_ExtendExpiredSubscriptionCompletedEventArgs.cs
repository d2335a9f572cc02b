namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ExtendExpiredSubscription call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ExtendExpiredSubscriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ExtendExpiredSubscriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
