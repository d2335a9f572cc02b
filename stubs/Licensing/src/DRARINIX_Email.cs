// Stand-in for the mail web service DRARINIX_Email (a web reference of the document manager). The
// mail server cannot be had here, so it sends no mail and says so.
using System.Web.Services.Protocols;

namespace DRARINIX.DocumentManager.DRARINIX_EmailWebReference
{
    [System.Web.Services.WebServiceBinding(Name = "DRARINIX_EmailSoap", Namespace = "http://tempuri.org/")]
    public class DRARINIX_Email : SoapHttpClientProtocol
    {
        public DRARINIX_Email()
        {
            this.Url = Licensing.Properties.Settings.Default.DRARINIX_EmailUrl;
        }

        public bool drarinix_SendEmail_Plain(string toAddress, string fromAddress, string ccAddress, string subject, string body)
        {
            return false;
        }
    }
}
