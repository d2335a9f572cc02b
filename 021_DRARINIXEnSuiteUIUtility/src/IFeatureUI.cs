namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A feature (tool with its own UI) that runs inside a document, such as a compare or a measurement.
    /// </summary>
    public interface IFeatureUI
    {
        IDocument Document { get; set; }

        void Initialize();

        void End();

        string GetFeatureName();

        bool HasUI();

        int GetFeatureUIHeight();

        void HelpButtonClicked();

        void ReDraw();

        void Redraw_CoreProfile();
    }
}
