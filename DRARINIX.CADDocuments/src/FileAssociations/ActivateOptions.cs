namespace DRARINIX.CADDocuments.FileAssociations
{
    /// <summary>
    /// Specifies CAD specific options to use while opening some file types (cojt,coiges etc.) from Windows Explorer.
    /// </summary>
    public enum ActivateOptions
    {
        /// <summary>
        /// Default Ensuite behavior.
        /// </summary>
        None = 0,

        /// <summary>
        /// Opens Ensuite in Assembly Designer mode.
        /// </summary>
        DesignMode = 1,

        /// <summary>
        /// Skips Error UI while loading input file.
        /// </summary>
        NoErrorUI = 2,

        /// <summary>
        /// Turns off splash screen.
        /// </summary>
        NoSplashScreen = 4
    }
}
