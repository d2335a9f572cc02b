namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SetOrderType call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SetOrderTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SetOrderTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
