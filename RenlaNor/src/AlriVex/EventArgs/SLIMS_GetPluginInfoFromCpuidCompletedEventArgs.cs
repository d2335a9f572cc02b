namespace AlriVex
{
    /// <summary>
    /// Completion of an asynchronous SLIMS_GetPluginInfoFromCpuid call. Nothing reads its result.
    /// </summary>
    public class SLIMS_GetPluginInfoFromCpuidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SLIMS_GetPluginInfoFromCpuidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
        }
    }
}
