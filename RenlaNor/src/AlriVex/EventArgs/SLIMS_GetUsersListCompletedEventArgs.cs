namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetUsersList call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetUsersListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetUsersListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
