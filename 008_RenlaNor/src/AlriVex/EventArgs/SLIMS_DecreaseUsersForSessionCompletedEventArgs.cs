namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DecreaseUsersForSession call, with its result.
    /// </summary>
    public class SLIMS_DecreaseUsersForSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_DecreaseUsersForSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
