namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUserLicenseDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUserLicenseDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUserLicenseDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
