namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetOrderDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetOrderDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetOrderDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
