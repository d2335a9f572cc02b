using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Helpers shared by the application, the documents and the data exchange: resources, the application data
    /// folder, string encodings, the caller check, the ES3D format versions and the file and model lookups.
    /// </summary>
    public static class GeneralUtility
    {
        /// <summary>Window message a second instance sends with a file to open: WM_COPYDATA, whose COPYDATASTRUCT the
        /// system copies into the receiving process (dwData 1: quick view; lpData the name in UTF-16, cbData bytes).</summary>
        public const int WM_CMDLINE_FILE_NAME = 0x004A;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public const int WM_QUERYENDSESSION = 0x0011;

        /// <summary>Version of the ES3D files this build writes; older files are migrated on open.</summary>
        public static int m_MajorFormatVersion = 5;

        public static int m_MinorFormatVersion = 0;

        /// <summary>First ES3D major version that keeps the location on the node itself.</summary>
        public static int m_MajorEsImageFormatVersion = 5;

        public static string m_ModelerVersionName = "Parasolid";

        public static int m_ModelerVersion = 26;

        /// <summary>Folder under the user's application data (CompanyDetails/ApplicationDataFolder).</summary>
        public static string APPDATAFOLDER = "DRARINIX";

        /// <summary>Output file of a command line translation (/t); the translation log goes with it.</summary>
        public static string cmdLnTransOpFileName = null;

        public static string LabsUSerEmail = string.Empty;

        public static string LabsUserFName = string.Empty;

        public static string LabsUserLName = string.Empty;

        private static int m_NumofFilesLeft = -1;

        /// <summary>
        /// The full name of the embedded resource that ends with the given file name, or null.
        /// </summary>
        public static string GetManifestResourceName(Assembly assembly, string resourceName)
        {
            foreach (string name in assembly.GetManifestResourceNames())
            {
                if (name.Equals(resourceName, StringComparison.OrdinalIgnoreCase) ||
                    name.EndsWith("." + resourceName, StringComparison.OrdinalIgnoreCase))
                    return name;
            }
            return null;
        }

        /// <summary>
        /// Loads an embedded XML resource, named in full or by its file name; null when the assembly has none.
        /// </summary>
        public static XmlDocument GetXMLDocument(Assembly assembly, string resourceName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceName))
                return null;
            string fullName = GetManifestResourceName(assembly, resourceName);
            if (fullName == null)
                return null;
            using (Stream stream = assembly.GetManifestResourceStream(fullName))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(stream);
                return document;
            }
        }

        /// <summary>
        /// Appends an element with the given text to parent and returns it.
        /// </summary>
        public static XmlNode CreateNode(XmlDocument document, XmlNode parent, string name, string value)
        {
            XmlNode node = document.CreateElement(name);
            if (value != null)
                node.InnerText = value;
            parent.AppendChild(node);
            return node;
        }

        /// <summary>
        /// The string of a zero-terminated UTF-8 buffer from native code ("" for null).
        /// </summary>
        public static unsafe string GetStringFromUTF8EncodedBytes(sbyte* bytes)
        {
            if (bytes == null)
                return string.Empty;
            int length = 0;
            while (bytes[length] != 0)
                length++;
            return new string(bytes, 0, length, Encoding.UTF8);
        }

        /// <summary>
        /// The UTF-8 bytes of a string, one char per byte, for native calls that take narrow strings.
        /// </summary>
        public static char[] GetUTF8EncodedBytes(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            char[] chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                chars[i] = (char)bytes[i];
            return chars;
        }

        public static string ConvertDRARINIXUnitToString(CCEUNITS unit)
        {
            return unit.StringValueOf();
        }

        /// <summary>
        /// The unit written as its text ("mm", "inch", ...); millimetre when the text names no unit.
        /// </summary>
        public static CCEUNITS ConvertStringToDRARINIXUnits(string unit)
        {
            foreach (CCEUNITS value in Enum.GetValues(typeof(CCEUNITS)))
            {
                if (string.Equals(value.StringValueOf(), unit, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(value.ToString(), unit, StringComparison.OrdinalIgnoreCase))
                    return value;
            }
            return CCEUNITS.ES_FILE_UNIT_MILLIMETER;
        }

        /// <summary>
        /// A file of the application in the user's application data: APPDATA/APPDATAFOLDER/appName/fileName.
        /// The folder is created.
        /// </summary>
        public static string GetApplicationDataPath(string appName, string fileName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APPDATAFOLDER);
            if (!string.IsNullOrEmpty(appName))
                folder = Path.Combine(folder, appName);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// The folder a file's companion data is unpacked to: a folder beside it, named after it.
        /// </summary>
        public static string GetStartUpPath(string fileName)
        {
            string directory = Path.GetDirectoryName(fileName);
            return Path.Combine(directory ?? string.Empty, Path.GetFileNameWithoutExtension(fileName));
        }

        /// <summary>
        /// The product's own assemblies only call each other: a calling assembly whose public key token differs
        /// from the called assembly's ends the process.
        /// </summary>
        public static void DRARINIXSecurityCheck(Assembly calledAssembly, Assembly callingAssembly)
        {
            byte[] calledToken = calledAssembly.GetName().GetPublicKeyToken() ?? new byte[0];
            byte[] callingToken = callingAssembly.GetName().GetPublicKeyToken() ?? new byte[0];
            bool same = calledToken.Length == callingToken.Length;
            for (int i = 0; same && i < calledToken.Length; i++)
                same = calledToken[i] == callingToken[i];
            if (!same)
                Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// The general settings file (EsSettings.xml) of the running application, created when missing.
        /// </summary>
        public static XmlDocument GetEsSettingsXmlDocument()
        {
            string path = GetApplicationDataPath(SettingsModule.ApplicationName, "EsSettings.xml");
            XmlDocument document = new XmlDocument();
            if (File.Exists(path))
            {
                document.Load(path);
            }
            else
            {
                document.AppendChild(document.CreateElement("EsSettings"));
                document.Save(path);
            }
            return document;
        }

        /// <summary>Translators that read a CAD format into the kernel (Conversion/Source[@Type]/DLL).</summary>
        public static XmlDocument GetEsViewerXmlDocumnet()
        {
            return GetXMLDocument(typeof(GeneralUtility).Assembly, "EsViewer.xml");
        }

        /// <summary>Translators that write a format (Conversion/Destination[@Type]/DLL).</summary>
        public static XmlDocument GetEsWriterXmlDocument()
        {
            return GetXMLDocument(typeof(GeneralUtility).Assembly, "EsWriter.xml");
        }

        /// <summary>Direct conversions (Conversion/Source[@Type]/Destination[@Type]/STEP/DLL).</summary>
        public static XmlDocument GetEsConvertXmlDocument()
        {
            return GetXMLDocument(typeof(GeneralUtility).Assembly, "EsConvert.xml");
        }

        /// <summary>
        /// Whether a file type has a preview image of its own (the types the viewer translators read).
        /// </summary>
        public static bool FilePreviewSupportedFormats(string fileType)
        {
            if (string.IsNullOrEmpty(fileType))
                return false;
            XmlDocument viewer = GetEsViewerXmlDocumnet();
            foreach (XmlNode source in viewer.SelectNodes("Conversion/Source"))
            {
                if (string.Equals(source.Attributes[0].Value, fileType, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        public static Image GetImgfromFilePath(string filePath, bool bDeleteFile)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return null;
            Image image;
            // The image is copied so the file is not kept open (and can be deleted).
            using (Image fileImage = Image.FromFile(filePath))
                image = new Bitmap(fileImage);
            if (bDeleteFile)
            {
                try { File.Delete(filePath); }
                catch (IOException) { }
            }
            return image;
        }

        /// <summary>
        /// The image fitted into a 100 x 100 thumbnail, keeping its proportions.
        /// </summary>
        public static Image GetScaledImage(Image image)
        {
            if (image == null)
                return null;
            const int size = 100;
            double scale = Math.Min((double)size / image.Width, (double)size / image.Height);
            if (scale > 1)
                scale = 1;
            int width = Math.Max(1, (int)(image.Width * scale));
            int height = Math.Max(1, (int)(image.Height * scale));
            return new Bitmap(image, width, height);
        }

        /// <summary>
        /// Finds among the documents the one that shows the given model of the file.
        /// </summary>
        public static bool IsModelOpened(string fileName, int modelNumber, ArrayList documents, ref IDocument document)
        {
            foreach (object item in documents)
            {
                IFormatDocument formatDocument = item as IFormatDocument;
                ICADDocument cadDocument = item as ICADDocument;
                if (formatDocument == null || cadDocument == null)
                    continue;
                if (string.Equals(formatDocument.SourceFileName, fileName, StringComparison.OrdinalIgnoreCase) &&
                    (modelNumber < 0 || cadDocument.ModelNumber == modelNumber))
                {
                    document = item as IDocument;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens a file in the application and returns its document (null when it could not be opened).
        /// </summary>
        public static IDocument ViewFile(IAppInterface application, string fileName, bool bIsQuickView)
        {
            application.ViewFile(new string[] { fileName }, bIsQuickView, new ArrayList());
            ArrayList opened = new ArrayList();
            if (!application.IsDocumentOpened(fileName, opened) || opened.Count == 0)
                return null;
            return opened[opened.Count - 1] as IDocument;
        }

        /// <summary>
        /// Asks for the two models to compare, offering the open CAD documents and any file; false on cancel.
        /// </summary>
        public static bool PrepareCompareFiles(ArrayList openedDocuments, string featureAssemblyName, string featureAssemblyDll,
            ref string sourceFileName, ref int sourceModelNumber, ref string targetFileName, ref int targetModelNumber)
        {
            using (CompareFilesDialog dialog = new CompareFilesDialog(openedDocuments))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                dialog.GetSelection(0, out sourceFileName, out sourceModelNumber);
                dialog.GetSelection(1, out targetFileName, out targetModelNumber);
            }
            return !string.IsNullOrEmpty(sourceFileName) && !string.IsNullOrEmpty(targetFileName);
        }

        /// <summary>
        /// A plain check of an e-mail address: name@domain.tld.
        /// </summary>
        public static bool ValidateEmailIDBasic(string emailID)
        {
            return !string.IsNullOrEmpty(emailID) && Regex.IsMatch(emailID.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// The full check of an e-mail address: letters, digits and ._%+- before the @, a dotted domain.
        /// </summary>
        public static bool ValidateEmailID(string emailID)
        {
            return !string.IsNullOrEmpty(emailID) &&
                Regex.IsMatch(emailID.Trim(), @"^[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}$");
        }

        /// <summary>
        /// Whether a component (a product of the suite) is installed on this computer: an installed program
        /// registers its display name under the Uninstall key.
        /// </summary>
        public static bool CheckComponentInstallStatus(string componentName)
        {
            if (string.IsNullOrEmpty(componentName))
                return false;
            const string uninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            foreach (RegistryKey root in new RegistryKey[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                using (RegistryKey key = root.OpenSubKey(uninstallKey))
                {
                    if (key == null)
                        continue;
                    foreach (string name in key.GetSubKeyNames())
                    {
                        using (RegistryKey product = key.OpenSubKey(name))
                        {
                            string displayName = product == null ? null : product.GetValue("DisplayName") as string;
                            if (string.Equals(displayName, componentName, StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        public static string GetComponentsMissingMessage(string componentName)
        {
            return "The component \"" + componentName + "\" is not installed on this computer. " +
                "Click Configure -> Add/Remove Components to install it.";
        }

        /// <summary>
        /// The main window of another running instance of this program, or zero.
        /// </summary>
        public static IntPtr GetRunningAppWndHandle()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id && process.MainWindowHandle != IntPtr.Zero)
                    return process.MainWindowHandle;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// The scaling of the primary screen in percent (100 at 96 dots per inch).
        /// </summary>
        public static double GetCurrentDPIofScreen()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
                return Math.Round(graphics.DpiX * 100.0 / 96.0);
        }

        /// <summary>
        /// Lets every user of the computer write a shared data folder.
        /// </summary>
        public static void GrantAccess(string folder)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(folder);
                DirectorySecurity security = directory.GetAccessControl();
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                    PropagationFlags.None, AccessControlType.Allow));
                directory.SetAccessControl(security);
            }
            catch (Exception)
            {
                // Not every file system keeps access lists; the folder stays as it is.
            }
        }

        /// <summary>The number of files a licence-less product may still open (-1 when unknown).</summary>
        public static void SetNumofFilesLeft(int count)
        {
            m_NumofFilesLeft = count;
        }

        public static int GetNumofFilesLeft()
        {
            return m_NumofFilesLeft;
        }
    }
}
