namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetStartEndDateTime call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetStartEndDateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetStartEndDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
