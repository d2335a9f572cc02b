using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Shell icons of files, folders and places, and painting of a busy window.
    /// </summary>
    public static class DRARINIXUtilities
    {
        private const int WM_PAINT = 0x000F;

        /// <summary>Index of the open folder in the shell's icon library.</summary>
        private const int OpenFolderIcon = 4;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int ExtractIconEx(string file, int index, IntPtr[] largeIcons, IntPtr[] smallIcons, int count);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr icon);

        /// <summary>The small icon of a file or folder (the icon of its type).</summary>
        public static Bitmap IconFromFileExtension(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    using (Icon icon = Icon.ExtractAssociatedIcon(path))
                        return new Bitmap(icon.ToBitmap(), 16, 16);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IOException || e is UnauthorizedAccessException)
            {
            }
            return Directory.Exists(path) ? GetDesktopIcon(OpenFolderIcon - 1) : new Bitmap(SystemIcons.WinLogo.ToBitmap(), 16, 16);
        }

        /// <summary>
        /// A small icon of the shell's icon library (3 folder, 4 open folder, 8 disk, 11 CD, 15 computer, 17 network,
        /// 34 desktop, 121 removable disk, 126 documents); the system's application icon where there is no library.
        /// </summary>
        public static Bitmap GetDesktopIcon(int index)
        {
            try
            {
                IntPtr[] small = new IntPtr[1];
                if (ExtractIconEx(Path.Combine(Environment.SystemDirectory, "shell32.dll"), index, null, small, 1) > 0 && small[0] != IntPtr.Zero)
                {
                    using (Icon icon = Icon.FromHandle(small[0]))
                    {
                        Bitmap bitmap = icon.ToBitmap();
                        DestroyIcon(small[0]);
                        return bitmap;
                    }
                }
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
            }
            return new Bitmap(SystemIcons.Application.ToBitmap(), 16, 16);
        }

        public static Bitmap GetOpenIconForFolder(string path)
        {
            return GetDesktopIcon(OpenFolderIcon);
        }

        /// <summary>The last part of a path (a drive root stays as it is).</summary>
        public static string RemovePath(string path)
        {
            string name = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
            return string.IsNullOrEmpty(name) ? path : name;
        }

        /// <summary>
        /// Handles now the waiting messages of the given kinds for a window (WM_PAINT: paints it and its
        /// controls), so that it shows progress while the UI thread is busy.
        /// </summary>
        public static void FilterMessage(IntPtr windowHandle, int[] messages)
        {
            Control control = Control.FromHandle(windowHandle);
            if (control == null || Array.IndexOf(messages, WM_PAINT) < 0)
                return;
            Paint(control);
        }

        private static void Paint(Control control)
        {
            control.Update();
            foreach (Control child in control.Controls)
                Paint(child);
        }
    }
}
