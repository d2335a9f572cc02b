namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SetOrderType call, with its result.
    /// </summary>
    public class SLIMS_SetOrderTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_SetOrderTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
