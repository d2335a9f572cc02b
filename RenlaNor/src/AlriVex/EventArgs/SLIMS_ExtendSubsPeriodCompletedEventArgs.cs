namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ExtendSubsPeriod call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ExtendSubsPeriodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ExtendSubsPeriodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
