namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_CreateDemoLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_CreateDemoLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_CreateDemoLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
