namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateLicTime call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateLicTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateLicTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
