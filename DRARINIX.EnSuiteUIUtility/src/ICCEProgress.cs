namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Status messages of a job that shows no dialog of its own (display data preparation).
    /// </summary>
    public interface ICCEProgress
    {
        void CustomizeStatusMessage(string status_message, int current_entity, int total_entity);
    }
}
