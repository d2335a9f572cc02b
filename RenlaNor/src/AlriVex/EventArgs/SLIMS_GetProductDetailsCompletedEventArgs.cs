namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetProductDetails call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetProductDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetProductDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
