namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_CreateSessionOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_CreateSessionOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_CreateSessionOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
