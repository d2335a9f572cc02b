// Stand-in for the licence service DRARINIXLicSrv of the Collaborate products (a web reference of
// the document manager): login, session check and logout. The licence server cannot be had here,
// so it sends nothing and refuses every login and session.
using System.Web.Services.Protocols;

namespace DRARINIX.DocumentManager.DRARINIXLicSrv
{
    [System.Web.Services.WebServiceBinding(Name = "DRARINIXLicSrvSoap", Namespace = "http://tempuri.org/")]
    public class DRARINIXLicSrv : SoapHttpClientProtocol
    {
        private const int LOGIN_REFUSED = -1;

        public DRARINIXLicSrv()
        {
            this.Url = Licensing.Properties.Settings.Default.DRARINIXLicSrvUrl;
        }

        public LoginInfo Login(string userName, string applicationID, string password, int licenseType, bool borrow, int borrowDays, bool forceLogin, bool endOtherSession, bool keepSession)
        {
            return new LoginInfo(LOGIN_REFUSED);
        }

        public LoginInfo ValidateSession(string userName, string sessionID, string machineName)
        {
            return new LoginInfo(LOGIN_REFUSED);
        }

        public LoginInfo Logout(string userID, string sessionID)
        {
            return new LoginInfo(LOGIN_REFUSED);
        }
    }
}
