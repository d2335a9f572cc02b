namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_RegisterUser call. Nothing reads its result.
    /// </summary>
    public class SLIMS_RegisterUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_RegisterUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
