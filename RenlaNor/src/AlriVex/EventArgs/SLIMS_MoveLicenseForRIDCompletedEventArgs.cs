namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_MoveLicenseForRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_MoveLicenseForRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_MoveLicenseForRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
