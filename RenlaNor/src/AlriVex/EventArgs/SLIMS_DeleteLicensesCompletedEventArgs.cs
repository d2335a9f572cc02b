namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DeleteLicenses call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DeleteLicensesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DeleteLicensesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
