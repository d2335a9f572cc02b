namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_MoveLicenseForRID_Pcode call. Nothing reads its result.
    /// </summary>
    public class SLIMS_MoveLicenseForRID_PcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_MoveLicenseForRID_PcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
