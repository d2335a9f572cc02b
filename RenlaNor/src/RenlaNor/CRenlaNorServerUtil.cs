/*
 * Keeps the page manager and checks that the machine-wide WELVIFEN software key can be created and
 * opened for writing.
 */
namespace RenlaNor
{
    using Microsoft.Win32;
    using System.Runtime.InteropServices;

    internal class CRenlaNorServerUtil
    {
        private CCCEPageMgr m_pDRARINIXPageMgr;

        public CRenlaNorServerUtil(CCCEPageMgr pDRARINIXPageMgr)
        {
            this.m_pDRARINIXPageMgr = pDRARINIXPageMgr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ValidateRegistryKey()
        {
            Microsoft.Win32.Registry.LocalMachine.OpenSubKey("");
            // CreateSubKey creates the key if it is missing or opens it if present; its handle is
            // closed at once.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\WELVIFEN").Close();
            // Returns true only when both writable opens return a key; the non-short-circuit |
            // evaluates both opens.
            return !(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\WELVIFEN", true) == null | (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\WELVIFEN", true) == null));
        }
    }
}
