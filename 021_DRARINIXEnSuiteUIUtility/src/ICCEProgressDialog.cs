namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Progress of a long job (open, translate, save) shown to the user.
    /// </summary>
    public interface ICCEProgressDialog
    {
        void CustomizeStatusMessage(string status_message, int current_entity, int total_entity);

        void CustomizeStatusMsgForPartFiles(string status_message, int currentBdyindex, int totalBdyCnt, int currentfaceindex = 0, int totalfacecnt = 0);

        void CustomizeVerboseMessage(string verbose_message);

        void ProcessCompleted();
    }
}
