namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_AddNewUserLicense2 call, with its result.
    /// </summary>
    public class SLIMS_AddNewUserLicense2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_AddNewUserLicense2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
