namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DeleteEmptySessionOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DeleteEmptySessionOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DeleteEmptySessionOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
