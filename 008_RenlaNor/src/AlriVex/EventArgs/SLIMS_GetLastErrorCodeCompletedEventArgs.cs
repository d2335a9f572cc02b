namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLastErrorCode call, with its result.
    /// </summary>
    public class SLIMS_GetLastErrorCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_GetLastErrorCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
