namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_MoveLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_MoveLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_MoveLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
