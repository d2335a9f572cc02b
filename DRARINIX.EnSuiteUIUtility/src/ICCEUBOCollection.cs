namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The uniform buffer objects the shaders of one display control share.
    /// </summary>
    public interface ICCEUBOCollection
    {
    }
}
