namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetRegID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetRegIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetRegIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
