namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetProductCode_FromRID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetProductCode_FromRIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetProductCode_FromRIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
