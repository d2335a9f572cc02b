namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_UpdateMaintenance call. Nothing reads its result.
    /// </summary>
    public class SLIMS_UpdateMaintenanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_UpdateMaintenanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
