namespace DalvaFen
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseKeyString call. No proxy of this licence-key service is among
    /// the files, so the type of its result is not known.
    /// </summary>
    public class SLIMS_GetLicenseKeyStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseKeyStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
