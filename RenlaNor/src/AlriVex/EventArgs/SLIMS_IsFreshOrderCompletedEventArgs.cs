namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IsFreshOrder call. Nothing reads its result.
    /// </summary>
    public class SLIMS_IsFreshOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_IsFreshOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
