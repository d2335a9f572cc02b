/*
 * xUnit tests that call the UI utility library directly, without starting the program. They cover
 * resolving document list entries to types, typing files through the extension list and building
 * save filters, reading profiles and features, round-tripping settings and the recent-file list,
 * encrypting strings and files, and zip extraction and packing. Several tests set static state the
 * library shares, such as FileDialogs.ExtXmlDocument, the AppProfiles object,
 * CADSettings.m_CADSettings and the GeneralSettings members, and each test puts its own values in
 * before reading. Temporary files and folders get unique names and are removed in finally blocks
 * where the test uses them.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace EnSuite.Tests
{
    public class EnSuiteUIUtilityTests
    {
        /// <summary>
        /// Four filters. STEP can be read and written, offers quick view, and has two versions,
        /// with ID 214 marked as the default. NX and Creo are both read-only and both claim "prt",
        /// with Creo also matching "prt.*". STL can be read and written and carries a SaveFrom
        /// list. The root element name is spelled as the library reads it.
        /// </summary>
        private const string Extensions =
            "<ExtentionFilters>" +
            "<Filter><Name>STEP Files (*.stp, *.step)</Name><DOCTYPE>2</DOCTYPE><DOCSUBTYPE>4</DOCSUBTYPE><MODE>READWRITE</MODE><FILETYPE>STEP</FILETYPE>" +
            "<FORMATTYPE>CAD3D</FORMATTYPE><QUICKVIEW>YES</QUICKVIEW><Extension>stp</Extension><Extension>step</Extension>" +
            "<Version ID=\"203\">AP 203</Version><Version ID=\"214\" Default=\"YES\">AP 214</Version></Filter>" +
            "<Filter><Name>NX Files (*.prt)</Name><DOCTYPE>2</DOCTYPE><DOCSUBTYPE>4</DOCSUBTYPE><MODE>READ</MODE><FILETYPE>UNIGRAPHICS</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>prt</Extension></Filter>" +
            "<Filter><Name>Creo Files (*.prt)</Name><DOCTYPE>2</DOCTYPE><DOCSUBTYPE>4</DOCSUBTYPE><MODE>READ</MODE><FILETYPE>PROE</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>prt</Extension><Extension>prt.*</Extension></Filter>" +
            "<Filter><Name>STL Files (*.stl)</Name><DOCTYPE>4</DOCTYPE><DOCSUBTYPE>3</DOCSUBTYPE><MODE>READWRITE</MODE><FILETYPE>STLT</FILETYPE><FORMATTYPE>CAD3D</FORMATTYPE><Extension>stl</Extension><SaveFrom>2,4</SaveFrom></Filter>" +
            "</ExtentionFilters>";

        // ApplicationBase.CreateDocument takes the first list entry of the document type and creates the type it names.
        [Fact]
        public void DocumentListEntryResolvesToTheTypeItNames()
        {
            var list = new XmlDocument();
            // The first entry gives DocType as an attribute and the second as a child element;
            // cXmlNode is expected to read both forms.
            list.LoadXml("<Documents>" +
                "<Document DocType=\"1\"><AssemblyName>DRARINIX.EnSuiteUIUtility.StartupDocumentBase</AssemblyName><AssemblyPath>DRARINIX.EnSuiteUIUtility.dll</AssemblyPath></Document>" +
                "<Document><DocType>5</DocType><AssemblyName>FormatDocumentBase</AssemblyName><AssemblyPath>DRARINIX.EnSuiteUIUtility.dll</AssemblyPath><HelpUrl>image.htm</HelpUrl></Document>" +
                "</Documents>");
            // Stays null if no entry reads as IMAGE, and the asserts below would then throw
            // NullReferenceException rather than fail.
            cXmlNode image = null;
            foreach (XmlNode node in list.SelectNodes("/Documents/Document"))
                if (new cXmlNode(node).DocType == DOCUMENTTYPE.IMAGE)
                    image = new cXmlNode(node);

            Assert.Equal("DRARINIX.EnSuiteUIUtility.dll", image.AssemblyPath);
            Assert.Equal("image.htm", image.HelpUrl);
            // A short type name resolves as well as the full name on the next line, and an unknown
            // name gives null. SelectSingleNode("//Document") returns the first entry, the
            // StartupDocumentBase one.
            Assert.Equal(typeof(FormatDocumentBase), ApplicationDocument.GetTypeFromDocType(image.AssemblyName, typeof(cXmlNode).Assembly));
            Assert.Equal(typeof(StartupDocumentBase), ApplicationDocument.GetTypeFromDocType(new cXmlNode(list.SelectSingleNode("//Document")).AssemblyName, typeof(cXmlNode).Assembly));
            Assert.Null(ApplicationDocument.GetTypeFromDocType("NoSuchDocument", typeof(cXmlNode).Assembly));
        }

        // Opening, saving and translating go by the type the extension list gives a file.
        [Fact]
        public void ExtensionListGivesTheTypeOfAFileAndItsSaveChoices()
        {
            // The extension list is static and is read by every FileDialogs lookup below, so it
            // must be loaded before the first call.
            FileDialogs.ExtXmlDocument = new XmlDocument();
            FileDialogs.ExtXmlDocument.LoadXml(Extensions);
            var info = new FILEINFO();
            // The extension is upper case here, yet the STEP filter is expected to match, and its
            // DOCSUBTYPE 4 is expected to read as the third-party CAD subtype.
            FileDialogs.GetDoctypeFiletypeAndExtensions("/models/Bracket.STEP", info);
            Assert.Equal(DOCUMENTTYPE.CAD3D, info.eDocType);
            Assert.Equal("STEP", info.eFileType);
            Assert.Equal(FORMATTYPE.CAD3D, info.fType);
            Assert.Equal(CADDOCSUBTYPE.CADDOCSUBTYPE_THIRDPARTYCAD, info.eCadDocSubType);
            Assert.True(FileDialogs.GetQuickViewMode(info.fileExtName));
            // GetDefaultVersion is expected to pick the entry marked Default="YES" ("AP 214"), and
            // GetVersionIdentifier maps that text back to its ID, "214".
            Assert.Equal("214", FileDialogs.GetVersionIdentifier("STEP", FileDialogs.GetDefaultVersion(info.fileExtName)));

            // A .prt of Creo (text header "#UGC:") and one of NX share the extension; the content decides.
            string dir = Path.Combine(Path.GetTempPath(), "euu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // "a.prt.3" only matches through the Creo "prt.*" pattern. Its text starts with
                // the Creo header, while the NX file holds four bytes without that header.
                string creo = Path.Combine(dir, "a.prt.3"), nx = Path.Combine(dir, "b.prt");
                File.WriteAllText(creo, "#UGC:2 PART 1234");
                File.WriteAllBytes(nx, new byte[] { 0xD0, 0xCF, 0x11, 0xE0 });
                // Both calls pass true as the third argument, and the expected types differ only
                // by file content, not by extension.
                FileDialogs.GetDoctypeFiletypeAndExtensions(creo, info, true);
                Assert.Equal("PROE", info.eFileType);
                FileDialogs.GetDoctypeFiletypeAndExtensions(nx, info, true);
                Assert.Equal("UNIGRAPHICS", info.eFileType);
            }
            finally
            {
                Directory.Delete(dir, true);
            }

            // The same info object is reused, so these asserts also show that an unknown extension
            // overwrites the earlier STEP results with UNKNOWN.
            FileDialogs.GetDoctypeFiletypeAndExtensions("notes.txt", info);
            Assert.Equal(DOCUMENTTYPE.UNKNOWN, info.eDocType);
            Assert.Equal(FORMATTYPE.UNKNOWN, info.fType);

            // Of the four filters, only STEP and STL are READWRITE. The expected list has two
            // entries, with the current type STLT first.
            var saveAs = FileDialogs.GetModifiedDlgFilterList(new ArrayList { DOCUMENTTYPE.CAD3D }, CADDOCSUBTYPE.NONE, "STLT", FILEDIALOGOPTION.SAVEAS);
            Assert.Equal("STLT", saveAs[0].Value);
            Assert.Equal(2, saveAs.Count);
            // Tessellated data is written to tessellated types only.
            Assert.Equal(new ArrayList { "STL Files (*.stl)" }, FileDialogs.GetSupportedFilterList(DOCUMENTTYPE.TESSELATION, CADDOCSUBTYPE.TESSELATION, FILEDIALOGOPTION.eFileDialog_ExportOnly));
        }

        // The menus are built from the profile and feature lists of the product assembly.
        [Fact]
        public void ProfilesGiveTheRibbonGroupsAndToolsOfTheActiveDocument()
        {
            // Profiles and features are loaded once into a shared object that GetAppProfileObj
            // then returns. The file names refer to lists the test assembly carries.
            AppProfiles.CreateAppProfileObj(typeof(EnSuiteUIUtilityTests).Assembly, "TestProfiles.xml", "TestFeatures.xml", false);
            AppProfiles profiles = AppProfiles.GetAppProfileObj();
            Assert.Equal(new ArrayList { "Viewer" }, profiles.GetApplicationProfiles());
            Assert.Equal("Home", profiles.GetApplicationToolbars()[0].Value);
            Assert.Equal("Open", profiles.GetFeatureName(Convert.ToInt32(profiles.GetApplicationTools("Standard")[0])));

            // Document toolbars depend on ActiveDocType. In these lists CAD3D has the Analysis
            // toolbar with feature 7, and IMAGE has none.
            profiles.ActiveDocType = DOCUMENTTYPE.CAD3D;
            Assert.Equal("Analysis", profiles.GetDocumentToolbars()[0].Key);
            Assert.Equal(new ArrayList { "7" }, profiles.GetToolbarFeatureIDs("Analysis"));
            Assert.Equal("Measure Distance", profiles.GetFeatureDisplayName("Analysis", 7));
            Assert.Equal("STATE", profiles.GetButtonType(7));
            Assert.True(profiles.IsLicensedFeature(7));
            Assert.Equal("DRARINIX.CCECADFeatures.Measure", profiles.GetAssemblyName(7));
            // Feature 1 has no assembly name; its icon is expected to come from the application's
            // resources instead.
            Assert.Null(profiles.GetAssemblyName(1));
            Assert.Equal(AppProfiles.LOADICON.FROM_APP_RESOURCE, profiles.GetIconLoadLocation(1));
            Assert.Equal(new short[] { DOCUMENTTYPE.CAD3D, DOCUMENTTYPE.TESSELATION }, profiles.GetFeatureDocumentType("7"));
            Assert.Equal(new short[] { -1 }, profiles.GetFeatureDocumentType("1"));
            profiles.ActiveDocType = DOCUMENTTYPE.IMAGE;
            Assert.Empty(profiles.GetDocumentToolbars());
        }

        // Settings modules write their files and read them back; a restore puts the defaults back.
        [Fact]
        public void SettingsAndRecentFilesSurviveARestartAndRestoreToDefaults()
        {
            // The unique name is passed to both settings modules. The finally block removes
            // GeneralSettings.applicationFolderPath with everything under it.
            string appName = "EnSuiteTests-" + Guid.NewGuid().ToString("N");
            var cad = new CADSettings(appName, ApplicationCategory.none, null);
            var general = new GeneralSettings(appName, ApplicationCategory.none, null);
            try
            {
                CADSettings.m_CADSettings.units.defaultUnitIdx = (int)CCEUNITS.INCHES;
                CADSettings.m_CADSettings.BackGroundTopColor = new[] { 10, 20, 30 };
                CADSettings.SaveCADSettingXmlFile();
                // Replacing the static settings with a fresh object means the values asserted next
                // can only have come from the file.
                CADSettings.m_CADSettings = new CADSettings();
                cad.ReadSettings();
                Assert.Equal((int)CCEUNITS.INCHES, CADSettings.m_CADSettings.units.defaultUnitIdx);
                Assert.Equal(new[] { 10, 20, 30 }, CADSettings.m_CADSettings.BackGroundTopColor);
                // RestoreSettings followed by ReadSettings is expected to bring the default unit
                // index, 0, back from the file.
                cad.RestoreSettings();
                cad.ReadSettings();
                Assert.Equal(0, CADSettings.m_CADSettings.units.defaultUnitIdx);

                GeneralSettings.CommonSettings.updateState = GeneralSettings.UpdateState.AutoUpdate;
                GeneralSettings.CommonSettings.SaveSettings();
                GeneralSettings.RecentFileList_new.UpdateFileList("/m/a.stp", UPDATEFILELIST.ADD);
                // After these calls the list is expected to hold b then a: c is added and then
                // deleted, and a is pinned at the next call but one.
                GeneralSettings.RecentFileList_new.UpdateFileList("/m/b.stp", UPDATEFILELIST.ADD, null, true);
                GeneralSettings.RecentFileList_new.UpdateFileList("/m/c.stp", UPDATEFILELIST.ADD);
                GeneralSettings.RecentFileList_new.UpdatePinStatus("/m/a.stp", true);
                GeneralSettings.RecentFileList_new.UpdateFileList("/m/c.stp", UPDATEFILELIST.DELETE);
                // A fresh Common object forces updateState to be read back from the saved file.
                GeneralSettings.CommonSettings = new GeneralSettings.Common();
                general.ReadSettings();

                Assert.Equal(GeneralSettings.UpdateState.AutoUpdate, GeneralSettings.CommonSettings.updateState);
                ArrayList files = GeneralSettings.RecentFileList_new.ObtainRecentDocumentList();
                Assert.Equal(new ArrayList { "/m/b.stp", "/m/a.stp" }, files);
                // The ordered list is expected to put a, the pinned file, ahead of b, reversing
                // the order of the plain list.
                GeneralSettings.RecentFileList_new.GetOrderedListOfRecentFiles(ref files);
                Assert.Equal(new ArrayList { "/m/a.stp", "/m/b.stp" }, files);
                Assert.Equal("S", ((ArrayList)GeneralSettings.RecentFileList_new.fileInfoDictionary["/m/b.stp"])[1]);
            }
            finally
            {
                Directory.Delete(GeneralSettings.applicationFolderPath, true);
            }
        }

        // The remembered password and the work-offline licence file are kept encrypted.
        [Fact]
        public void EncryptedStringsAndFilesComeBackOnlyWithTheirPassPhrase()
        {
            string cipher = null, plain = null;
            // Encrypting and decrypting with the same pass phrase gives the text back, while a
            // different phrase makes DecryptString return an error code.
            Assert.Equal(DRARINIXErrors.DRARINIX_OK, EncryptDecrypt.EncryptString("s3cret", ref cipher, ""));
            Assert.DoesNotContain("s3cret", cipher);
            Assert.Equal(DRARINIXErrors.DRARINIX_OK, EncryptDecrypt.DecryptString(cipher, ref plain, ""));
            Assert.Equal("s3cret", plain);
            Assert.NotEqual(DRARINIXErrors.DRARINIX_OK, EncryptDecrypt.DecryptString(cipher, ref plain, "other"));

            // GetTempFileName creates the source file; the .enc and .dec names are derived from
            // it.
            string source = Path.GetTempFileName(), encrypted = source + ".enc", decrypted = source + ".dec";
            try
            {
                File.WriteAllText(source, "<Borrow Days=\"10\"/>");
                // The file functions report success as 0, while the string functions return
                // DRARINIXErrors values.
                Assert.Equal(0, EncryptDecrypt.EncryptFile(source, encrypted, ""));
                Assert.Equal(0, EncryptDecrypt.DecryptFile(encrypted, decrypted, ""));
                Assert.Equal("<Borrow Days=\"10\"/>", File.ReadAllText(decrypted));
            }
            finally
            {
                // File.Delete doesn't throw for a file that was never written, so cleanup also
                // works after a failed step.
                foreach (string file in new[] { source, encrypted, decrypted })
                    File.Delete(file);
            }
        }

        // A model picked inside a zip is extracted on its own; entries pointing outside the folder are not written.
        [Fact]
        public void ZipEntriesAreExtractedInsideTheirFolderOnly()
        {
            string zipPath = Path.Combine(Path.GetTempPath(), "euu-" + Guid.NewGuid().ToString("N") + ".zip");
            // The extraction folder is expected beside the zip, named after it without the
            // extension.
            string target = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(zipPath));
            using (var zip = new ZipOutputStream(File.Create(zipPath)))
            {
                // "../escape.stl" would land in the temporary folder itself if it were written
                // outside the extraction folder.
                foreach (string name in new[] { "parts/a.stl", "../escape.stl" })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] data = Encoding.ASCII.GetBytes("solid " + name);
                    zip.Write(data, 0, data.Length);
                }
            }
            try
            {
                string selected = "parts/a.stl";
                // The entry name goes in by ref and comes back as the full path of the extracted
                // file.
                Assert.True(new UnZipApi().UnZipSeletedFile(zipPath, ref selected));
                Assert.Equal(Path.Combine(target, "parts", "a.stl"), selected);
                Assert.Equal("solid parts/a.stl", File.ReadAllText(selected));
                // Extracting everything must still succeed, while the "../" entry is expected not
                // to appear at the root of the temporary folder.
                Assert.True(new UnZipApi().UnZipFolder(zipPath));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "escape.stl")));
            }
            finally
            {
                File.Delete(zipPath);
                Directory.Delete(target, true);
            }
        }
    

        // Files sent by mail are packed into one zip in the temporary folder, named after the first file, without
        // overwriting an earlier one.
        [Fact]
        public void SentFilesArePackedIntoAFreshZip()
        {
            string folder = Path.Combine(Path.GetTempPath(), "euu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string first = Path.Combine(folder, "Bracket.stl");
            string second = Path.Combine(folder, "Plate.stl");
            File.WriteAllText(first, "solid bracket");
            File.WriteAllText(second, "solid plate");
            string zip1 = null, zip2 = null;
            try
            {
                // ZipFiles returns an object; the cast expects the path of the zip it wrote.
                zip1 = (string)new ZipApi().ZipFiles(new System.Collections.ArrayList { first, second });
                zip2 = (string)new ZipApi().ZipFiles(new System.Collections.ArrayList { first });
                // GetTempPath ends with a separator and GetDirectoryName does not, so a separator
                // is added before comparing.
                Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(zip1) + Path.DirectorySeparatorChar);
                Assert.StartsWith("Bracket", Path.GetFileName(zip1));
                // Both calls are named after Bracket.stl, so a distinct second name shows the
                // first zip isn't overwritten.
                Assert.NotEqual(zip1, zip2);
                using (var zip = new ZipFile(zip1))
                {
                    // Count is a long in SharpZipLib, hence the cast.
                    Assert.Equal(2, (int)zip.Count);
                    Assert.NotNull(zip.GetEntry("Plate.stl"));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
                if (zip1 != null) File.Delete(zip1);
                if (zip2 != null) File.Delete(zip2);
            }
        }
    }
}
