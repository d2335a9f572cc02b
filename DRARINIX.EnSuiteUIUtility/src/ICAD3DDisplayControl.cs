namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A display control that shows the 3-D models of a kernel session.
    /// </summary>
    public interface ICAD3DDisplayControl
    {
    }
}
