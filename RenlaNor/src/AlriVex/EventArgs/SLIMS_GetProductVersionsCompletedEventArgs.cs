namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetProductVersions call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetProductVersionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetProductVersionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
