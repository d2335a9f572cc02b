/*
 * Extracts ZIP archives with SharpZipLib, entry by entry, into either the startup folder (when any
 * extra int argument is passed) or a temp subfolder named after the archive. Each target path is
 * checked by IsInsideFolder, and entries resolving outside the base are skipped. UnZipFolder
 * writes each entry straight to its target. UnZipFolder_New, when the target cannot be created,
 * writes the entry beside the archive and then tries File.Replace to move it over the target,
 * keeping a _bak copy of the old file. Both return false on read or write errors while copying an
 * entry's data and true after a full pass.
 */
using System;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

namespace WelvoZo
{
    public class UnZipApi
    {
        public UnZipApi()
        {
        }

        /// <summary>
        /// Both paths are made absolute and the base is given a trailing separator, so a sibling
        /// folder whose name merely starts with the base name (base out, target out2\f) does not
        /// count as inside. The comparison ignores case, and a path that GetFullPath rejects counts
        /// as outside.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string targetPath)
        {
            try
            {
                string fullBase = Path.GetFullPath(basePath);
                if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fullBase += Path.DirectorySeparatorChar;
                }
                string fullTarget = Path.GetFullPath(targetPath);
                return fullTarget.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        // 指定されたZIPファイルを、一時フォルダまたは起動フォルダを基点に解凍する
        public bool UnZipFolder(string zipFilePath, params int[] nCustCompFlag)
        {
            // The archive is opened outside the try, so a missing or unreadable file throws to the
            // caller rather than returning false.
            string sPath = "";
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                try
                {
                    ZipEntry entry;
                    while ((entry = s.GetNextEntry()) != null)
                    {
                        string baseDir = Path.GetDirectoryName(zipFilePath);
                        string directoryName = Path.GetDirectoryName(entry.Name);
                        string fileName = Path.GetFileName(entry.Name);

                        // Directory entries have an empty file name and are skipped; their folders
                        // are created when a file inside them is extracted.
                        if (fileName != String.Empty)
                        {
                            string strPath = "";
                            // Passing any extra int, whatever its value, extracts relative to the
                            // startup folder. With no extra int, the base is a temp subfolder
                            // named after the archive; for example, pkg.zip goes to <temp>\pkg\.
                            if (nCustCompFlag.Length != 0)
                            {
                                strPath = System.Windows.Forms.Application.StartupPath;
                                strPath += Path.DirectorySeparatorChar;
                            }
                            else
                            {
                                strPath = System.IO.Path.GetTempPath();
                                strPath = Path.Combine(strPath, Path.GetFileNameWithoutExtension(zipFilePath)) + Path.DirectorySeparatorChar;
                            }

                            // strPath already ends in a separator, so plain concatenation gives
                            // the base plus the entry's folder, or the base itself for entries at
                            // the archive root.
                            directoryName = strPath + directoryName;

                            if (directoryName.Length > 0)
                            {
                                sPath = Path.Combine(directoryName, fileName);
                            }
                            else
                            {
                                return false;
                            }

                            // Entries that resolve outside the base, such as names containing ..\
                            // steps, are skipped without failing the extraction.
                            if (!IsInsideFolder(strPath, sPath))
                            {
                                continue;
                            }

                            Directory.CreateDirectory(directoryName);
                            // A failure to create the file, for example when it is locked, falls
                            // into the empty catch closing this block, so that entry is skipped
                            // and extraction goes on.
                            try
                            {
                                using (FileStream streamWriter = File.Create(sPath))
                                {

                                    try
                                    {
                                        // Copies the current entry in 2048-byte chunks;
                                        // ZipInputStream.Read returns 0 at the end of the current
                                        // entry, not at the end of the whole archive.
                                        int size = 2048;
                                        byte[] data = new byte[2048];
                                        while (true)
                                        {
                                            size = s.Read(data, 0, data.Length);
                                            if (size > 0)
                                            {
                                                streamWriter.Write(data, 0, size);
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // A read or write error while copying ends the whole
                                        // extraction with false and leaves a partly written file
                                        // in place.
                                        return false;
                                    }
                                    finally
                                    {
                                        streamWriter.Close();
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                    // Errors from reading entry headers, such as a corrupt archive, also give
                    // false.
                    return false;
                }
                finally
                {
                    s.Close();
                }
            }
            // True even when entries were skipped for lying outside the base or because their file
            // could not be created.
            return true;
        }

        // 指定されたZIPファイルを、一時フォルダまたは起動フォルダを基点に解凍する
        public bool UnZipFolder_New(string zipFilePath, params int[] nCustCompFlag)
        {
            string sPath = "";
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                try
                {
                    ZipEntry entry;
                    while ((entry = s.GetNextEntry()) != null)
                    {
                        // Set when the target file cannot be created; the entry is then written
                        // beside the archive and swapped in afterwards.
                        bool bDllInUsed = false;
                        // Folder holding the archive; used for the fallback copy and for the _bak
                        // backup.
                        string baseDir = Path.GetDirectoryName(zipFilePath);
                        string directoryName = Path.GetDirectoryName(entry.Name);
                        string fileName = Path.GetFileName(entry.Name);

                        if (fileName != String.Empty)
                        {
                            string strPath = "";
                            if (nCustCompFlag.Length != 0)
                            {
                                strPath = System.Windows.Forms.Application.StartupPath;
                                strPath += Path.DirectorySeparatorChar;
                            }
                            else
                            {
                                strPath = System.IO.Path.GetTempPath();
                                strPath = Path.Combine(strPath, Path.GetFileNameWithoutExtension(zipFilePath)) + Path.DirectorySeparatorChar;
                            }

                            directoryName = strPath + directoryName;

                            if (directoryName.Length > 0)
                            {
                                sPath = Path.Combine(directoryName, fileName);
                            }
                            else
                            {
                                return false;
                            }

                            if (!IsInsideFolder(strPath, sPath))
                            {
                                continue;
                            }

                            Directory.CreateDirectory(directoryName);
                            FileStream streamWriter = null;

                            try
                            {
                                streamWriter = File.Create(sPath);
                            }
                            catch
                            {
                                // Any creation failure, not only a file in use, selects the
                                // fallback path.
                                bDllInUsed = true;
                            }
                            finally
                            {
                                if (bDllInUsed)
                                {
                                    // Only the file name is kept, so the fallback copy lands
                                    // directly in the archive's folder whatever subfolder the
                                    // entry had. If this File.Create also fails, the exception
                                    // escapes to the outer catch and the method returns false.
                                    sPath = Path.Combine(baseDir, fileName);
                                    if (streamWriter != null)
                                    {
                                        streamWriter.Close();
                                        streamWriter = null;
                                    }

                                    streamWriter = File.Create(sPath);
                                }

                                try
                                {
                                    int size = 2048;
                                    byte[] data = new byte[2048];
                                    while (true)
                                    {
                                        size = s.Read(data, 0, data.Length);
                                        if (size > 0)
                                        {
                                            streamWriter.Write(data, 0, size);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    // A failure partway through writing an entry fails the whole
                                    // extraction through the outer catch, and the incomplete copy is not swapped into place.
                                    bDllInUsed = false;
                                    throw;
                                }
                                finally
                                {
                                    streamWriter.Close();
                                    if (bDllInUsed)
                                    {
                                        string strExtension = Path.GetExtension(fileName);
                                        string strFileName2 = Path.GetFileNameWithoutExtension(fileName) + "_bak" + strExtension;
                                        string strFullPath = Path.Combine(baseDir, strFileName2);
                                        try
                                        {
                                            // sPath now points at the fallback copy, so the
                                            // original target is rebuilt from directoryName and
                                            // fileName. File.Replace moves the copy over that
                                            // target and saves the old target in the archive
                                            // folder as, for example, core_bak.dll for core.dll.
                                            // If it fails, the error is swallowed and the copy
                                            // stays beside the archive.
                                            File.Replace(sPath, Path.Combine(directoryName, fileName), strFullPath);
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Archive read errors and a failed fallback File.Create also end here with
                    // false.
                    return false;
                }
                finally
                {
                    s.Close();
                }
            }
            return true;
        }
    }
}
