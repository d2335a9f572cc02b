namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_CreateDemoLicense call, with its result.
    /// </summary>
    public class SLIMS_CreateDemoLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_CreateDemoLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
