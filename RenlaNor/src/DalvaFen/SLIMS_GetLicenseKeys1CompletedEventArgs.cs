namespace DalvaFen
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseKeys1 call. No proxy of this licence-key service is among
    /// the files, so the type of its result is not known.
    /// </summary>
    public class SLIMS_GetLicenseKeys1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseKeys1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
