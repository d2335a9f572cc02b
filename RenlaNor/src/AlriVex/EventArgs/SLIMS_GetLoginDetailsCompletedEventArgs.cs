namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLoginDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetLoginDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLoginDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
