namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IncreaseLicenses call. Nothing reads its result.
    /// </summary>
    public class SLIMS_IncreaseLicensesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_IncreaseLicensesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
