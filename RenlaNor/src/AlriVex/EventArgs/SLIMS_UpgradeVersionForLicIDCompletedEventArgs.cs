namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpgradeVersionForLicID call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpgradeVersionForLicIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpgradeVersionForLicIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
