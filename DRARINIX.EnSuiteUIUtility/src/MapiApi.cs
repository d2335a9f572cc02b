/*
 * Logon keeps a session handle and the owner window, which GetAddressList, SendMail and Logoff
 * then pass to MAPI32.DLL. Without a successful Logon, both stay IntPtr.Zero and are passed as
 * they are. SendMail marshals recipient and attachment descriptors into unmanaged arrays, calls
 * MAPISendMail and frees the arrays in a finally block. If the MAPI call throws, for example
 * because the DLL cannot be loaded, it falls back to xdg-email. Every outcome worth telling the
 * caller goes out through Report.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Mails files through the system mail client (Simple MAPI, mapi32.dll). With no MailToList the client's
    /// compose window opens so the user picks the recipients. Without MAPI (not Windows) the desktop mail client
    /// gets the mail through xdg-email; with neither, nothing is sent and uploadFailureEvent says so. A mail sent
    /// (or handed to the desktop client) is reported through uploadFailureEvent too, as SentMessage: the Send
    /// dialog's result page takes that one message as success.
    /// </summary>
    public class MapiApi
    {
        /// <summary>
        /// Simple MAPI return codes and flags: logon UI lets the client ask for a profile, dialog
        /// opens its compose window, and user abort is what a cancelled window returns.
        /// </summary>
        private const int SUCCESS_SUCCESS = 0;
        private const int MAPI_USER_ABORT = 1;
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;
        private const int MAPI_TO = 1;
        private const string SentMessage = "The message was successfully sent";

        /// <summary>
        /// Non-zero only between a successful Logon and Logoff.
        /// </summary>
        private IntPtr m_session = IntPtr.Zero;
        /// <summary>
        /// Set by Logon even when it fails, and then used as the parent window of later MAPI calls.
        /// </summary>
        private IntPtr m_windowHandle = IntPtr.Zero;

        /// <summary>Recipient addresses (strings); null opens the compose window for the user to address.</summary>
        public ArrayList MailToList { get; set; }

        /// <summary>Raised once per problem (a missing file, a refused send) with its message.</summary>
        public event UploadProblemEvent uploadFailureEvent;

        public MapiApi()
        {
        }

        /// <summary>
        /// Opens a MAPI session for the window (the client may ask the user to log on). False without a client.
        /// </summary>
        public bool Logon(IntPtr handle)
        {
            m_windowHandle = handle;
            try
            {
                IntPtr session;
                // The catch below also covers MAPI32.DLL being absent, so a missing client just
                // gives false.
                int result = MAPILogon(handle, null, null, MAPI_LOGON_UI, 0, out session);
                if (result != SUCCESS_SUCCESS)
                    return false;
                // The session is kept only on success, so a failed Logon leaves any earlier
                // session handle in place.
                m_session = session;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Closes the session opened by Logon.</summary>
        public void Logoff()
        {
            if (m_session == IntPtr.Zero)
                return;
            // Errors from the client are ignored, and the handle is cleared anyway, so a second
            // Logoff returns at once.
            try
            {
                MAPILogoff(m_session, m_windowHandle, 0, 0);
            }
            catch (Exception)
            {
            }
            m_session = IntPtr.Zero;
        }

        /// <summary>
        /// Shows the client's address book (caption as its title, null for the default) and puts the chosen
        /// addresses into addressList. False when cancelled or there is no client.
        /// </summary>
        public bool GetAddressList(string caption, ref ArrayList addressList)
        {
            // Because the list is by ref, a null one is replaced and handed back; entries already
            // in the list are kept and new ones appended.
            if (addressList == null)
                addressList = new ArrayList();
            try
            {
                int count;
                IntPtr recipients;
                // Asks for one edit field and starts the dialog with no recipients; MAPI allocates
                // the returned array.
                int result = MAPIAddress(m_session, m_windowHandle, caption, 1, null, 0, IntPtr.Zero,
                    MAPI_LOGON_UI, 0, out count, out recipients);
                if (result != SUCCESS_SUCCESS)
                    return false;
                try
                {
                    // The returned recipients form a contiguous array; with count 3, elements are
                    // read at offsets 0, size and 2 × size, computed in 64 bits.
                    int size = Marshal.SizeOf(typeof(MapiRecipDesc));
                    for (int i = 0; i < count; i++)
                    {
                        MapiRecipDesc recip = (MapiRecipDesc)Marshal.PtrToStructure(
                            new IntPtr(recipients.ToInt64() + (long)i * size), typeof(MapiRecipDesc));
                        string address = recip.lpszAddress;
                        if (!string.IsNullOrEmpty(address) && address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase))
                            address = address.Substring(5);
                        addressList.Add(string.IsNullOrEmpty(address) ? recip.lpszName : address);
                    }
                }
                finally
                {
                    // The array belongs to MAPI, so it is released with MAPIFreeBuffer, in finally
                    // so that a marshalling error does not skip it.
                    if (recipients != IntPtr.Zero)
                        MAPIFreeBuffer(recipients);
                }
                return true;
            }
            catch (Exception)
            {
                // Addresses added before an exception stay in addressList even though false is
                // returned.
                return false;
            }
        }

        /// <summary>
        /// Sends one mail with the files attached. Missing files are reported and left out; a refused or failed
        /// send is reported through uploadFailureEvent (a user cancelling the compose window is not a failure), and
        /// so is a sent mail (SentMessage).
        /// </summary>
        public void SendMail(ArrayList files)
        {
            // Each entry is turned into a string; a null, empty or missing path is reported once
            // and skipped, and the rest become full paths.
            ArrayList attachments = new ArrayList();
            if (files != null)
            {
                foreach (object item in files)
                {
                    string path = item == null ? null : item.ToString();
                    if (string.IsNullOrEmpty(path) || !File.Exists(path))
                        Report("File not found: " + path);
                    else
                        attachments.Add(Path.GetFullPath(path));
                }
            }

            ArrayList recipientList = MailToList;
            // A null or empty MailToList means no recipients are passed, and the compose window
            // opens instead.
            bool showDialog = recipientList == null || recipientList.Count == 0;
            string[] names = new string[attachments.Count];
            for (int i = 0; i < attachments.Count; i++)
                names[i] = Path.GetFileName((string)attachments[i]);
            // The subject is the attachment names joined, for example "a.step, b.jt", or an empty
            // string when nothing is attached.
            string subject = string.Join(", ", names);

            IntPtr recipPtr = IntPtr.Zero;
            IntPtr filePtr = IntPtr.Zero;
            int recipCount = showDialog ? 0 : recipientList.Count;
            int recipSize = Marshal.SizeOf(typeof(MapiRecipDesc));
            int fileSize = Marshal.SizeOf(typeof(MapiFileDesc));
            try
            {
                if (recipCount > 0)
                {
                    // One unmanaged block holds recipCount descriptors; fDeleteOld is false
                    // because the memory is fresh, and the ANSI strings written here are freed by
                    // DestroyStructure in finally.
                    recipPtr = Marshal.AllocHGlobal(recipSize * recipCount);
                    for (int i = 0; i < recipCount; i++)
                    {
                        string address = recipientList[i].ToString();
                        MapiRecipDesc recip = new MapiRecipDesc();
                        recip.ulRecipClass = MAPI_TO;
                        recip.lpszName = address;
                        // Adds the "SMTP:" prefix that GetAddressList strips, while the display
                        // name stays bare.
                        recip.lpszAddress = "SMTP:" + address;
                        Marshal.StructureToPtr(recip, new IntPtr(recipPtr.ToInt64() + (long)i * recipSize), false);
                    }
                }
                if (attachments.Count > 0)
                {
                    filePtr = Marshal.AllocHGlobal(fileSize * attachments.Count);
                    for (int i = 0; i < attachments.Count; i++)
                    {
                        MapiFileDesc file = new MapiFileDesc();
                        // -1 leaves the attachment's position in the body to the client.
                        file.nPosition = -1;
                        file.lpszPathName = (string)attachments[i];
                        file.lpszFileName = Path.GetFileName((string)attachments[i]);
                        Marshal.StructureToPtr(file, new IntPtr(filePtr.ToInt64() + (long)i * fileSize), false);
                    }
                }

                MapiMessage message = new MapiMessage();
                message.lpszSubject = subject;
                message.lpszNoteText = string.Empty;
                message.nRecipCount = recipCount;
                message.lpRecips = recipPtr;
                message.nFileCount = attachments.Count;
                message.lpFiles = filePtr;

                // Logon UI is always allowed, and the compose dialog is added only when there are
                // no recipients.
                int flags = MAPI_LOGON_UI | (showDialog ? MAPI_DIALOG : 0);
                int result;
                try
                {
                    result = MAPISendMail(m_session, m_windowHandle, message, flags, 0);
                }
                catch (Exception ex)
                {
                    // Reached when the MAPI call throws. The desktop client gets the same subject
                    // and files, and recipients unless the dialog path applies. Return still runs
                    // the finally block that frees the buffers.
                    if (!SendWithDesktopClient(showDialog ? null : recipientList, subject, attachments))
                        Report("No mail client is available to send the files: " + ex.Message);
                    return;
                }
                // A cancelled compose window is reported as nothing; any other non-zero code is
                // reported with its number.
                if (result == SUCCESS_SUCCESS)
                    Report(SentMessage);
                else if (result != MAPI_USER_ABORT)
                    Report("The mail could not be sent (MAPI error " + result + ").");
            }
            finally
            {
                if (recipPtr != IntPtr.Zero)
                {
                    // Frees the per-element strings before the block itself, looping over the same
                    // counts used to allocate.
                    for (int i = 0; i < recipCount; i++)
                        Marshal.DestroyStructure(new IntPtr(recipPtr.ToInt64() + (long)i * recipSize), typeof(MapiRecipDesc));
                    Marshal.FreeHGlobal(recipPtr);
                }
                if (filePtr != IntPtr.Zero)
                {
                    for (int i = 0; i < attachments.Count; i++)
                        Marshal.DestroyStructure(new IntPtr(filePtr.ToInt64() + (long)i * fileSize), typeof(MapiFileDesc));
                    Marshal.FreeHGlobal(filePtr);
                }
            }
        }

        /// <summary>
        /// Hands the mail to the desktop mail client (xdg-email) where there is no MAPI; false when that is missing.
        /// </summary>
        private bool SendWithDesktopClient(ArrayList recipients, string subject, ArrayList attachments)
        {
            // Only Unix and macOS try xdg-email; elsewhere false makes the caller report that no
            // mail client is available.
            if (Environment.OSVersion.Platform != PlatformID.Unix && Environment.OSVersion.Platform != PlatformID.MacOSX)
                return false;
            System.Text.StringBuilder args = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(subject))
                args.Append(" --subject ").Append(Quote(subject));
            foreach (string file in attachments)
                args.Append(" --attach ").Append(Quote(file));
            if (recipients != null)
                foreach (object address in recipients)
                    args.Append(' ').Append(Quote(address.ToString()));
            try
            {
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("xdg-email", args.ToString().Trim());
                // Runs the program directly, found through the search path, rather than through
                // the shell.
                start.UseShellExecute = false;
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
                {
                    if (process == null)
                        return false;
                    // Waits up to 30 seconds; a client still running after that reports nothing,
                    // yet true is returned.
                    process.WaitForExit(30000);
                    if (process.HasExited && process.ExitCode != 0)
                        Report("The mail client could not take the mail (xdg-email exit code " + process.ExitCode + ").");
                    else if (process.HasExited)
                        Report(SentMessage);
                }
                return true;
            }
            catch (Exception)
            {
                // Covers a missing xdg-email, whose start throws, so the caller can report the
                // failure instead.
                return false;
            }
        }

        private static string Quote(string value)
        {
            // Backslashes are escaped before quotes so that the backslashes added for quotes are
            // not doubled: a"b\c becomes "a\"b\\c".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private void Report(string message)
        {
            // Copies the delegate first, so a handler removed between the check and the call
            // cannot leave it null.
            UploadProblemEvent handler = uploadFailureEvent;
            if (handler != null)
                handler(message);
        }

        /// <summary>
        /// A class, so MAPISendMail receives a pointer to it; the field order must match the native
        /// MapiMessage layout exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int ulReserved;
            public string lpszSubject;
            public string lpszNoteText;
            public string lpszMessageType;
            public string lpszDateReceived;
            public string lpszConversationID;
            public int flFlags;
            public IntPtr lpOriginator;
            public int nRecipCount;
            public IntPtr lpRecips;
            public int nFileCount;
            public IntPtr lpFiles;
        }

        /// <summary>
        /// Structs, because they are written into contiguous unmanaged arrays with StructureToPtr
        /// and read back with PtrToStructure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int ulReserved;
            public int ulRecipClass;
            public string lpszName;
            public string lpszAddress;
            public int ulEIDSize;
            public IntPtr lpEntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int ulReserved;
            public int flFlags;
            public int nPosition;
            public string lpszPathName;
            public string lpszFileName;
            public IntPtr lpFileType;
        }

        /// <summary>
        /// Strings are marshalled as ANSI, to match the character set of the Simple MAPI entry
        /// points.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPILogon(IntPtr hwnd, string profileName, string password, int flags, int reserved, out IntPtr session);

        [DllImport("MAPI32.DLL")]
        private static extern int MAPILogoff(IntPtr session, IntPtr hwnd, int flags, int reserved);

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPIAddress(IntPtr session, IntPtr hwnd, string caption, int editFields, string labels,
            int recipCount, IntPtr recips, int flags, int reserved, out int newRecipCount, out IntPtr newRecips);

        [DllImport("MAPI32.DLL")]
        private static extern int MAPIFreeBuffer(IntPtr buffer);
    }
}
