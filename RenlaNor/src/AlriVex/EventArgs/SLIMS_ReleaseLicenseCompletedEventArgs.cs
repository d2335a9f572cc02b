namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ReleaseLicense call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ReleaseLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ReleaseLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
