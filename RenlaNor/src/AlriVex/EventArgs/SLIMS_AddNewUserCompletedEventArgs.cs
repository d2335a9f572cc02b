namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_AddNewUser call. Nothing reads its result.
    /// </summary>
    public class SLIMS_AddNewUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_AddNewUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
