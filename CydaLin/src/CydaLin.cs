/*
 * Downloads a file over HTTP to a local path, optionally through a proxy built from ProxySettings,
 * and reports the outcome as an UPDATE_MESSAGE_NEW value. DownloaderHTTP is given the destination
 * path and URL, then StartDownload sets up the proxy, requests the URL, replaces any existing file
 * and copies the response in chunks. ReadBytes continues that copy loop using the last read count
 * kept in m_iBytesToDownload. Program holds the Windows Forms entry point.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.ServiceProcess;
using Microsoft.Win32;
using DRARINIX.EnSuiteUIUtility;
using System.IO.Ports;
using static DRARINIX.EnSuiteUIUtility.DRARINIXSettings;

namespace CydaLin
{
    class DownloaderHTTP
    {
        private BinaryWriter m_BinaryFileWriter = null;
        private string m_strFilepath;
        private System.Net.HttpWebRequest m_HttpWebRequest = null;
        private string m_strDownloadURL;
        private string m_strDestfolder;
        /// <summary>
        /// Holds the byte count of the most recent read, not a running total; zero ends the copy
        /// loop.
        /// </summary>
        private int m_iBytesToDownload;
        public DownloaderHTTP(string sFilePath, string sDownLoadURL)
        {
            m_strFilepath = sFilePath;
            m_strDownloadURL = sDownLoadURL;
        }
        /// <summary>
        /// Returns UPDATE_DOWNLOAD_OVER once the whole response is written, or UPDATE_UNKNOWN_ERROR
        /// if an existing file cannot be deleted or any step throws.
        /// </summary>
        public UPDATE_MESSAGE_NEW StartDownload()
        {
            int chunkSize = 1024;
            byte[] buffer = new byte[chunkSize + 1];
            NetworkCredential myProxyCredentials = null;
            try
            {
                if (ProxySettings.IsProxyServer)
                {
                    myProxyCredentials = new NetworkCredential();
                    // Domain and password are applied only when a user name is set, so an empty
                    // user name leaves the credential blank.
                    if (ProxySettings.ProxyUserName.Length > 0)
                    {
                        myProxyCredentials.UserName = ProxySettings.ProxyUserName;
                        if (ProxySettings.ProxyDomain.Length > 0) myProxyCredentials.Domain = ProxySettings.ProxyDomain;
                    
                    
                        if (ProxySettings.ProxyPassword.Length > 0) myProxyCredentials.Password = ProxySettings.ProxyPassword;
                    }
                    // Port defaults to 80 when Proxyport is empty; a Proxyport of "8080" gives
                    // 8080.
                    int nProxyport = 80;
                    if (ProxySettings.Proxyport.Length > 0) nProxyport = Convert.ToInt16(ProxySettings.Proxyport);
                    WebProxy myProxy = new WebProxy(ProxySettings.ProxyAddress, nProxyport);
                    // Windows authentication sends the logged-on user's credentials instead of the
                    // configured ones.
                    if (ProxySettings.UseWindowsAuth)
                    { myProxy.UseDefaultCredentials = true; }
                    else { myProxy.Credentials = myProxyCredentials; }
                    // This proxy is set process-wide, so later requests that use the default proxy
                    // go through it too.
                    System.Net.GlobalProxySelection.Select = myProxy;
                }

                m_HttpWebRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(m_strDownloadURL);
                m_HttpWebRequest.AllowAutoRedirect = true;
                m_HttpWebRequest.PreAuthenticate = true;
                CredentialCache cache = null;

                // The proxy credentials are also offered to the target host for Negotiate; if
                // building the cache throws, they are assigned to the request directly.
                if (myProxyCredentials!= null)
                {
                    try
                    {
                        cache = new CredentialCache();
                        cache.Add(new System.Uri(m_strDownloadURL), "Negotiate", myProxyCredentials);
                        m_HttpWebRequest.Credentials = cache;
                    }
                    catch
                    {
                        m_HttpWebRequest.Credentials = myProxyCredentials;
                    }
                }
                // The response is obtained before the old file is touched, so a failed request
                // leaves an existing file in place.
                System.Net.HttpWebResponse objResponse = (System.Net.HttpWebResponse)m_HttpWebRequest.GetResponse();
                if (File.Exists(m_strFilepath))
                {
                    try
                    {
                        File.Delete(m_strFilepath);
                    }
                    catch
                    {
                        return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
                    }
                }
                // CreateNew fails if the file appears again after the delete, which sends control
                // to the error return.
                m_BinaryFileWriter = new BinaryWriter(new FileStream(m_strFilepath, FileMode.CreateNew, FileAccess.Write, FileShare.None));
                BinaryReader reader = new BinaryReader(objResponse.GetResponseStream());

                m_iBytesToDownload = reader.Read(buffer, 0, chunkSize);

                // For a 2500-byte response, reads return 1024, 1024 and 452 bytes, then 0 ends the
                // loop.
                while (m_iBytesToDownload > 0)
                {
                    m_BinaryFileWriter.Write(buffer, 0, m_iBytesToDownload);
                    m_iBytesToDownload = ReadBytes(chunkSize, buffer, reader);
                }
                if (m_BinaryFileWriter != null) m_BinaryFileWriter.Close();
                if (m_HttpWebRequest != null) m_HttpWebRequest.Abort();


            }
            catch (System.Exception)
            {
                if (m_BinaryFileWriter != null) m_BinaryFileWriter.Close();
                if (m_HttpWebRequest != null) m_HttpWebRequest.Abort();
                return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }
            finally
            {
                if (m_BinaryFileWriter != null) m_BinaryFileWriter.Close();
            }
            return UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER;
        }
        private int ReadBytes(int count, byte[] buffer, BinaryReader reader)
        {
            // Once a read has returned zero, the stored count is returned as is without reading
            // the stream again.
            if (m_iBytesToDownload > 0)
                return reader.Read(buffer, 0, count);
            return m_iBytesToDownload;
        }
    }
        
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Sets the application-wide rendering defaults, which must happen before any form is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

        }
    }
}
