/*
 * Value struct describing one package to process: its file path, extra installer options, product
 * code and flags. MSIClass reads four of its seven fields.
 */
using System.Windows.Forms;

namespace WelvoZo
{
    #region Structure-Declaration
    struct SInstallDetails
    {
        public bool m_IsPrerequisite;
        public uint m_RestartRequired;
        public string m_CommandLineOptions;
        public string m_InstallationFilePath;
        public bool m_FixComponent;
        public string m_ProductID;
        public bool m_IsInstallFixComp;
    }
    #endregion
}
