namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Update results as the update wizard and the auto update read them back from a worker's Result, where an
    /// UPDATE_MESSAGE_NEW was stored: each member has the number of the UPDATE_MESSAGE_NEW result it stands for.
    /// </summary>
    public enum UPDATE_MESSAGE
    {
        UPDATE_LATEST = UPDATE_MESSAGE_NEW.UPDATE_LATEST,
        UPDATE_PRODUCT_ALREADY_RUNNING = UPDATE_MESSAGE_NEW.UPDATE_AVAILABLE,
        UPDATE_MAJOR_NEW = UPDATE_MESSAGE_NEW.UPDATE_MAJOR_AVAILABLE,
        UPDATE_AVAILABLE_NEW = UPDATE_MESSAGE_NEW.UPDATE_FULLY_AUTOMATIC,
        NO_UPDATE_AVAILABLE = UPDATE_MESSAGE_NEW.UPDATE_NOTIFY,
        UPDATE_RESUME_REQUIRED_NEW = UPDATE_MESSAGE_NEW.UPDATE_RESUME,
        UPDATE_SUCCESS = UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER,
        UPDATE_DOWNLOAD_IN_PROGRESS = 100
    }
}
