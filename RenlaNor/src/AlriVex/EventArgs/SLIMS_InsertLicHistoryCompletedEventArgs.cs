namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_InsertLicHistory call. Nothing reads its result.
    /// </summary>
    public class SLIMS_InsertLicHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_InsertLicHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
