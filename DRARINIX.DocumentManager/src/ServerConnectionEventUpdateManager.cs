namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Raised by the update manager with a message about the connection to the update server.
    /// </summary>
    public delegate void ServerConnectionEventUpdateManager(string strConnectionMessage);
}
