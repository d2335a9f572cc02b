namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUserID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUserIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUserIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
