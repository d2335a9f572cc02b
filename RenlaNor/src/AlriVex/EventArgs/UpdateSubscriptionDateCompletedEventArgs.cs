namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous UpdateSubscriptionDate call. Nothing reads its result.
    /// </summary>
    public class UpdateSubscriptionDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public UpdateSubscriptionDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
