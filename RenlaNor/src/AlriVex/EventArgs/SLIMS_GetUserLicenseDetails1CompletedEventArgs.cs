namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUserLicenseDetails1 call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUserLicenseDetails1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUserLicenseDetails1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
