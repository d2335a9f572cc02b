namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DecreaseLicenses call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DecreaseLicensesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DecreaseLicensesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
