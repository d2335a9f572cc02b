namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ValidateRIDForProduct call, with its result.
    /// </summary>
    public class SLIMS_ValidateRIDForProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_ValidateRIDForProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
