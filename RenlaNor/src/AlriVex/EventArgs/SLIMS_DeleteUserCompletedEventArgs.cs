namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DeleteUser call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DeleteUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DeleteUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
