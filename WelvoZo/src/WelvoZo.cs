/*
 * Declares delegate types for controlling the installer from elsewhere: starting it, asking
 * whether it is busy, shutting it down and passing setup details.
 */
using System;

using System.Windows.Forms;

namespace WelvoZo
{
    #region Delegate Declarations
    public delegate void StartInstallation();
    public delegate bool IsInstallerBusy();
    public delegate void KillApplication();
    public delegate void SetInstallationDetails(string strXMLFilePath, bool bInstallCase, string strAppName, string ExePath);
    #endregion
}
