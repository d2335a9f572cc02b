/*
 * Wraps a raw window handle in an IWin32Window so WinForms calls that expect an owner window can
 * use it.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win;
using Microsoft.Win32;

namespace DRARINIX.DocumentManager
{
  public class WindowWrapper : System.Windows.Forms.IWin32Window
  {
    private IntPtr _hwnd;
    public WindowWrapper(IntPtr handle)
    {
      _hwnd = handle;
    }

    public IntPtr Handle
    {
      get
      {
        return _hwnd;
      }
    }
  }
}
