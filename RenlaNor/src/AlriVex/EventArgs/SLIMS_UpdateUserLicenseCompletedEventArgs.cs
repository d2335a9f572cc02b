namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateUserLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateUserLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateUserLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
