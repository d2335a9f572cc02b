namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_LicenseDetailsForCPUID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_LicenseDetailsForCPUIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_LicenseDetailsForCPUIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
