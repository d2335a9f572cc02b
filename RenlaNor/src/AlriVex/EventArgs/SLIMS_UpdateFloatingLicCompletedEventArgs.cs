namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateFloatingLic call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateFloatingLicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateFloatingLicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
