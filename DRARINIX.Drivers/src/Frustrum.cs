/*
 * Implements the callbacks Parasolid drives through pointer arguments for file I/O, memory and
 * graphics output, and most of them report their outcome through an ifail out-parameter instead of
 * throwing. Each opened file becomes a FrustrumFileStream entry in fileStreams. Its index goes
 * back as strid, and the read, write and close calls later look the stream up by that index;
 * closing nulls the slot, and once no slot is open the list is cleared, so ids start again at
 * zero. GOOpenSegment, GOSegment and GOCloseSegment share static and instance state: the body type
 * recorded at body open, the isPlanar normal flag, and the display list a face opens and closes.
 * In core-profile mode, edges become VertexData entries in the static vertices list, and each
 * strip ends with a reset vertex.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using PLMComponents.Parasolid.PK_;
using PLMComponents.Parasolid.PK_.Unsafe;

using DRARINIX.OpenGL;
using OpenTK;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using DRARINIX.CoreProfileDisplayUtility;
namespace DRARINIX.Drivers
{
	/// <summary>
	/// Implements the Frustrum facilities to Parasolid.
	/// </summary>
    //!	\ingroup	XT_IO

    public partial class Frustrum
    {
        /// <summary>
        /// Bundles an open stream with its format flags. It is a struct stored in an ArrayList, so
        /// it is boxed there, and reading it back with a cast yields a copy. Changing a flag on
        /// that copy does not reach the stored entry. The fs reference is shared, though, so
        /// flushing or closing through the copy acts on the real stream.
        /// </summary>
        protected struct FrustrumFileStream
        {
            /// <summary>
            /// True when the file was opened with the binary format constant.
            /// </summary>
            public bool isBinary;
            public bool isRead;
            /// <summary>
            /// The underlying file stream; CloseFile flushes and closes it.
            /// </summary>
            public System.IO.FileStream fs;

            /// <summary>
            /// Stores the three values as given; the open paths pass the stream they have just
            /// created.
            /// </summary>
            public FrustrumFileStream(System.IO.FileStream fStream, bool isBin, bool isRd)
            {
                fs = fStream;
                isBinary = isBin;
                isRead = isRd;
            }
        }

        // Frustrum return codes
        private const int FR_no_errors = 0;
        /// <summary>
        /// Written to ifail when the path is rejected by FileStream with an argument or
        /// directory/path-length error.
        /// </summary>
        private const int FR_bad_name = 1;
        /// <summary>
        /// Returned by the read path when the name, after extension handling, does not exist on
        /// disk.
        /// </summary>
        private const int FR_not_found = 2;
        private const int FR_already_exists = 3;
        /// <summary>
        /// Returned by ReadFromFrustrumFile once the stream position has reached its length, so the
        /// caller can stop reading.
        /// </summary>
        private const int FR_end_of_file = 4;
        /// <summary>
        /// Used for any read-open failure other than a missing file or a bad name, including
        /// exceptions the open does not map.
        /// </summary>
        private const int FR_open_fail = 10;
        /// <summary>
        /// The write-open, write and unmapped write-path failures all collapse to this one code.
        /// </summary>
        private const int FR_write_fail = 12;
        private const int FR_read_fail = 13;
        private const int FR_close_fail = 14;
        private const int FR_memory_full = 15;
        private const int FR_unspecified = 99;
        /// <summary>
        /// This is not a return code: CloseFrustrumFile compares it with the caller's action to
        /// decide whether to delete the file after closing. It has the same value as FR_not_found,
        /// but the two are never compared with each other.
        /// </summary>
        private const int FR_close_delete = 2;
        /// <summary>
        /// Written to ifail by the immediate-mode segment handler for polyline or tristrip data
        /// whose subclass it does not draw.
        /// </summary>
        private const int GO_complaint = -1011;

		//current body type
		private int m_currentBodyType;
        /// <summary>
        /// Holds the open streams, indexed by strid. Slots are set to null when closed rather than
        /// removed, so the indices of the other open files do not shift.
        /// </summary>
        private ArrayList fileStreams = new ArrayList();

        /// <summary>
        /// All state lives in field initialisers and static fields, so construction does nothing.
        /// </summary>
        public Frustrum()
        {
        }

		#region delegate for the use of the DRARINIX.OpenGL.gl.NewList. It saves the PS tag and 
		// XT id of the face element in a dictionary of Gl_handle_list in XTFace.cs class
		public static event DelegateGLPSTag m_GlPsTag;
		/// <summary>
		/// Raised once per edge line drawn in immediate mode, carrying the display-list tag and the
		/// edge's Parasolid tag. When it has subscribers, each edge is compiled into its own
		/// display list.
		/// </summary>
		public static event DelegateGLPSTag m_GlPSEdgeTag;
		#endregion

		// To keep track of edge highlight color
		private static float[] edgecolor = new float[3];

		/// <summary>
		/// Selects which curves are drawn. It is compared against Edge_Type_To_Show values in
		/// GOSegmentImmediateMode, CreateLine and CreateLineCoreProfile.
		/// </summary>
		internal static int tess_type = 0;
		/// <summary>
		/// Denominator for the progress message shown as faces are opened; it is not changed here.
		/// </summary>
		internal static int total_faces = 0;
		/// <summary>
		/// Incremented on every face segment opened. It is not reset here, so it keeps counting
		/// across successive renders unless reset elsewhere.
		/// </summary>
		internal static int current_face = 0;


        #region Frustrum

        /// <summary>
        /// Needs no set-up, because file and graphics state are created lazily by the open calls.
        /// </summary>
        public unsafe void StartFrustrum(int* ifail)
        {
            *ifail = FR_no_errors;
        }

        /// <summary>
        /// Closes every still-open file and keeps the files on disk. A close failure surfaces as
        /// FR_unspecified rather than FR_close_fail.
        /// </summary>
        public unsafe void StopFrustrum(int* ifail)
        {
            try
            {
                CloseAllOpenFiles(false);
                *ifail = 0;
            }
            catch
            {
                *ifail = FR_unspecified;
            }
        }

        /// <summary>
        /// Same as StopFrustrum except that every file still open is also deleted after being
        /// closed.
        /// </summary>
        public unsafe void AbortFrustrum(int* ifail)
        {
            try
            {
                CloseAllOpenFiles(true);
                *ifail = 0;
            }
            catch
            {
                *ifail = FR_unspecified;
            }
        }

        /// <summary>
        /// Allocates unmanaged memory from the process heap via Marshal.AllocHGlobal and hands the
        /// raw pointer back through memory. The block must later be released through ReturnMemory,
        /// because the garbage collector does not track it.
        /// </summary>
        public unsafe void GetMemory(int* nBytes, byte** memory, int* ifail)
        {
            IntPtr dummy = new IntPtr();
  
            dummy = Marshal.AllocHGlobal(*nBytes);
            *memory = (byte*)dummy.ToPointer();

            // A non-zero pointer reports success; FR_memory_full is the code reserved for a zero
            // one.
            if (*memory != (byte*)0)
            {
                *ifail = FR_no_errors;
            }
            else
            {
                *ifail = FR_memory_full;
            }
        }

        /// <summary>
        /// Frees a block from GetMemory with FreeHGlobal. nBytes is not needed, because the
        /// allocator tracks each block's size itself.
        /// </summary>
        public unsafe void ReturnMemory(int* nBytes, byte** memory, int* ifail)
        {
            Marshal.FreeHGlobal(new IntPtr(*memory)); 
            *ifail = FR_no_errors;
        }

        #endregion

        #region PK Interface Memory Handling

        /// <summary>
        /// Unmanaged allocation for Parasolid interface buffers. There is no ifail here; the raw
        /// pointer is the only result, and it must be released with ReturnPKInterfaceMemory.
        /// </summary>
        public unsafe void* GetPKInterfaceMemory(uint nBytes)
        {
            IntPtr dummy = new IntPtr();
            dummy = Marshal.AllocHGlobal((int)nBytes);
            return dummy.ToPointer();
        }

        /// <summary>
        /// The size is cast to int before allocating, so this overload accepts the same range of
        /// sizes as the uint one.
        /// </summary>
        public unsafe void* GetPKInterfaceMemory(ulong nBytes)
        {
            IntPtr dummy = new IntPtr();
            dummy = Marshal.AllocHGlobal((int)nBytes);
            return dummy.ToPointer();
        }

        /// <summary>
        /// Releases memory from either GetPKInterfaceMemory overload.
        /// </summary>
        public unsafe void ReturnPKInterfaceMemory(void* memory)
        {
            IntPtr ptr = new IntPtr(memory);
            Marshal.FreeHGlobal(ptr);
        }

        #endregion

        #region File open functions

        /// <summary>
        /// Byte-name entry point for read opens. It converts the name into a UCHAR_t array and
        /// delegates to OpenUnicodeReadFrustrumFile, which does the real work and picks the ifail
        /// code. Any exception during the conversion itself becomes FR_open_fail.
        /// </summary>
        public unsafe void OpenReadFrustrumFile(
            int* guise,
            int* format,
            byte* name,
            int* namlen,
            int* skiphd,
            int* strid,
            int* ifail)
        {
            try
            {
                // The incoming name is a zero-terminated byte string; namlen is not used, because
                // the decoder finds the end itself.
                String filename = GeneralUtility.GetStringFromUTF8EncodedBytes((sbyte*)name);
                Int32 namelen = filename.Length;
                // One extra slot is allocated and never written. Left at its default value, it
                // acts as the zero terminator that the Unicode overload scans for.
                UCHAR_t[] unicode = new UCHAR_t[namelen + 1];

                // Convert string to UCHAR_t string
                int cnt;
                for (cnt = 0; cnt < namelen; cnt++)
                {
                    unicode[cnt] = new UCHAR_t((ushort)(filename[cnt]));
                }
                filename = null;

                bool bDummy = false;
                // Parasolid passes its logical as an int; only an exact match with PK_LOGICAL_true
                // turns header skipping on.
                if (*skiphd == (int)Software.PK_LOGICAL_true)
                {
                    bDummy = true;
                }

                // Pins the managed array so the pointer stays valid for the whole call; without
                // fixed, the garbage collector could move it.
                fixed (UCHAR_t* unicharptr = unicode)
                {
                    *ifail = OpenUnicodeReadFrustrumFile(
                         *guise,
                         *format,
                         unicharptr,
                         (LOGICAL_t)bDummy,
                         strid);
                }
            }
            catch
            {
                *ifail = FR_open_fail;
            }
        }

        /// <summary>
        /// Resolves the file name and opens it for shared reading, optionally consuming the text
        /// header. It then registers the stream and returns its index through strid. Failures are
        /// raised internally as typed exceptions and mapped to a return code in one catch at the
        /// end.
        /// </summary>
        public unsafe int OpenUnicodeReadFrustrumFile(
            int guise, int format,
            UCHAR_t* name,
            LOGICAL_t skiphd,
            int* strid)
        {
            int errorCode = FR_no_errors;

            try
            {
                String filename = "";

                // Construct filename
                int cnt;
                // Rebuilds a managed string by copying characters until the first element whose
                // value is zero.
                for (cnt = 0; name[cnt].Value != (byte)0;)
                {
                    filename += (char)name[cnt++].Value;
                }

                if (guise == Software.PK_SESSION_frustrum_schema_c)
                {
                    // Working directory is different when getting
                    // the schema so need to append the startup path
                    filename = Application.StartupPath + "\\Schema\\" + filename;
                }

                // To take care of special cases. a) when user pass in filename which is 
                // shorten but has extension e.g .SCH instead of .SCHEMA. So then we 
                // append .SCH and we fail to open the file. So we need to check for
                // this special case 1st.
                if (!HasExtension(filename, guise, format))
                {
                    // No extension -> add an extension based on the file type
                    String shortname = filename + ConstructExtension(guise, format, false);
                    // Builds both candidate names. For a text transmit file called "part", the
                    // long form is "part.xmt_txt" and the short form is "part.x_t". The long name
                    // is preferred, and the short one is used only when the long one is absent and
                    // the short one exists.
                    filename += ConstructExtension(guise, format, true);
                    // Files saved with the short extension are found as well.
                    if (!System.IO.File.Exists(filename) && System.IO.File.Exists(shortname)) filename = shortname;
                }

                // Check if the file exists
                if (!System.IO.File.Exists(filename))
                {
                    // Caught below and turned into FR_not_found.
                    throw new FileDoesNotExistException();
                }
                else
                {
                    // Try opening the file - catch some Exceptions
                    System.IO.FileStream fileStream;
                    try
                    {
                        // FileShare.Read lets other readers open the same file at the same time
                        // while this stream is open.
                        fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    }
                    catch (ArgumentNullException)
                    {
                        throw new FileBadNameException();
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        throw new FileBadNameException();
                    }
                    catch (System.IO.PathTooLongException)
                    {
                        throw new FileBadNameException();
                    }
                    catch (ArgumentException)
                    {
                        // ArgumentNullException derives from ArgumentException, so it has to be
                        // caught in an earlier clause; the compiler rejects the reverse order.
                        throw new FileBadNameException();
                    }
                    catch
                    {
                        // Any other failure, such as access denied or a sharing conflict, is
                        // reported as an open failure rather than a bad name.
                        throw new FileOpenFailException();
                    }

                    // Header skipping reads byte by byte until the stream sits just after the
                    // header, so that Parasolid reads only the body.
                    if ((bool)skiphd)
                    {
                        // Delete header from the file passed in
                        String skipbf = "";
                        // These are the first and last lines that CreateXTHeader writes, so files
                        // produced by the write path are recognised here.
                        String header1 = "**ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz**************************";
                        String footer1 = "**END_OF_HEADER*****************************************************************";
                        char ch;

                        // Reads lines until one has non-whitespace content, so blank lines before
                        // the header are passed over.
                        while (skipbf.Trim() == "")
                        {
                            skipbf = "";
                            while ((ch = (char)fileStream.ReadByte()) != '\n' && ch != '\uffff')
                            {
                                skipbf += ch.ToString();
                            }
                            // Drops carriage returns so that files with CRLF line endings compare
                            // the same as files with LF endings.
                            skipbf = skipbf.Replace("\r", "");
                            if (ch == '\uffff') break;
                        }

                        // The marker is searched for anywhere in the first non-blank line. If that
                        // line is not a header, the file has no header to skip.
                        if (skipbf.IndexOf(header1, 0) != -1)
                        {
                            // Consumes lines up to and including the footer line. The loop also
                            // stops at end of file if no footer is present.
                            while (skipbf.IndexOf(footer1, 0) == -1)
                            {
                                skipbf = "";
                                while ((ch = (char)fileStream.ReadByte()) != '\n' && ch != '\uffff')
                                {
                                    skipbf += ch.ToString();
                                }
                                skipbf = skipbf.Replace("\r", "");
                                if (ch == '\uffff') break;
                            }
                        }
                        else
                        {
                            // No header was found, so the position goes back to 0 and the lines
                            // read while probing are not lost.
                            fileStream.Position = 0;
                        }
                    }

                    // Create the FrustrumFileStream object
                    bool isBin = false;
                    // Any format other than the binary constant is treated as non-binary.
                    if (format == (int)Software.PK_SESSION_frustrum_format_binary_c)
                    {
                        isBin = true;
                    }
                    FrustrumFileStream ffs = new FrustrumFileStream(fileStream, isBin, false);

                    // Add FrustrumFileStream object to the ArrayList
                    // Strid is the position where the FrustrumFileStream object was added
                    *strid = fileStreams.Add(ffs);
                }
            }
            catch (Exception e)
            {
                // Exceptions are told apart by their type name, so renaming one of the
                // File*Exception classes silently changes the code returned.
                if (e.GetType().Name == "FileDoesNotExistException")
                {
                    errorCode = FR_not_found;
                }
                else if (e.GetType().Name == "FileBadNameException")
                {
                    errorCode = FR_bad_name;
                }
                else if (e.GetType().Name == "FileOpenFailException")
                {
                    errorCode = FR_open_fail;
                }
                else
                {
                    // Exceptions outside the three known names, including those from the header
                    // scan, also become FR_open_fail.
                    errorCode = FR_open_fail;
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Byte-name entry point for write opens, built like the read one. The header bytes in
        /// pd2hdr pass through unchanged, and conversion failures become FR_write_fail.
        /// </summary>
        public unsafe void OpenWriteFrustrumFile(
            int* guise,
            int* format,
            byte* name,
            int* namlen,
            byte* pd2hdr,
            int* pd2len,
            int* strid,
            int* ifail)
        {
            try
            {
                // Decodes the zero-terminated name bytes; namlen and pd2len are not used.
                String filename = DRARINIX.EnSuiteUIUtility.GeneralUtility.GetStringFromUTF8EncodedBytes((sbyte*)name);
                UCHAR_t[] unicode = new UCHAR_t[filename.Length + 1];

                // Convert string to UCHAR_t string
                for (int cnt = 0; cnt < filename.Length; cnt++)
                {
                    unicode[cnt] = new UCHAR_t((ushort)(filename[cnt]));
                }

                // Pinning keeps the pointer valid while the Unicode overload scans the name up to
                // the default-valued trailing slot.
                fixed (UCHAR_t* unicharptr = unicode)
                {
                    *ifail = OpenUnicodeWriteFrustrumFile(
                        *guise,
                        *format,
                        unicharptr,
                        pd2hdr,
                        strid);
                }
            }
            catch
            {
                *ifail = FR_write_fail;
            }
        }

        /// <summary>
        /// Creates or overwrites the target file and writes the header. It then registers the
        /// stream and returns its index through strid. Unlike the read path, only the short
        /// extension is ever added, so "part" with guise transmit and format text is written as
        /// "part.x_t".
        /// </summary>
        public unsafe int OpenUnicodeWriteFrustrumFile(
            int guise,
            int format,
            UCHAR_t* name,
            byte* pd2hdr,
            int* strid)
        {
            int errorCode = FR_no_errors;

            try
            {

                String filename = "";

                // Construct filename
                int cnt;
                for (cnt = 0; name[cnt].Value != (byte)0;)
                {
                    filename += (char)name[cnt++].Value;
                }

                String part2text = "";
                // pd2hdr is a zero-terminated byte string, and each byte becomes one char. Its
                // content is placed verbatim in the PART2 section of the header.
                for (cnt = 0; pd2hdr[cnt] != 0;)
                {
                    part2text += (char)pd2hdr[cnt++];
                }

                // Schema files go in the Schema folder under the application start-up path, the
                // same place the read path looks.
                if (guise == Software.PK_SESSION_frustrum_schema_c)
                {
                    // Working directory is different when getting the
                    // schema so need to append the startup path
                    filename = Application.StartupPath + "\\Schema\\" + filename;
                }

                // Check if the name has no extension 
                if (!HasExtension(filename, guise, format))
                {
                    // filename has no extension -> add an extension based on
                    // the file type
                    filename += ConstructExtension(guise, format, false);
                }

                // Try creating the file - catch some Exceptions
                System.IO.FileStream fileStream;
                try
                {
                    // FileMode.Create truncates an existing file rather than failing, so an
                    // existing file is overwritten.
                    fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                }
                catch (ArgumentNullException)
                {
                    throw new FileBadNameException();
                }
                catch (System.IO.DirectoryNotFoundException)
                {
                    throw new FileBadNameException();
                }
                catch (System.IO.PathTooLongException)
                {
                    throw new FileBadNameException();
                }
                catch (ArgumentException)
                {
                    throw new FileBadNameException();
                }
                catch
                {
                    // Non-argument failures such as access denied map to FR_write_fail through the
                    // catch below.
                    throw new FileWriteFailException();
                }

                String header = "";
                // Debug reports get an XML declaration as their header; every other guise gets the
                // XT text header.
                if (guise == Software.PK_SESSION_frustrum_debug_report_c)
                {
                    header = CreateXMLHeader();
                }
                else
                {
                    header = CreateXTHeader(filename, format, guise, part2text);
                }

                // The writer is flushed but not disposed. Disposing a StreamWriter closes the
                // stream beneath it, which would leave the stored fileStream unusable. With its
                // default UTF-8 encoding and no byte-order mark, an ASCII header is written byte
                // for byte.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fileStream);
                sw.Write(header);
                sw.Flush();

                // Create the FrustrumFileStream object
                bool isBin = false;
                if (format == (int)Software.PK_SESSION_frustrum_format_binary_c)
                {
                    isBin = true;
                }
                // Parasolid's later writes through WriteToFrustrumFile append after the header,
                // because the stream position is left at its end.
                FrustrumFileStream ffs = new FrustrumFileStream(fileStream, isBin, false);

                // Add FrustrumFileStream object to the array list
                // strid is the position where the FrustrumFileStream object was added
                *strid = fileStreams.Add(ffs);
            }
            catch (Exception e)
            {
                // Maps internal exceptions by type name, the same way the read path does; anything
                // unrecognised becomes FR_write_fail.
                if (e.GetType().Name == "FileAlreadyExistsException")
                {
                    errorCode = FR_already_exists;
                }
                else if (e.GetType().Name == "FileBadNameException")
                {
                    errorCode = FR_bad_name;
                }
                else if (e.GetType().Name == "FileWriteFailException")
                {
                    errorCode = FR_write_fail;
                }
                else
                {
                    errorCode = FR_write_fail;
                }
            }
            return errorCode;
        }
        #endregion

        #region IO functions

        /// <summary>
        /// Copies up to nmax bytes from the stream into Parasolid's buffer and reports the count in
        /// nactual. A call made when nothing is left returns FR_end_of_file and reads nothing.
        /// </summary>
        public unsafe void ReadFromFrustrumFile(
            int* guise,
            int* strid,
            int* nmax,
            byte* buffer,
            int* nactual,
            int* ifail)
        {
            try
            {
                // A strid that was never handed out throws ArgumentOutOfRangeException, which the
                // catch turns into FR_read_fail; a closed slot is null and takes the else branch.
                if (fileStreams[*strid] != null)
                {
                    FrustrumFileStream ffs = (FrustrumFileStream)(fileStreams[*strid]);
                    int bufferlen = 0;
                    // End of file is signalled only on the call after the last bytes have been
                    // delivered, never together with data.
                    if (((ulong)ffs.fs.Length) == ((ulong)ffs.fs.Position))
                    {
                        throw new FileEndOfFileException();
                    }

                    //if length of the remaining unread chars in the file < buffer size
                    //the buffer size is set to the the the length of the remaining unread chars
                    if (((ffs.fs.Length - ffs.fs.Position)) < ((*nmax)))
                    {
                        // For a 1000-byte file at position 900 with nmax 256, the remaining 100
                        // bytes are less than 256, so bufferlen is 100. The next call then hits
                        // end of file.
                        bufferlen = ((int)(ffs.fs.Length) - (int)(ffs.fs.Position));
                    }
                    else
                    {
                        bufferlen = *nmax;
                    }

                    //read from the file to the buffer
                    byte[] buf = new byte[bufferlen];
                    *nactual = ffs.fs.Read(buf, (int)0, bufferlen);

                    // Marshal.Copy writes nactual bytes into unmanaged memory, so the caller's
                    // buffer must hold at least nmax bytes.
                    IntPtr bufptr = new IntPtr(buffer);
                    Marshal.Copy(buf, 0, bufptr, *nactual);

                    *ifail = FR_no_errors;
                }
                else
                {
                    *ifail = FR_read_fail;
                }
            }
            catch (Exception e)
            {
                if (e.GetType().Name == "FileEndOfFileException")
                {
                    *ifail = FR_end_of_file;
                }
                else
                {
                    *ifail = FR_read_fail;
                }
            }
        }

        /// <summary>
        /// Copies nchars bytes out of Parasolid's buffer into a managed array and appends them at
        /// the stream's current position.
        /// </summary>
        public unsafe void WriteToFrustrumFile(
            int* guise,
            int* strid,
            int* nchars,
            byte* buffer,
            int* ifail)
        {
            try
            {
                // An unknown strid throws and becomes FR_write_fail through the catch, the same as
                // a null slot.
                if (fileStreams[*strid] != null)
                {
                    FrustrumFileStream ffs = (FrustrumFileStream)(fileStreams[*strid]);

                    byte[] buf = new byte[*nchars];
                    // Marshal.Copy reads exactly nchars bytes from the unmanaged buffer, so nchars
                    // must not exceed its size.
                    Marshal.Copy(new IntPtr((void*)buffer), buf, 0, *nchars);

                    ffs.fs.Write(buf, 0, buf.Length);
                    *ifail = FR_no_errors;
                }
                else
                {
                    *ifail = FR_write_fail;
                }
            }
            catch
            {
                *ifail = FR_write_fail;
            }
        }

        /// <summary>
        /// Closes one stream and deletes its file only when action equals FR_close_delete. Any
        /// failure, including an unknown strid, becomes FR_close_fail.
        /// </summary>
        public unsafe void CloseFrustrumFile(
            int* guise,
            int* strid,
            int* action,
            int* ifail)
        {
            try
            {
                if (*action == FR_close_delete)
                {
                    CloseFile(*strid, true);
                }
                else
                {
                    // Close the file with no deletion
                    CloseFile(*strid, false);
                }
                *ifail = FR_no_errors;
            }
            catch
            {
                *ifail = FR_close_fail;
            }
        }

        #endregion

        /// <summary>
        /// Flushes, closes and optionally deletes the file, then nulls its slot. Any exception,
        /// including an out-of-range id, is rethrown as FileCloseException.
        /// </summary>
        private void CloseFile(int fileID, bool deleteFile)
        {
            try
            {
                if (fileStreams[fileID] != null)
                {
                    FrustrumFileStream ffs = (FrustrumFileStream)(fileStreams[fileID]);

                    // Flushes before closing so buffered writes reach the disk.
                    ffs.fs.Flush();
                    // fs.Name stays readable after Close, so the delete on the next line can still
                    // find the path.
                    ffs.fs.Close();
                    // If the deleteFile = true delete the file

                    if (deleteFile) System.IO.File.Delete(ffs.fs.Name);
                    // Remove reference(niull) of the FrustrumFileStream object from the arraylist
                    fileStreams[fileID] = null;

                    // If the ArrayList is empty clear the reference
                    if (OpenFileStreamCount() == 0)
                    {
                        // Once every slot is null, the list is emptied so the next open is
                        // assigned strid 0 again.
                        fileStreams.Clear();
                    }
                }
            }
            catch
            {
                // Callers see only FileCloseException, whatever went wrong inside.
                throw new FileCloseException();
            }
        }

        /// <summary>
        /// Runs CloseFile over every slot; null slots are skipped inside CloseFile. A failure on
        /// one entry propagates out of the loop as FileCloseException.
        /// </summary>
        private void CloseAllOpenFiles(bool deleteFiles)
        {
            try
            {
                // Count is re-read on each pass. When the last open file closes, CloseFile clears
                // the list, Count drops to 0, and the loop ends.
                for (int cnt = 0; cnt < fileStreams.Count; cnt++)
                {
                    CloseFile(cnt, deleteFiles);
                }
            }
            catch
            {
                throw new FileCloseException();
            }
        }

        /// <summary>
        /// Builds the text header that precedes every non-debug file. FORMAT and GUISE come from
        /// the helper mappings, and KEY and FILE both hold the full resolved path.
        /// </summary>
        private String CreateXTHeader(String filename, int format, int guise, String part2text)
        {
            // Machine, user and date fields are fixed placeholder values. The first and last lines
            // are exactly the markers the read path looks for when skipping a header, and lines
            // end with "\n" only.
            String xtHeader = "" +
                            "**ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz**************************\n" +
                            "**PARASOLID !\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~0123456789**************************\n" +
                            "**PART1;\n" +
                            "MC=unknown;\n" +
                            "MC_MODEL=unknown;\n" +
                            "MC_ID=unknown;\n" +
                            "OS=unknown;\n" +
                            "OS_RELEASE=unknown;\n" +
                            "FRU=Sample Vendor Corp;\n" +
                            "APPL=EnSuite;\n" +
                            "SITE=unknown;\n" +
                            "USER=unknown;\n" +
                            "FORMAT=" + FormatToString(format) + ";\n" +
                            "GUISE=" + GuiseToString(guise) + ";\n" +
                            "KEY=" + filename + ";\n" +
                            "FILE=" + filename + ";\n" +
                            "DATE=unknown;\n" +
                            "**PART2;\n" +
                            part2text + "\n" +
                            "**PART3;\n" +
                            "**END_OF_HEADER*****************************************************************\n";
            return xtHeader;
        }

        /// <summary>
        /// Debug reports start with a bare XML declaration and no newline.
        /// </summary>
        private String CreateXMLHeader()
        {
            String xmlHeader = "" +
                "<?xml version=\"1.0\" ?>";
            return xmlHeader;
        }

        /// <summary>
        /// Formats other than binary and text produce an empty string, leaving "FORMAT=;" in the
        /// header.
        /// </summary>
        private String FormatToString(int format)
        {
            String str = "";
            switch (format)
            {
                case (int)Software.PK_SESSION_frustrum_format_binary_c:
                    str = "binary";
                    break;
                case (int)Software.PK_SESSION_frustrum_format_text_c:
                    str = "text";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Guises not listed yield an empty string, so the header line reads "GUISE=;".
        /// </summary>
        private String GuiseToString(int guise)
        {
            String str = "";
            switch (guise)
            {
                case (int)Software.PK_SESSION_frustrum_guise_rollback_c:
                    str = "rollback";
                    break;
                case (int)Software.PK_SESSION_frustrum_guise_snapshot_c:
                    str = "snapshot";
                    break;
                case (int)Software.PK_SESSION_frustrum_guise_journal_c:
                    str = "journal";
                    break;
                case (int)Software.PK_SESSION_frustrum_guise_transmit_c:
                    str = "transmit";
                    break;
                case (int)Software.PK_SESSION_frustrum_schema_c:
                    str = "schema";
                    break;
                case (int)Software.PK_SESSION_frustrum_licence_c:
                    str = "licence";
                    break;
                case (int)Software.PK_SESSION_frustrum_partition_c:
                    str = "transmit_partition";
                    break;
                case (int)Software.PK_SESSION_frustrum_deltas_c:
                    str = "transmit_deltas";
                    break;
                case (int)Software.PK_SESSION_frustrum_debug_report_c:
                    str = "debug_report";
                    break;
                case (int)Software.PK_SESSION_frustrum_romulus_transmit_c:
                    str = "romulus transmit";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Reports whether the name already ends with either the long or the short extension for
        /// this guise and format. For example, "PART.X_T" lowercases to "part.x_t"; the short
        /// extension ".x_t" is found at index 4, which equals 8 minus 4, so the name counts as
        /// having an extension.
        /// </summary>
        private bool HasExtension(String filename, int guise, int format)
        {
            bool hasExtension = false;

            // First convert filename to lowercase to avoid problems with OS that have
            // case sensitive file systems (e.g. IRIX).
            filename = filename.ToLower();

            // Both extensions come back lowercase from ConstructExtension, which is why the name
            // is lowercased before comparing.
            String longextension = ConstructExtension(guise, format, true);
            String shortextension = ConstructExtension(guise, format, false);
            // A match counts only when it sits at the very end of the name. "part.x_t.bak"
            // contains ".x_t", but not at its end, so it does not count.
            int loc = filename.LastIndexOf(longextension, filename.Length - 1);
            if (loc != -1 && loc == (filename.Length - (longextension.Length))) hasExtension = true;
            loc = filename.LastIndexOf(shortextension, filename.Length - 1);
            if (loc != -1 && loc == (filename.Length - (shortextension.Length))) hasExtension = true;
            return hasExtension;
        }

        /// <summary>
        /// Builds the extension from a guise part and a format suffix, then lowercases it.
        /// Examples: snapshot with binary gives ".snp_bin" in long form and ".n_b" in short form;
        /// rollback has no guise part, so text gives just "_txt" or "_t".
        /// </summary>
        private String ConstructExtension(int guise, int format, bool useLongExtension)
        {
            String extension = "";
            switch (guise)
            {
                case (int)Software.PK_SESSION_frustrum_guise_snapshot_c:
                    if (useLongExtension)
                    {
                        extension += ".SNP";
                    }
                    else
                    {
                        extension += ".N";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_guise_journal_c:
                    if (useLongExtension)
                    {
                        extension += ".JNL";
                    }
                    else
                    {
                        extension += ".J";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_guise_transmit_c:
                    if (useLongExtension)
                    {
                        extension += ".XMT";
                    }
                    else
                    {
                        extension += ".X";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_schema_c:
                    if (useLongExtension)
                    {
                        extension += ".SCH";
                    }
                    else
                    {
                        extension += ".S";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_partition_c:
                    if (useLongExtension)
                    {
                        extension += ".XMP";
                    }
                    else
                    {
                        extension += ".P";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_deltas_c:
                    if (useLongExtension)
                    {
                        extension += ".XMD";
                    }
                    else
                    {
                        extension += ".D";
                    }
                    break;
                case (int)Software.PK_SESSION_frustrum_licence_c:
                    // Licence files have a single guise part, so long and short forms differ only
                    // in the format suffix: ".l_txt" versus ".l_t".
                    extension += ".L";
                    break;
                case (int)Software.PK_SESSION_frustrum_romulus_transmit_c:
                    // The romulus transmit guise and debug reports take no format suffix, so their
                    // long and short forms are identical: ".xmt" and ".xml".
                    extension += ".XMT";
                    break;
                case (int)Software.PK_SESSION_frustrum_debug_report_c:
                    extension += ".XML";
                    break;
            }
            // Adds a format suffix for every guise except the two just named; a format that is
            // neither binary nor text adds nothing.
            switch (guise)
            {
                case (int)Software.PK_SESSION_frustrum_romulus_transmit_c:
                    break;
                case (int)Software.PK_SESSION_frustrum_debug_report_c:
                    break;
                default:
                    switch (format)
                    {
                        case (int)Software.PK_SESSION_frustrum_format_binary_c:
                            if (useLongExtension)
                            {
                                extension += "_BIN";
                            }
                            else
                            {
                                extension += "_B";
                            }
                            break;
                        case (int)Software.PK_SESSION_frustrum_format_text_c:
                            if (useLongExtension)
                            {
                                extension += "_TXT";
                            }
                            else
                            {
                                extension += "_T";
                            }
                            break;
                    }
                    break;
            }
            // Lowercasing keeps every extension consistent with the lowercased name in
            // HasExtension.
            return extension.ToLower();
        }

        /// <summary>
        /// Counts non-null slots, meaning streams still open, because closed files leave null
        /// placeholders that Count includes.
        /// </summary>
        private int OpenFileStreamCount()
        {
            int count = 0;
            for (int cnt = 0; cnt < fileStreams.Count; cnt++)
            {
                if (fileStreams[cnt] != null) count++;
            }
            return count;
        }

        #region Graphics functions

        #region Immediate mode handling code

        /// <summary>
        /// Finishes a segment. For a face in immediate mode it restores back-face culling for solid
        /// and general bodies, then ends the display list that GOOpenSegment started. Body segments
        /// need nothing here.
        /// </summary>
        public unsafe void GOCloseSegment(
            int* segtyp,
            int* ntags,
            int* tags,
            int* ngeom,
            double* geom,
            int* nlntp,
            int* lntp,
            int* ifail)
        {
            *ifail = FR_no_errors;
            switch (*segtyp)
            {
                case ((int)Software._SG_body_c):
                    break;
                case ((int)Software._SG_face_c):
                    if (!IsDocumentCoreProfileMode)
                    {
                        // GOOpenSegment disabled culling for these body types, so it is turned
                        // back on before the list ends, and the compiled list restores the state
                        // when it is replayed.
                        if (m_currentBodyType == ((int)BODY.type_t.solid) || m_currentBodyType == ((int)BODY.type_t.general_body))
                        {
                            gl.Enable(gl.GL_CULL_FACE);
                        }
                        // Must pair with the NewList in GOOpenSegment; an EndList without a
                        // matching open list is an OpenGL error.
                        gl.EndList();
                    }
                    break;
                default:
                    break;
            }
            // Resets the normal mode after every segment type, so the next face draws per-vertex
            // normals unless it is flagged planar.
            isPlanar = -1;
        }

        /// <summary>
        /// Starts a segment. A body records its type for the face segments that follow. A face
        /// advances the progress count, sets the planar flag, tags itself through m_GlPsTag, and in
        /// immediate mode opens a display list for its triangles.
        /// </summary>
        public unsafe void GOOpenSegment(
            int* segtyp,
            int* ntags,
            int* tags,
            int* ngeom,
            double* geom,
            int* nlntp,
            int* lntp,
            int* ifail)
        {
            *ifail = FR_no_errors;

            switch (*segtyp)
            {
                case ((int)Software._SG_body_c):
                    {
                        BODY.type_t bodytype = new BODY.type_t();
                        // Uses the first tag as the body. The type stored here decides, for each
                        // face of this body, whether culling is toggled.
                        BODY.ask_type((BODY_t)(*tags), &bodytype);
                        m_currentBodyType = (int)bodytype;
                    }
                    break;
                case ((int)Software._SG_face_c):
                    // Feeds the progress message, whose denominator is total_faces.
                    current_face++;
                    if (PsUtility.m_pProgress != null) PsUtility.m_pProgress.CustomizeStatusMessage("Preparing for display", current_face, total_faces);
                    // A planar face needs only one normal, so isPlanar becomes 0 and the triangle
                    // helpers emit the normal once.
                    if (PsUtility.IsPlanarFace(*tags))
                    {
                        isPlanar = 0;
                    }
                    // The tag from GetUniqueTag names the display list compiled for this face and
                    // is passed with the face's Parasolid tag to m_GlPsTag subscribers.
                    UInt32 gltag = (UInt32)UniqueIDGenerator.GetUniqueTag();
                    if (m_GlPsTag != null) m_GlPsTag((UInt32)gltag, (Int32)(*tags));

                    if (!IsDocumentCoreProfileMode)
                    {
                        // Triangles sent by GOSegment before the matching close are recorded into
                        // this list rather than drawn.
                        gl.NewList(gltag, gl.COMPILE);
                        if (m_currentBodyType == ((int)BODY.type_t.solid) || m_currentBodyType == ((int)BODY.type_t.general_body))
                        {
                            // Disabled so that both sides of each face are drawn while the list
                            // compiles.
                            gl.Disable(gl.GL_CULL_FACE);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Sends each segment to the core-profile or the immediate-mode handler according to the
        /// static document mode flag.
        /// </summary>
        public unsafe void GOSegment(
            int* segtyp,
            int* ntags,
            int* tags,
            int* ngeom,
            double* geom,
            int* nlntp,
            int* lntp,
            int* ifail)
        {
			if(IsDocumentCoreProfileMode)
			{
				GOSegmentCoreProfile(segtyp,ntags,tags,ngeom,geom,nlntp,lntp,ifail);
				return;
			}
			GOSegmentImmediateMode(segtyp,ntags,tags,ngeom,geom,nlntp,lntp,ifail);
		}

		/// <summary>
		/// Draws one segment with immediate-mode OpenGL calls. Curves go through CreateLine,
		/// triangle meshes through AddTriangle, and strips through AddTriangleStrip. Subclasses it
		/// does not handle set ifail to GO_complaint.
		/// </summary>
		public unsafe void GOSegmentImmediateMode(
			int* segtyp,
			int* ntags,
			int* tags,
			int* ngeom,
			double* geom,
			int* nlntp,
			int* lntp,
			int* ifail)
		{
			int segType = *segtyp;
			*ifail = FR_no_errors;
			switch (segType)
			{
				case ((int)Software._SG_combined_curve_c):
					// In Shaded_with_Isolines mode combined curves are skipped entirely; in other
					// modes CreateLine decides.
					if ((tess_type != ((int)Edge_Type_To_Show.Shaded_with_Isolines)))
					{
						*ifail = CreateLine(*segtyp, *ntags, tags, *ngeom, geom, *nlntp, lntp);
					}
					break;
				case ((int)Software._SG_edge_c):
					*ifail = CreateLine(*segtyp, *ntags, tags, *ngeom, geom, *nlntp, lntp);
					break; 

				// These segment type codes take the same line-drawing path as edges.
				case 2008:
				case 2009:
				case 2010:
				case 2011:
				case 2012:
				case 2019:
				case 2020:
				case 2021:
					*ifail = CreateLine(*segtyp, *ntags, tags, *ngeom, geom, *nlntp, lntp);
					break;

				case ((int)Software._SG_polyline_c):
					{
						// Only general triangle-mesh polylines are drawn; any other polyline type
						// falls through and leaves ifail at FR_no_errors.
						if ((lntp[2] == ((int)POLYLINE.type_t.general) && lntp[3] == ((int)POLYLINE.topology_t.triangle_mesh)))
						{
							switch (lntp[1])
							{
								case ((int)Software._PK_CURVE_subclass_polygon_c):
									*ifail = GO_complaint;
									break;
								case ((int)Software._PK_CURVE_subclass_triangl_c):
									// geom holds all positions followed by all normals. With ngeom
									// 6, meaning 3 positions and 3 normals, the normals start at 6
									// / 2 × 3 = 9 doubles in.
									AddTriangle(geom, (geom + ((*ngeom) / 2 * 3)), tags);
									break;
								default:
									*ifail = GO_complaint;
									break;
							}
						}
					}
					break;
				case ((int)Software._SG_tristrip_c):
					{
						if ((lntp[1] == ((int)Software._PK_CURVE_subclass_tristrp_c)))
						{
							// The point count comes from lntp[2]. With 5 points, positions take 15
							// doubles and the normals begin at geom + 15.
							int nDPoints = lntp[2];
							AddTriangleStrip(nDPoints, geom, (geom + (nDPoints * 3)), tags);
						}
						else
						{
							*ifail = GO_complaint;
						}
					}
					break;
				// Triangle fans are accepted without drawing anything, and ifail stays
				// FR_no_errors.
				case ((int)Software._SG_trifan_c):
					break;

			}
			}

		/// <summary>
		/// Emits one triangle strip. Normals and positions are read as three doubles per point and
		/// narrowed to float.
		/// </summary>
		private unsafe void AddTriangleStrip(int count, double* positions, double* normals, int* tags)
        {
            gl.Begin(gl._GL_TRIANGLE_STRIP);
            for (int i = 0; i < count; i++)
            {
                int index = i * 3;
                // isPlanar -1 sends a normal with every vertex. At 0 only the first normal is sent
                // and the flag becomes 1, so later vertices keep that normal as OpenGL's current
                // normal.
                if (isPlanar <= 0)
                {
                    gl.Normal3f((float)normals[index], (float)normals[index + 1], (float)normals[index + 2]);
                    if (isPlanar == 0)
                    {
                        isPlanar = 1;
                    }
                }
                gl.Vertex3f((float)positions[index], (float)positions[index + 1], (float)positions[index + 2]);
            }
            gl.End();
        }

        /// <summary>
        /// Same normal handling as AddTriangleStrip, but for exactly three points.
        /// </summary>
        private unsafe void AddTriangle(double* positions, double* normals, int* tags)
        {
            gl.Begin(gl._GL_TRIANGLES);
            for (int i = 0; i < 3; i++)
            {
                int index = i * 3;
                if (isPlanar <= 0)
                {
                    gl.Normal3f((float)normals[index], (float)normals[index + 1], (float)normals[index + 2]);
                    if (isPlanar == 0)
                    {
                        isPlanar = 1;
                    }
                }
                gl.Vertex3f((float)positions[index], (float)positions[index + 1], (float)positions[index + 2]);
            }
            gl.End();
        }

        /// <summary>
        /// Draws one curve as a line strip after filtering by tess_type and choosing colour,
        /// stipple and width. When m_GlPSEdgeTag has subscribers, it wraps the strip in its own
        /// display list. It always returns 0.
        /// </summary>
        private unsafe int CreateLine(int segtyp, int ntags, int* tags, int ngeoms, double* geoms, int nlntp, int* lntp)
        {
            // In these three modes only true edges are drawn; every other curve segment returns
            // without drawing.
            if (((tess_type == ((int)Edge_Type_To_Show.Iso_Lines_Only)) || (tess_type == ((int)Edge_Type_To_Show.Shaded_with_Edge)) || (tess_type == ((int)Edge_Type_To_Show.Shaded_with_Isolines))))
            {
                if (((segtyp != ((int)Software._SG_edge_c))))
                {
                    return 0;
                }
            }
            //Check if ok
            if (((lntp[4] == ((int)TOPOL_ORDER.old)) && (segtyp == ((int)Software._SG_combined_curve_c))))
            {
                // A combined curve whose topology order in lntp[4] is the old value is skipped.
                return 0;
            }

            bool isthin = false;
            float w = 0;
            int conTyp = lntp[3];

            // Hidden and silhouette lines count as thin; this only changes the look in the
            // Shaded_with_Edge branch.
            if ((conTyp == ((int)LINE.topology_t.hidden_line)) || (conTyp == ((int)LINE.topology_t.silhouette_line)))
            {
                isthin = true;
            }

            if ((tess_type == ((int)Edge_Type_To_Show.Shaded_with_Edge)) && (segtyp == ((int)Software._SG_edge_c)))
            {
                // A null edgecolor, which SetEdgeHighLightColor can set, falls back to colours
                // chosen from the background setting and the thin flag; otherwise the highlight
                // colour wins.
                if (edgecolor == null)
                {
                    // Without the background-colour setting, thin lines are drawn light grey.
                    if ((!CADSettings.m_CADSettings.NeedCADBackGroundColor && (isthin != false)))
                    {
                        gl.Color3f(0.7f, 0.7f, 0.7f);
                    }
                    else if ((CADSettings.m_CADSettings.NeedCADBackGroundColor && (isthin != false)))
                    {
                        // Thin lines with the background setting are stippled, narrowed to width
                        // 0.3 and drawn dark grey. The stipple is switched off again after the
                        // strip.
                        gl.LineStipple(1, 0x9249);
                        gl.Enable(gl._GL_LINE_STIPPLE);
                        w = 0.3f;
                        gl.Color3f((float)0.2, (float)0.2, (float)0.2);
                    }
                    else
                    {
                        gl.Disable(gl._GL_LINE_STIPPLE);
                        gl.Color3f(0.0f, 0.0f, 0.0f);

                    }
                }
                else
                {
                    // Highlight colour for edges in Shaded_with_Edge mode.
                    gl.Color3f(edgecolor[0], edgecolor[1], edgecolor[2]);
                }
            }
            else if ((tess_type == ((int)Edge_Type_To_Show.Iso_Lines_Only)) ||(tess_type == ((int)Edge_Type_To_Show.Shaded_with_Isolines)))
            {
                // In isoline modes edges are drawn solid, in the highlight colour if one is set;
                // otherwise the current colour stays.
                if (((segtyp == ((int)Software._SG_edge_c))))
                {
                    gl.Disable(gl._GL_LINE_STIPPLE);
                    if (edgecolor != null)
                    {
                        gl.Color3f(edgecolor[0], edgecolor[1], edgecolor[2]);
                    }
                }
            }
            // Only the stippled branch sets w, so line width changes only there and keeps its
            // previous value otherwise.
            if (w > 0)
            {
                gl.LineWidth(w);
            }
            // Each edge gets its own list tag and event call, so subscribers can map the GL tag
            // back to the first Parasolid tag.
            if (m_GlPSEdgeTag != null)
            {
                UInt32 gltag = (UInt32)UniqueIDGenerator.GetUniqueTag();
                m_GlPSEdgeTag((UInt32)gltag, (Int32)(*tags));
                gl.NewList(gltag, gl.COMPILE);
            }

            // Begin comes before the subclass switch, so the circle and ellipse helpers emit their
            // vertices inside this strip.
            gl.Begin(gl._GL_LINE_STRIP);
            // lntp[3] gave the line type above; lntp[1] now selects the curve subclass that fixes
            // how geom is laid out.
            conTyp = lntp[1];
            switch (conTyp)
            {
                case ((int)CURVE.subclass_t.line):
                    // A line takes six doubles: the start point, then the end point.
                    gl.Vertex3f((float)(*geoms), (float)(*(geoms + 1)), (float)(*(geoms + 2)));
                    gl.Vertex3f((float)(*(geoms + 3)), (float)(*(geoms + 4)), (float)(*(geoms + 5)));
                    break;

                case ((int)CURVE.subclass_t.polyline):
                    // ngeom counts points, and each point takes three doubles: with ngeom 4, i
                    // runs 0, 3, 6, 9.
                    for (int i = 0; i < ((int)ngeoms * 3); i += 3)
                    {
                        gl.Vertex3f((float)(*(geoms + i)), (float)(*(geoms + i + 1)), (float)(*(geoms + i + 2)));
                    }
                    break;

                case ((int)CURVE.subclass_t.circle):
                    {
                        // A circle takes seven doubles: centre, normal, radius. Passing null for
                        // start and end marks a full circle, as in the ellipse case.
                        double[] centre = { (*geoms), (*(geoms + 1)), (*(geoms + 2)) };
                        double[] normal = { (*(geoms + 3)), (*(geoms + 4)), (*(geoms + 5)) };
                        double radius = *(geoms + 6);
                        GetPointsFromCircle(centre, normal, radius, null, null);
                        break;
                    }
                case ((int)CURVE.subclass_t.circle_locus):
                    {
                        // A circle locus adds the start and end points as doubles 7 to 12.
                        double[] centre = { (*geoms), (*(geoms + 1)), (*(geoms + 2)) };
                        double[] normal = { (*(geoms + 3)), (*(geoms + 4)), (*(geoms + 5)) };
                        double radius = *(geoms + 6);
                        double[] start = { (*(geoms + 7)), (*(geoms + 8)), (*(geoms + 9)) };
                        double[] end = { (*(geoms + 10)), (*(geoms + 11)), (*(geoms + 12)) };
                        GetPointsFromCircle(centre, normal, radius, start, end);
                        break;
                    }
                case ((int)CURVE.subclass_t.ellipse):
                    {
                        // An ellipse takes eleven doubles: centre, major axis, minor axis, major
                        // radius, minor radius.
                        double[] centre = { (*geoms), (*(geoms + 1)), (*(geoms + 2)) };
                        double[] majorAxis = { (*(geoms + 3)), (*(geoms + 4)), (*(geoms + 5)) };
                        double[] minorAxis = { (*(geoms + 6)), (*(geoms + 7)), (*(geoms + 8)) };
                        double majorRadius = *(geoms + 9);
                        double minorRadius = *(geoms + 10);
                        GetPointsFromEllipse(centre, majorAxis, minorAxis, majorRadius, minorRadius, null, null);
                        break;
                    }

                case ((int)CURVE.subclass_t.ellipse_locus):
                    {
                        // An ellipse locus adds start and end as doubles 11 to 16.
                        double[] centre = { (*geoms), (*(geoms + 1)), (*(geoms + 2)) };
                        double[] majorAxis = { (*(geoms + 3)), (*(geoms + 4)), (*(geoms + 5)) };
                        double[] minorAxis = { (*(geoms + 6)), (*(geoms + 7)), (*(geoms + 8)) };
                        double majorRadius = *(geoms + 9);
                        double minorRadius = *(geoms + 10);
                        double[] start = { (*(geoms + 11)), (*(geoms + 12)), (*(geoms + 13)) };
                        double[] end = { (*(geoms + 14)), (*(geoms + 15)), (*(geoms + 16)) };
                        GetPointsFromEllipse(centre, majorAxis, minorAxis, majorRadius, minorRadius, start, end);
                        break;
                    }
            }
            // End closes the strip even for subclasses the switch did not match, leaving an empty
            // Begin/End pair.
            gl.End();

            if (m_GlPSEdgeTag != null)
            {
                // Closes the per-edge list opened above, and only when one was opened.
                gl.EndList();
            }

            // Turns the stipple off so a dashed hidden line does not carry over into later
            // drawing.
            if ((CADSettings.m_CADSettings.NeedCADBackGroundColor) && (tess_type == ((int)Edge_Type_To_Show.Shaded_with_Edge)))
            {
                gl.Disable(gl._GL_LINE_STIPPLE);
            }
            return 0;
        }
        /// <summary>
        /// Get points to make an ellipse
        /// </summary>
        /// <param name="centre">
        /// The centre of the ellipse
        /// </param>
        /// <param name="majorAxis">
        /// A vector in the direction of the major axis
        /// </param>
        /// <param name="minorAxis">
        /// A vector in the direction of the minor axis
        /// </param>
        /// <param name="majorRadius">
        /// The major radius
        /// </param>
        /// <param name="minorRadius">
        /// The minor radius
        /// </param>
        /// <param name="start">
        /// The start point
        /// </param>
        /// <param name="end">
        /// The end point
        /// </param>
        public static void GetPointsFromEllipse(double[] centre, double[] majorAxis, double[] minorAxis, double majorRadius, double minorRadius, double[] start, double[] end)
        {
			// A full ellipse is split into 80 segments; arcs get a proportional share.
			int TRI_COUNT = 80;

			double[] parms = new double[2];

			// With no start and end, the parameter range is the whole turn from 0 to 2π.
			if ((start == null) && (end == null)) // only the ellipse itself is required
			{
				parms[0] = 0.0;
				parms[1] = 2.0 * System.Math.PI;
			}
			else
			{
				double[] vector= new double[3]; // will hold pt - centre (cont. below) 
				for (int i = 0; i < 2; ++i)
				{
					// calc angle at which start and end points are:
					if (i == 0)
					{ // i.e. suface points for start
						vector = VectorMath.VectorSubtract(start, centre);
					}
					else
					{ // i.e. suface points for end
						vector = VectorMath.VectorSubtract(end, centre);
					}
					// For a point at parameter θ, the dot product of its offset with a unit major
					// axis is majorRadius·cos θ, so dividing gives cos θ.
					double cosp = VectorMath.VectorDot(vector, majorAxis) / majorRadius;
					// Rounding can push the ratio just past ±1, and Acos returns NaN outside that
					// range, so it is clamped.
					cosp = (cosp > 1.0) ? 1.0 : (cosp < -1.0) ? -1.0 : cosp; // don't want it to be out of bounds
					parms[i] = System.Math.Acos(cosp);
					
					// Acos only gives 0 to π. A negative component along the minor axis means the
					// point lies in the lower half, so the angle is mirrored to 2π − θ: a point
					// straight along −minor gives π/2 and becomes 3π/2.
					if (VectorMath.VectorDot(vector, minorAxis) < 0.0)
					{
						parms[i] = (2.0 * System.Math.PI) - parms[i];
					}
					vector.Initialize();
				}
				// Keeps the sweep positive. A start of 3π/2 and an end of π/2 becomes an end of
				// 5π/2, a forward sweep of π.
				if (parms[1] < parms[0]) parms[1] += (2.0 * System.Math.PI);
			}
			// The segment count is proportional to the sweep: a quarter turn gives floor(0.25 ×
			// 80) = 20 segments.
			int count = (int)System.Math.Floor(((parms[1] - parms[0]) / (2.0 * System.Math.PI) * TRI_COUNT));
			// Very short arcs still get at least 4 segments.
			count = System.Math.Max(count, 4);

			//Get points
			double[] major = new double[3];
			double[] minor = new double[3];
			double[] point = new double[3];
			// The loop is inclusive, so count segments produce count + 1 points, and for a full
			// ellipse the last point repeats the first and closes the loop.
			for (int i = 0; i <= count; ++i)
			{
				// θ is spaced evenly between the two parameters: with 20 segments from 0 to π/2,
				// each step is π/40.
				double theta = parms[0] + (parms[1] - parms[0]) * i / count;
				// Point = centre + majorAxis·majorRadius·cos θ + minorAxis·minorRadius·sin θ,
				// built from the two scaled axes.
				major = VectorMath.VectorMultiply(majorAxis, majorRadius * System.Math.Cos(theta));
				minor = VectorMath.VectorMultiply(minorAxis, minorRadius * System.Math.Sin(theta));
				point = VectorMath.VectorAdd(centre, major);
				point = VectorMath.VectorAdd(point, minor);

				// In core-profile mode, points go into the shared vertex list as black edge-strip
				// vertices; otherwise they go straight to the open immediate-mode strip.
				if(IsDocumentCoreProfileMode)
				{
					CoreProfileUtility.VertexData vertex = new CoreProfileUtility.VertexData();
					(vertex).Position.X = (float)point[ 0];
					(vertex).Position.Y = (float)point[1];
					(vertex).Position.Z = (float)point[2];
					(vertex).Normal= new Vector3();
					(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
					(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
					(vertex).bIsStripResetObj = false;
					Frustrum.vertices.Add(vertex);
				}
				else
				{
					gl.Vertex3f((float)point[0], (float)point[1], (float)point[2]);

				}
				major.Initialize();
				minor.Initialize();
				point.Initialize();
			}
			if(IsDocumentCoreProfileMode)
			{
				// A reset vertex at the origin, flagged bIsStripResetObj, marks where this curve's
				// strip ends so the next curve is not joined to it.
				CoreProfileUtility.VertexData vertex = new CoreProfileUtility.VertexData();
				(vertex).Position.X = 0.0f;
				(vertex).Position.Y = 0.0f;
				(vertex).Position.Z = 0.0f;
				(vertex).Normal= new Vector3();
				(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
				(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
				(vertex).bIsStripResetObj = true;
				Frustrum.vertices.Add(vertex);

			}

			major = null;
			minor = null;
			point = null;
			
		}

		internal static bool bIsBufferMode = false;
		/// <summary>
		/// Stores the caller's array itself rather than a copy, so later changes to that array
		/// alter the edge colour; passing null selects the fallback colours in CreateLine.
		/// </summary>
		public static void SetEdgeHighLightColor(float[] color)
		{
			Frustrum.edgecolor = color;
		}

		/// <summary>
		/// Normal mode shared by the triangle helpers: -1 per vertex, 0 planar with the normal not
		/// yet sent, 1 planar with the normal already sent.
		/// </summary>
		private static int isPlanar = -1;

		/// <summary>
		/// Chooses between core-profile vertex buffering and immediate-mode OpenGL in GOSegment, in
		/// the curve helpers and in segment open and close.
		/// </summary>
		internal static bool IsDocumentCoreProfileMode = false;

		public static void SetDocumentCoreProfileMode(bool coreprofile)
		{
			Frustrum.IsDocumentCoreProfileMode = coreprofile;
		}
		
		/// <summary>
		/// Core-profile counterpart of CreateLine, with the same tess_type and topology filtering.
		/// It appends black VertexData entries instead of issuing GL calls, sets no colour or
		/// stipple, and always returns 0.
		/// </summary>
		private unsafe int CreateLineCoreProfile(int segtyp,int ntags,int * tags,int ngeoms,double * geoms,int nlntp,int * lntp)
		{			
			if(((Frustrum.tess_type == ((int)Edge_Type_To_Show.Iso_Lines_Only)) ||
				(Frustrum.tess_type == ((int)Edge_Type_To_Show.Shaded_with_Edge)) ||
				(Frustrum.tess_type == ((int)Edge_Type_To_Show.Shaded_with_Isolines))))
			{
				if(segtyp!=((int)Software._SG_edge_c))
				{
					return 0;
				}
			}
			//Check if ok
			if((lntp[4] == ((int)TOPOL_ORDER.old)) && (segtyp == ((int)Software._SG_combined_curve_c)))
			{
				return 0;
			}
            // lntp[1] holds the curve subclass, read exactly as in the immediate-mode path.
            int conType = lntp[1];
			switch(conType)
			{
				case ((int)CURVE.subclass_t.line):
					// A line becomes two vertices followed by a reset vertex, so each line is its
					// own strip.
					CoreProfileUtility.VertexData vertex;
					vertex = new CoreProfileUtility.VertexData();
					(vertex).Position.X = (float)(*geoms);
					(vertex).Position.Y = (float)(*(geoms + 1));
					(vertex).Position.Z = (float)(*(geoms + 2));
					(vertex).Normal= new Vector3();
					(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
					(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
					(vertex).bIsStripResetObj = false;
					Frustrum.vertices.Add(vertex);

					vertex = new CoreProfileUtility.VertexData();
					(vertex).Position.X = (float)(*(geoms + 3));
					(vertex).Position.Y = (float)(*(geoms + 4));
					(vertex).Position.Z = (float)(*(geoms + 5));
					(vertex).Normal= new Vector3();
					(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
					(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
					(vertex).bIsStripResetObj = false;
					Frustrum.vertices.Add(vertex);

					//To break the line strip
					vertex = new CoreProfileUtility.VertexData();
					(vertex).Position.X = 0.0f;
					(vertex).Position.Y = 0.0f;
					(vertex).Position.Z = 0.0f;
					(vertex).Normal= new Vector3();
					(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
					(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
					(vertex).bIsStripResetObj = true;
					Frustrum.vertices.Add(vertex);
					break;

				case ((int)CURVE.subclass_t.polyline):
					for(int i=0;i<(ngeoms*3);i+=3)
					{
						vertex  = new CoreProfileUtility.VertexData();
						(vertex).Position.X = (float)(*(geoms + i));
						(vertex).Position.Y = (float)(*(geoms + i + 1));
						(vertex).Position.Z = (float)(*(geoms + i + 2));
						(vertex).Normal= new Vector3();
						(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
						(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
						(vertex).bIsStripResetObj = false;
						Frustrum.vertices.Add(vertex);
					}
					// The reset vertex after the polyline points ends its strip.
					vertex  = new CoreProfileUtility.VertexData();
					(vertex).Position.X = 0.0f;
					(vertex).Position.Y = 0.0f;
					(vertex).Position.Z = 0.0f;
					(vertex).Normal= new Vector3();
					(vertex).Color = new OpenTK.Vector4(0.0f, 0.0f, 0.0f, 1.0f);
					(vertex).bufferElementType = (CoreProfileUtility.BufferDataType)(CoreProfileUtility.BufferDataType.EdgeLineStrip);
					(vertex).bIsStripResetObj = true;
					Frustrum.vertices.Add(vertex);
					break;

				// The circle and ellipse cases use the same geom layouts as CreateLine. The
				// ellipse helper checks the mode itself and appends its own reset vertex.
				case ((int)CURVE.subclass_t.circle):
					{
						double[] centre = {(*geoms),(*(geoms+1)),(*(geoms+2))};
						double[] normal = {(*(geoms+3)),(*(geoms+4)),(*(geoms+5))};
						double radius = *(geoms+6);
						GetPointsFromCircle(centre,normal,radius,null,null);
					}
					break;
				case ((int)CURVE.subclass_t.circle_locus):
					{
						double[] centre = {(*geoms),(*(geoms+1)),(*(geoms+2))};
						double[] normal = {(*(geoms+3)),(*(geoms+4)),(*(geoms+5))};
						double radius = *(geoms+6);
						double[] start = {(*(geoms+7)),(*(geoms+8)),(*(geoms+9))};
						double[] end = {(*(geoms+10)),(*(geoms+11)),(*(geoms+12))};
						GetPointsFromCircle(centre,normal,radius,start,end);
					}
					break;
				case ((int)CURVE.subclass_t.ellipse):
					{
						double[] centre = {(*geoms),(*(geoms+1)),(*(geoms+2))};
						double[] majorAxis = {(*(geoms+3)),(*(geoms+4)),(*(geoms+5))};
						double[] minorAxis = {(*(geoms+6)),(*(geoms+7)),(*(geoms+8))};
						double majorRadius = *(geoms+9);
						double minorRadius = *(geoms+10);
						GetPointsFromEllipse(centre,majorAxis,minorAxis,majorRadius,minorRadius,null,null);
					}
					break;
				
				case ((int)CURVE.subclass_t.ellipse_locus):
					{
						double[] centre = {(*geoms),(*(geoms+1)),(*(geoms+2))};
						double[] majorAxis = {(*(geoms+3)),(*(geoms+4)),(*(geoms+5))};
						double[] minorAxis = {(*(geoms+6)),(*(geoms+7)),(*(geoms+8))};
						double majorRadius = *(geoms+9);
						double minorRadius = *(geoms+10);
						double[] start = {(*(geoms+11)),(*(geoms+12)),(*(geoms+13))};
						double[] end = {(*(geoms+14)),(*(geoms+15)),(*(geoms+16))};
						GetPointsFromEllipse(centre,majorAxis,minorAxis,majorRadius,minorRadius,start,end);
					}
					break;
			}
			return 0;
		}
		/// <summary>
		/// Static, so every Frustrum instance and the static ellipse helper append to one list.
		/// </summary>
		public static List<CoreProfileUtility.VertexData> vertices = new List<CoreProfileUtility.VertexData>();

		/// <summary>
		/// Core-profile handler for GOSegment. Only edge segments are turned into vertices; faces
		/// and the other curve types are not converted.
		/// </summary>
		public unsafe void GOSegmentCoreProfile(
			int* segtyp,
			int* ntags,
			int* tags,
			int* ngeom,
			double* geom,
			int* nlntp,
			int* lntp,
			int* ifail)
		{
			// only used for wireframe, ignore surfaces
			if (*segtyp == (int)Software._SG_edge_c)
			{
				*ifail = CreateLineCoreProfile(*segtyp, *ntags, tags, *ngeom, geom, *nlntp, lntp);
			}
		}


		#endregion

		#endregion
	}
}
