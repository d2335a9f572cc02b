// Stand-in for the native licence-key library that RenlaNor imports (RenlaNorLibImport): the CPU
// id and the check of the local licence keys. The keys of a licence live under
// HKLM\SOFTWARE\WELVIFEN\<product>\<major>.X, the key that a licence release deletes. Their
// verification is the vendor's and cannot be had here, so this library verifies no key: without
// the key it finds no licence (-2), with it the keys fail verification (-6). It never gives 0.
using System.IO;
using Microsoft.Win32;

namespace RenlaNor
{
    public class RenlaNorLibImport
    {
        private const int NO_LICENSE = -2;
        private const int VERIFICATION_FAILED = -6;

        /// <summary>
        /// The id of this computer that licences are bound to: the first 12 characters of the
        /// machine id, in upper case; empty when the machine has none.
        /// </summary>
        public string GetCCECPUID()
        {
            foreach (string path in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(path))
                {
                    string id = File.ReadAllText(path).Trim();
                    return id.Substring(0, System.Math.Min(12, id.Length)).ToUpperInvariant();
                }
            }
            return "";
        }

        public int ValidateLocalLicense(string ProductName, string ProductVersion, uint BuildNumber, uint PVCode, string InstallPath)
        {
            string key = @"SOFTWARE\WELVIFEN\" + ProductName + @"\" + ProductVersion.Split('.')[0] + ".X";
            using (RegistryKey licenseKey = Registry.LocalMachine.OpenSubKey(key))
            {
                return (licenseKey == null) ? NO_LICENSE : VERIFICATION_FAILED;
            }
        }

        /// <summary>
        /// The same check for a licence bound to a CPU id given by a third party.
        /// </summary>
        public int ValidateLocalLicense_MC(string ProductName, string ProductVersion, uint BuildNumber, uint PVCode, string InstallPath, string CPUID)
        {
            return ValidateLocalLicense(ProductName, ProductVersion, BuildNumber, PVCode, InstallPath);
        }
    }
}
