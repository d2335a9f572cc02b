namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_SQLStorProc_CascadeDelete call. Nothing reads its result.
    /// </summary>
    public class SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_SQLStorProc_CascadeDeleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
