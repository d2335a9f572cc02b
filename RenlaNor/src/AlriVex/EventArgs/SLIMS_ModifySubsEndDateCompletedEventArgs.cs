namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ModifySubsEndDate call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ModifySubsEndDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ModifySubsEndDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
