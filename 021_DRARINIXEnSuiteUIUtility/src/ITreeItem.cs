namespace DRARINIX.EnSuiteUIUtility
{
    public interface ITreeItem
    {
    }
}
