namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUserLicenseDetails2 call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUserLicenseDetails2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUserLicenseDetails2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
