namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateLoginDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateLoginDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateLoginDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
