namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Progress of a long job (open, translate, save) shown to the user.
    /// </summary>
    public interface ICCEProgressDialog
    {
        void CustomizeStatusMessage(string status_message, int current_entity, int total_entity);

        void CustomizeVerboseMessage(string verbose_message);

        void ProcessCompleted();
    }
}
