namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_DecreaseUsersForSession call. Nothing reads its result.
    /// </summary>
    public class SLIMS_DecreaseUsersForSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_DecreaseUsersForSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
