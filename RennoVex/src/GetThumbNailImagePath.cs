/*
 * Takes a file path and a token as arguments and checks the token against this assembly's public
 * key token; the process ends if they differ. It then passes the path as a null-terminated UTF-8
 * byte string to a native function in UIPManager.dll. Finally it prints the preview image path
 * that the function returns, in UTF-8.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System;

namespace RennoVex
{
    class GetThumbNailImagePath
    {
        public const string UIPManagerDLLName = "UIPManager.dll";

        [DllImport(UIPManagerDLLName,
        EntryPoint = "GetPreviewImagePath")]
        public static extern int GetPreviewImagePath(string InputFilePath, [MarshalAs(UnmanagedType.BStr)] ref string OutputFilePath);

        static unsafe void Main(string[] args)
        {
            // Both the input path and the token argument are required; with fewer arguments
            // nothing is printed.
            if (args.Length < 2)
            {
                return;
            }
            //Security check.
            Assembly calledAssembly = Assembly.GetExecutingAssembly();

            if (String.IsNullOrEmpty(args[1]))
            {
                return;
            }
            // If the token does not match, the process is killed here.
            ThumbNailutility.DRARINIXSecurityCheck(args[1], calledAssembly);

            string File_Path_To_Preview_in = args[0];

            //To get the filePath of preview image
            string Preview_Image_File_Path = string.Empty;

            //File path to get preview
            string inputFilePath_UTF8encoded = string.Empty;

            // An empty path gives a null pointer, which the sbyte* string constructor turns into
            // an empty string.
            inputFilePath_UTF8encoded = new string(ThumbNailutility.GetUTF8EncodedBytes(File_Path_To_Preview_in));
            try
            {
                GetPreviewImagePath(inputFilePath_UTF8encoded, ref Preview_Image_File_Path);
            }
            catch (Exception)
            {
                // Do Nothing
            }
            finally
            {
                // Runs even when the native call throws, so the caller then reads an empty line.
                System.Console.OutputEncoding = System.Text.Encoding.UTF8;
                Console.WriteLine(Preview_Image_File_Path);
            }

        }

    }
}
