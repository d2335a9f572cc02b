namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateLoginDetails2 call, with its result.
    /// </summary>
    public class SLIMS_UpdateLoginDetails2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_UpdateLoginDetails2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
