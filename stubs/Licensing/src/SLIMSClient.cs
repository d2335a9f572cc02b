// Stand-in for the client of the licence web service (SLIMS) that RenlaNor asks about licences,
// registrations, releases and mails. The licence server cannot be had here, so this client sends
// nothing and refuses everything: no licence is valid, no RegID is registered, no licence is
// released, no mail is sent.
using System.Collections;

namespace RenlaNor
{
    public class SLIMSClient
    {
        /// <summary>
        /// Licence status codes of the server: 11 active, 12 expired, 13 and 21 invalid.
        /// </summary>
        private const int LICENSE_INVALID = 21;

        /// <summary>
        /// The licence details (RenlaNor.ProductDetails) of the last GetLicenseDetails call.
        /// </summary>
        public ArrayList m_productDetails = new ArrayList();

        /// <summary>
        /// The proxy settings are not needed, as no request is made.
        /// </summary>
        public SLIMSClient(string Flag, string ProxyServer, string ProxyPort, string ProxyUser, string ProxyPassword, string ProxyDomain, string UseWindowsAuthentication)
        {
        }

        public int GetLicenseStatus(string CPUID, string ProductCode)
        {
            return LICENSE_INVALID;
        }

        /// <summary>
        /// Returns 1 when the server gave no details, which leaves m_productDetails empty.
        /// </summary>
        public int GetLicenseDetails(string ProductCode, string CPUID)
        {
            m_productDetails.Clear();
            return 1;
        }

        /// <summary>
        /// Returns 1 when the server gave no time.
        /// </summary>
        public int GetCurrentDateTime(ref string DateTime, int Format)
        {
            return 1;
        }

        public bool SendMailtoWebService(string From, string To, string Cc, string Subject, string Body)
        {
            return false;
        }

        /// <summary>
        /// Registers the licence of RegID on this computer (moves it here for a licence move) and
        /// returns the licence status afterwards.
        /// </summary>
        public int RegisterLicense(string RegID, string CPUID, string ProductCode, string ProductVersion, bool LicenseMove)
        {
            return LICENSE_INVALID;
        }

        /// <summary>
        /// Releases the licence of this computer and returns the RegID it can be installed with
        /// elsewhere; null when nothing was released.
        /// </summary>
        public string ReleaseLicense(string CPUID, string ProductCode)
        {
            return null;
        }
    }
}
