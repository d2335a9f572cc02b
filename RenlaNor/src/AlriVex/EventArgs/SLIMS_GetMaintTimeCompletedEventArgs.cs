namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetMaintTime call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetMaintTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetMaintTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
