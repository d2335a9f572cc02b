namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ValidateSystemDate call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ValidateSystemDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ValidateSystemDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
