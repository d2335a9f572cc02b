/*
 * SetState and SetValue both go through the Taskbar property. It creates the shell's taskbar list
 * once, and after a failed creation it marks the list as unavailable so that every later call does
 * nothing. The window handle is passed straight through to the shell.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Shows the progress of a long job on the window's taskbar button (the shell's ITaskbarList3); nothing is
    /// shown where the shell has no taskbar list.
    /// </summary>
    public static class TaskbarProgress
    {
        public enum TaskbarStates
        {
            NoProgress = 0,
            Indeterminate = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }

        /// <summary>
        /// Calls are made through the COM vtable in declaration order. Removing or reordering the
        /// earlier methods, even unused ones, would send SetProgressValue and SetProgressState to
        /// the wrong slots.
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            void HrInit();
            void AddTab(IntPtr hwnd);
            void DeleteTab(IntPtr hwnd);
            void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd);
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);
            void SetProgressValue(IntPtr hwnd, ulong completed, ulong total);
            void SetProgressState(IntPtr hwnd, TaskbarStates state);
        }

        [ComImport]
        [Guid("56FDF344-FD6D-11d0-958A-006097C9A090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        private static ITaskbarList3 s_Taskbar;

        private static bool s_Unavailable;

        private static ITaskbarList3 Taskbar
        {
            get
            {
                // Creation is tried only once. After a failure, s_Unavailable stops every retry.
                if (s_Taskbar == null && !s_Unavailable)
                {
                    try
                    {
                        s_Taskbar = (ITaskbarList3)new TaskbarInstance();
                    }
                    catch (Exception)
                    {
                        s_Unavailable = true;
                    }
                }
                return s_Taskbar;
            }
        }

        public static void SetState(IntPtr windowHandle, TaskbarStates state)
        {
            ITaskbarList3 taskbar = Taskbar;
            if (taskbar != null)
                taskbar.SetProgressState(windowHandle, state);
        }

        public static void SetValue(IntPtr windowHandle, double value, double maximum)
        {
            ITaskbarList3 taskbar = Taskbar;
            // A maximum of zero or less is ignored. Both numbers are truncated to whole values, so
            // 2.7 of 10 is sent as 2 of 10.
            if (taskbar != null && maximum > 0)
                taskbar.SetProgressValue(windowHandle, (ulong)value, (ulong)maximum);
        }
    }
}
