namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Session licence notifications to the application.
    /// </summary>
    public interface IsessionAppInterface
    {
        void PostLoginAction(string SessionID);

        void PostLogoffAction(string SessionID);
    }
}
