namespace DalvaFen
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetLicenseKeys call. No proxy of this licence-key service is among
    /// the files, so the type of its result is not known.
    /// </summary>
    public class SLIMS_GetLicenseKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetLicenseKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
