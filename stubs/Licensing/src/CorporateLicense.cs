// Stand-in for the corporate login web service CorporateLicense (a web reference of the document
// manager): login, session, password, borrow and usage calls. The corporate licence server cannot
// be had here, so it sends nothing and refuses every login, session, borrow and password change;
// it records no use.
using System.Data;
using System.Web.Services.Protocols;
using Licensing;

namespace DRARINIX.DocumentManager.CorporateLicense
{
    [System.Web.Services.WebServiceBinding(Name = "CorporateLicenseSoap", Namespace = "http://tempuri.org/")]
    public class CorporateLicense : SoapHttpClientProtocol
    {
        private const string Refusal = "Login name or password is incorrect";

        public CorporateLicense()
        {
            // As a generated proxy does, the constructor takes its address from the settings, but
            // no method here posts to it; each returns a fixed answer instead of the server's.
            this.Url = Licensing.Properties.Settings.Default.CorporateLicenseUrl;
        }

        public DataSet Login(string userName, string password, string appName, string productCode, int build, string machineName, bool forceLogin)
        {
            // Every argument, forceLogin included, is ignored; the one row of the table has
            // ErrorCode -1.
            return RefusedLogin.Result(Refusal);
        }

        public DataSet Borrow(string userName, string productCode, string machineName)
        {
            return RefusedLogin.Result(Refusal);
        }

        public bool IsSessionValidForProduct(string userName, string sessionID, string productCode)
        {
            return false;
        }

        public bool IsMultiLoginSupported(string productCode)
        {
            return false;
        }

        public bool LogoutUser(string userID, string productCode, string sessionID)
        {
            return false;
        }

        public DataSet ForgotPassword(string emailID)
        {
            return RefusedLogin.Result("No login is registered for '" + emailID + "'");
        }

        public DataSet ChangePassword(string emailID, string oldPassword, string newPassword)
        {
            return RefusedLogin.Result(Refusal);
        }

        public int GetMaxBorrowDays()
        {
            return 0;
        }

        public bool ActivateBorrowLicense(string computerName, string sessionID, int borrowDays)
        {
            return false;
        }

        public bool DeactivateBorrowLicense(string productCode, string userName)
        {
            return false;
        }

        public bool LogUserInfo(string emailID, string productCode, int build)
        {
            return false;
        }

        public bool LogLabProductUsage(string appName, string emailID, string firstName, string lastName, string readFormats, string writeFormats, string features, int version, string systemInfo)
        {
            return false;
        }
    }
}
