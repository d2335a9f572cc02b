namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetCurrentReleasedLicense_FromRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetCurrentReleasedLicense_FromRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
