namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLastErrorMessage call, with its result.
    /// </summary>
    public class SLIMS_GetLastErrorMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_GetLastErrorMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
