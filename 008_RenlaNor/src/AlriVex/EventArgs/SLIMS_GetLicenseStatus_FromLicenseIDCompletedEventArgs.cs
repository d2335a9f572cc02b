namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseStatus_FromLicenseID call, with its result.
    /// </summary>
    public class SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
