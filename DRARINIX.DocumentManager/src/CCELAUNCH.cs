namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Who starts the update wizard; the value is the wizard's update option (1 Add/Remove, 2 Update).
    /// The document manager's automatic update is an update.
    /// </summary>
    public enum CCELAUNCH
    {
        DOCUMENTMANAGER = 2
    }
}
