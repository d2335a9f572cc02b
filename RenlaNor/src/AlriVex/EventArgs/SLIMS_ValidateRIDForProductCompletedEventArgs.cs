namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_ValidateRIDForProduct call. Nothing reads its result.
    /// </summary>
    public class SLIMS_ValidateRIDForProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_ValidateRIDForProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
