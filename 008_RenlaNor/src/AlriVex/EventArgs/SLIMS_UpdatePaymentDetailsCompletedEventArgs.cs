namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdatePaymentDetails call, with its result.
    /// </summary>
    public class SLIMS_UpdatePaymentDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_UpdatePaymentDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
