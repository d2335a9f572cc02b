namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SetUsersCountForSession call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SetUsersCountForSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SetUsersCountForSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
