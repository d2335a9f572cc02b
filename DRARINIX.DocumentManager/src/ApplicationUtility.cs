/*
 * Points a web service client at the proxy described in the application's proxy settings, and does
 * nothing when no proxy server is enabled. It builds a credential from the non-empty user name,
 * domain and password, reads the port, and then gives the new proxy either the default Windows
 * credentials or that credential.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;

namespace DRARINIX.DocumentManager
{
	internal class ApplicationUtility
	{
		public static void SetProxyInformation(HttpWebClientProtocol PassportObj)
		{
			if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.IsProxyServer)
			{
				NetworkCredential networkCredetial = new NetworkCredential();

				// The domain and password are set only when a user name is given; otherwise the
				// credential stays empty.
				if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
				{
					networkCredetial.UserName = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName;

					if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
						networkCredetial.Domain = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain;

					if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
						networkCredetial.Password = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword;
				}

				int nProxyPort = 80;
				// Port defaults to 80 when the setting is empty. Convert.ToInt32 throws on a
				// non-numeric value.
				if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
					nProxyPort = Convert.ToInt32(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport);

				WebProxy proxy = new WebProxy(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyAddress, nProxyPort);
				// With Windows authentication on, the credential built above is not used.
				if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.UseWindowsAuth)
					proxy.UseDefaultCredentials = true;
				else
					proxy.Credentials = networkCredetial;

				// The new proxy replaces any proxy already set on the client.
				PassportObj.Proxy = proxy;
			}
		}
	}
}
