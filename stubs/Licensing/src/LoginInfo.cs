// Part of the DRARINIXLicSrv stand-in: the answer of its login, session check and logout.
namespace DRARINIX.DocumentManager.DRARINIXLicSrv
{
    public class LoginInfo
    {
        public ServiceErrors drarinixErrors = new ServiceErrors();
        public string SessionID = "";
        public bool SessionStatus;

        public LoginInfo()
        {
        }

        internal LoginInfo(int ErrorNumber)
        {
            drarinixErrors.HasErrors = true;
            drarinixErrors.ErrorNumber = ErrorNumber;
        }
    }
}
