namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLastErrorCode call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLastErrorCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLastErrorCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
