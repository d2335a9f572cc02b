namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseMoveHistory call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLicenseMoveHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseMoveHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
