namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetProducts call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetProductsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetProductsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
