namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// How a file is opened: SHELLMODE loads the model into the kernel session, PREVIEW is the quick (linked) view.
    /// </summary>
    public enum DOCUMENTMODE
    {
        SHELLMODE,
        PREVIEW
    }
}
