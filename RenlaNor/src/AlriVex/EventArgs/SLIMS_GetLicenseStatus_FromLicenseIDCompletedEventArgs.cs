namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseStatus_FromLicenseID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseStatus_FromLicenseIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
