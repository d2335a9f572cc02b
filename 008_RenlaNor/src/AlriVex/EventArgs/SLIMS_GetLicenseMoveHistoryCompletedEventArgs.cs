namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseMoveHistory call, with its result.
    /// </summary>
    public class SLIMS_GetLicenseMoveHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_GetLicenseMoveHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public System.Data.DataSet Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
}
