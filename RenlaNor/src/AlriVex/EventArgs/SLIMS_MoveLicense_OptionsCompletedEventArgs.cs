namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_MoveLicense_Options call. Nothing reads its result.
    /// </summary>
    public class SLIMS_MoveLicense_OptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_MoveLicense_OptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
