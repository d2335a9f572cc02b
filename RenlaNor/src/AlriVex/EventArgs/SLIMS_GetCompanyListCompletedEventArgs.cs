namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetCompanyList call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetCompanyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetCompanyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
