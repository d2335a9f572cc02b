namespace DalvaFen
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseKeyString1 call. No proxy of this licence-key service is among
    /// the files, so the type of its result is not known.
    /// </summary>
    public class SLIMS_GetLicenseKeyString1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseKeyString1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
