namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetCurrentActiveLicenseForProduct call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetCurrentActiveLicenseForProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetCurrentActiveLicenseForProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
