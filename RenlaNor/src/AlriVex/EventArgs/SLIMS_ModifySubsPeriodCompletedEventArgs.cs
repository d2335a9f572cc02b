namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ModifySubsPeriod call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ModifySubsPeriodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ModifySubsPeriodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
