namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetRegID2 call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetRegID2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetRegID2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
