namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous UpdateSubscriptionDate call, with its result.
    /// </summary>
    public class UpdateSubscriptionDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public UpdateSubscriptionDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
