namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SetMaxMoves call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SetMaxMovesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SetMaxMovesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
