namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_MoveLicenseForRID call, with its result.
    /// </summary>
    public class SLIMS_MoveLicenseForRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_MoveLicenseForRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
