namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// The page the login wizard opens on: the login page, or Change Password.
    /// </summary>
    public enum CCEPASSORTWIZARD
    {
        CCEPASSPORT_LOGIN,
        CCEPASSPORT_CHANGEPASSWORD
    }
}
