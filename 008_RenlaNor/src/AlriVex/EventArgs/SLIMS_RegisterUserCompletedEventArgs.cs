namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_RegisterUser call, with its result.
    /// </summary>
    public class SLIMS_RegisterUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_RegisterUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
