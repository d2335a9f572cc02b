namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_AddNewUserLicense2 call. Nothing reads its result.
    /// </summary>
    public class SLIMS_AddNewUserLicense2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_AddNewUserLicense2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
