namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DeleteLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DeleteLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DeleteLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
