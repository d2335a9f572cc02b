// Stand-in for the login web service EnsuitePassport (a web reference of the document manager):
// login, session, password, borrow and usage calls. The login server cannot be had here, so it
// sends nothing and refuses every login, session, borrow and password change; it records no use.
using System.Data;
using System.Web.Services.Protocols;
using Licensing;

namespace DRARINIX.DocumentManager.DRARINIX_EnSuitePassport
{
    [System.Web.Services.WebServiceBinding(Name = "EnsuitePassportSoap", Namespace = "http://tempuri.org/")]
    public class EnsuitePassport : SoapHttpClientProtocol
    {
        private const string Refusal = "Login name or password is incorrect";

        public EnsuitePassport()
        {
            this.Url = Licensing.Properties.Settings.Default.EnsuitePassportUrl;
        }

        /// <summary>
        /// 0: the service answers.
        /// </summary>
        public int checkConnection()
        {
            return 0;
        }

        public DataSet Login(string userName, string password, string appName)
        {
            return RefusedLogin.Result(Refusal);
        }

        public DataSet LoginWithCPUID(string userName, string password, string appName, string productCode, string productVersion, string cpuID, int option)
        {
            return RefusedLogin.Result(Refusal);
        }

        public DataSet LoginWithPCode(string userName, string password, string appName, string productCode)
        {
            return RefusedLogin.Result(Refusal);
        }

        public DataSet BorrowLogin(string userName, string password, string appName, string productCode, string machineName, string productBuild)
        {
            return RefusedLogin.Result(Refusal);
        }

        public bool IsSessionValidForProduct(string userName, string sessionID, string productCode)
        {
            return false;
        }

        public bool IsAppSupportsMultipleLogin(string productCode)
        {
            return false;
        }

        public bool LogoutUserFromApp(string sessionID, string userID, string productCode)
        {
            return false;
        }

        public string ForgotPassword(string emailID, string appName)
        {
            return "No login is registered for '" + emailID + "'";
        }

        /// <summary>
        /// The first element is the result code; -1 refuses the change.
        /// </summary>
        public string[] ChangePassword(string sessionID, string userName, string oldPassword, string newPassword, int expiryPeriod)
        {
            return new string[] { RefusedLogin.ErrorCode };
        }

        public int GetMaxBorrowDays()
        {
            return 0;
        }

        public bool ActivateBorrowLicense(string sessionID, string computerName, int borrowDays)
        {
            return false;
        }

        public bool DeActivateBorrowLicense(string userName, string appName, string versionCode)
        {
            return false;
        }

        public bool LogUserInfo(string productCode, string emailID, int build)
        {
            return false;
        }

        public bool LogLabProductUsage(string appName, string emailID, string firstName, string lastName, string readFormats, string writeFormats, string features, int version, string systemInfo)
        {
            return false;
        }

        /// <summary>
        /// The number of files the user may still open; none.
        /// </summary>
        public int Labs_logfilecount(string emailID, string cpuID, string otherCpuIDs, string motherBoardNumber, string biosNumber, string processorID)
        {
            return 0;
        }
    }
}
