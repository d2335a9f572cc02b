namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DeleteUser call, with its result.
    /// </summary>
    public class SLIMS_DeleteUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        public SLIMS_DeleteUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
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
