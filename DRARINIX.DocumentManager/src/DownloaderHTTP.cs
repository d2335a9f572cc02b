/*
 * Downloads one HTTP resource to a local file and reports the outcome as an UPDATE_MESSAGE_NEW
 * value. StartDownload optionally sets a process-wide proxy from DRARINIXSettings, sends the
 * request, removes any existing target file and copies the response into a new file in chunks of
 * up to 1024 bytes. Any exception yields UPDATE_UNKNOWN_ERROR, and otherwise the result is
 * UPDATE_DOWNLOAD_OVER.
 */
using System;
using System.IO;
using System.Net;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// This class downloads a file from the specified HTTP URL
    /// </summary>
    internal class DownloaderHTTP
    {
        private System.IO.BinaryWriter m_BinaryFileWriter;
        private string m_strFilepath;
        private System.Net.HttpWebRequest m_HttpWebRequest;
        private string m_strDownloadURL;
        private string m_strDestfolder;
        /// <summary>
        /// Holds the byte count of the latest read, and ReadBytes checks it to decide whether to
        /// read again.
        /// </summary>
        private int m_iBytesToDownload = 0;

        /// <summary>
        /// constructor for this class
        /// </summary>
        /// <param name="sFilePath">the path where the downloaded file is to be stored on the local computer</param>
        /// <param name="sDownLoadURL">the URL from where the file is to be downloaded</param>
        public DownloaderHTTP(string sFilePath, string sDownLoadURL)
        {
            m_strFilepath = sFilePath;
            m_strDownloadURL = sDownLoadURL;
        }

        /// <summary>
        /// Proceeds with the HTTP download
        /// Once this is called the download begins
        /// </summary>
        public UPDATE_MESSAGE_NEW StartDownload() 
        {
            const int CHUNK_SIZE = 1024;
            byte[] buffer = new byte[CHUNK_SIZE+1];
            NetworkCredential cr = null;
            System.Net.CredentialCache myCache = null;
            try
            {
                // Proxy settings are applied only when a proxy server is enabled.
                if (DRARINIXSettings.ProxySettings.IsProxyServer == true)   //added this check for if Proxy Server is not used.
                {
                    cr = new System.Net.NetworkCredential(); 

                    // Domain and password are set only when a user name is given, so an empty user
                    // name leaves a blank credential.
                    if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                    {
                        cr.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                        if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                        {
                            cr.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                        }
                        if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                        {
                            cr.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                        }
                    }

                    // Port 80 is used when no port is configured. Non-numeric port text makes
                    // Convert.ToInt32 throw, which ends in UPDATE_UNKNOWN_ERROR.
                    int iPort = 80;
                    if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                    {
                        iPort = Convert.ToInt32(DRARINIXSettings.ProxySettings.Proxyport);
                    }


                    System.Net.WebProxy TmpProxy = new System.Net.WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, iPort);

                    if (DRARINIXSettings.ProxySettings.UseWindowsAuth == true)
                    {
                        TmpProxy.UseDefaultCredentials = true;
                    }
                    else
                    {
                        TmpProxy.Credentials = cr;
                    }
                    // This sets the default proxy for the whole process, so later web requests
                    // also use it.
                    System.Net.GlobalProxySelection.Select = TmpProxy;
                }

                m_HttpWebRequest = (HttpWebRequest)WebRequest.Create(m_strDownloadURL);

                m_HttpWebRequest.AllowAutoRedirect = true;
                m_HttpWebRequest.PreAuthenticate = true;

                if (cr != null)
                {
                    try
                    {
                        myCache = new CredentialCache();
                        // The credential built from the proxy settings is also offered to the
                        // server for Negotiate authentication. If registering it in the cache
                        // throws, it is assigned directly instead.
                        myCache.Add(new Uri(m_strDownloadURL), "Negotiate", cr);
                        m_HttpWebRequest.Credentials = myCache;
                    }
                    catch
                    {
                        m_HttpWebRequest.Credentials = cr;
                    }
                }

                // An error status from the server makes GetResponse throw, so the request fails
                // before any existing local file is touched.
                HttpWebResponse respStream = (HttpWebResponse)m_HttpWebRequest.GetResponse();

                // The old file must be removed first, because FileMode.CreateNew throws if the
                // file still exists.
                if (System.IO.File.Exists(m_strFilepath))
                {
                    try
                    {
                        System.IO.File.Delete(m_strFilepath);
                    }
                    catch
                    {
                        return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
                    }
                }

                m_BinaryFileWriter = new BinaryWriter(new System.IO.FileStream(m_strFilepath, System.IO.FileMode.CreateNew,System.IO.FileAccess.Write, System.IO.FileShare.None));

                BinaryReader sReader = new System.IO.BinaryReader(respStream.GetResponseStream());

                // Read returns 0 only at the end of the stream, which ends the copy loop. A
                // 2500-byte body is written as 1024, 1024 and 452 bytes.
                m_iBytesToDownload = sReader.Read(buffer, 0, CHUNK_SIZE);

                while (m_iBytesToDownload > 0)
                {
                    m_BinaryFileWriter.Write(buffer, 0, m_iBytesToDownload);
                    // ReadBytes reads again only while the previous count was positive.
                    m_iBytesToDownload = ReadBytes(CHUNK_SIZE, buffer, sReader);
                }   

                if (m_BinaryFileWriter != null)
                    m_BinaryFileWriter.Close(); 
                // Abort releases the connection once the body has been copied.
                if (m_HttpWebRequest != null)
                    m_HttpWebRequest.Abort();

            }
            catch (System.Exception)
            {
                if (m_BinaryFileWriter != null)
                    m_BinaryFileWriter.Close(); 
                if (m_HttpWebRequest != null)
                    m_HttpWebRequest.Abort();
                return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            }
            finally
            {
                // The writer is closed again here on every path, and a second Close on it has no
                // further effect.
                if (m_BinaryFileWriter != null)
                    m_BinaryFileWriter.Close(); 
             }

                return UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER;
        }

        private int ReadBytes(int count,byte[] buffer, System.IO.BinaryReader reader)
        {
            if (m_iBytesToDownload > 0)
            {
                return (reader.Read(buffer,0,count));
            }

            return m_iBytesToDownload;
        }
    }

}
