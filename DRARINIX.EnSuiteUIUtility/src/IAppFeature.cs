namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// An application tool loaded from a profile add-in DLL: it gets the application and runs.
    /// </summary>
    public interface IAppFeature
    {
        IAppInterface IAPPINTERFACE { get; set; }

        void Execute();
    }
}
