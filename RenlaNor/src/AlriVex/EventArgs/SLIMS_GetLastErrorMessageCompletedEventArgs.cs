namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLastErrorMessage call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLastErrorMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLastErrorMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
