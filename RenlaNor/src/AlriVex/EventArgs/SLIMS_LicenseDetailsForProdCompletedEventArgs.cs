namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_LicenseDetailsForProd call. Nothing reads its result.
    /// </summary>
    public class SLIMS_LicenseDetailsForProdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_LicenseDetailsForProdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
