namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
