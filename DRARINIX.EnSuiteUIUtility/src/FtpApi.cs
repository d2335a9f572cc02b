/*
 * Uploads files one at a time to an FTP server. SendFiles walks the list, Upload streams each file
 * in 32 KB blocks through an FtpWebRequest, and Report raises uploadEvent with a status text or a
 * percentage. m_cancelOperation is checked before each file and before each block, so setting it
 * stops the work at the next check.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Sends files to an FTP server (the Send dialog). The server is a host name or an ftp:// address, with an
    /// optional folder.
    /// </summary>
    public class FtpApi
    {
        private readonly string m_Server;

        private readonly string m_Login;

        private readonly string m_Password;

        /// <summary>Set to stop the upload after the block being sent.</summary>
        public bool m_cancelOperation;

        public event FtpUploadEvent uploadEvent;

        public event UploadProblemEvent uploadFailureEvent;

        public FtpApi(string server, string login, string password)
        {
            m_Server = server.Contains("://") ? server : "ftp://" + server;
            m_Login = login;
            m_Password = password;
        }

        /// <summary>Sends each file; every file that fails is reported, and the others are still sent.</summary>
        public void SendFiles(ArrayList files)
        {
            Report("Server Connected");
            foreach (object item in files)
            {
                // Once the flag is set, the loop ends and the remaining files are not started.
                if (m_cancelOperation)
                    break;
                string file = item.ToString();
                try
                {
                    Report(Path.GetFileName(file));
                    Upload(file);
                    Report("Completed");
                }
                catch (Exception e)
                {
                    // The handler is copied before the null check; one file's exception is
                    // reported and the loop goes on to the next file.
                    UploadProblemEvent failure = uploadFailureEvent;
                    if (failure != null)
                        failure(Path.GetFileName(file) + ": " + e.Message);
                }
            }
        }

        private void Upload(string file)
        {
            // The trailing slash is trimmed so that exactly one slash joins the file name, which
            // is escaped; for example, "a b.txt" becomes "a%20b.txt".
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(m_Server.TrimEnd('/') + "/" + Uri.EscapeDataString(Path.GetFileName(file)));
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(m_Login, m_Password);
            long total = new FileInfo(file).Length;
            long sent = 0;
            using (FileStream input = File.OpenRead(file))
            using (Stream output = request.GetRequestStream())
            {
                byte[] buffer = new byte[32768];
                int read;
                while (!m_cancelOperation && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    sent += read;
                    // For example, with a total of 100000 bytes and 65536 sent, 65 is reported; a
                    // zero total is not divided by.
                    Report(total == 0 ? 100 : (int)(sent * 100 / total));
                }
            }
            // Getting the response finishes the transfer, and an error from the server throws
            // here, to be reported by SendFiles.
            using (request.GetResponse())
            {
            }
        }

        private void Report(object status)
        {
            FtpUploadEvent handler = uploadEvent;
            if (handler != null)
                handler(status);
        }
    }
}
