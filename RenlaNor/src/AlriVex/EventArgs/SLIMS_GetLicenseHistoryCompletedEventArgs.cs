namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseHistory call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLicenseHistoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseHistoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
