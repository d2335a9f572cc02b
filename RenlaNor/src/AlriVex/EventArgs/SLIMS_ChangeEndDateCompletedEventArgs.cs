namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ChangeEndDate call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ChangeEndDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ChangeEndDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
