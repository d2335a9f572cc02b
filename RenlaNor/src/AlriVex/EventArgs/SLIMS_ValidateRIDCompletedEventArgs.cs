namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ValidateRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ValidateRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ValidateRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
