namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_LicenseDetailsForUserID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_LicenseDetailsForUserIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_LicenseDetailsForUserIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
