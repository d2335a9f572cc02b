namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateLoginDetails2 call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateLoginDetails2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateLoginDetails2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
