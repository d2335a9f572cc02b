namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IsRecordAvailable call, with its result.
    /// </summary>
    public class SLIMS_IsRecordAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_IsRecordAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
