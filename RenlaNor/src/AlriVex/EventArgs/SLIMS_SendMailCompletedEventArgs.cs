namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SendMail call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SendMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SendMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
