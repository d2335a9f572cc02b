namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_AddNewUserLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_AddNewUserLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_AddNewUserLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
