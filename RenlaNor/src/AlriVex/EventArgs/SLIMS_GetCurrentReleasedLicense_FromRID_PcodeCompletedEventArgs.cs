namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetCurrentReleasedLicense_FromRID_Pcode call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetCurrentReleasedLicense_FromRID_PcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
