namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_IncreaseUsersForSession call. Nothing reads its result.
    /// </summary>
    public class SLIMS_IncreaseUsersForSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_IncreaseUsersForSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
