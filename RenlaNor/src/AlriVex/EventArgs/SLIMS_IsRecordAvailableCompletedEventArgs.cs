namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IsRecordAvailable call. Nothing reads its result.
    /// </summary>
    public class SLIMS_IsRecordAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_IsRecordAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
