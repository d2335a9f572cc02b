namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLoginDetails_FromID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLoginDetails_FromIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLoginDetails_FromIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
