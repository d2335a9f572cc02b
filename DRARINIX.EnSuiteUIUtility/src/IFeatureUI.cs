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

        /// <summary>The title shown for the feature.</summary>
        string GetDisplayTitle();

        /// <summary>The key of the feature's own toolbar of options, or null when it has none.</summary>
        string GetSubToolbar();

        /// <summary>Several tools of the sub toolbar can be on at once.</summary>
        bool IsSubToolbarMultiSelect();

        /// <summary>Turns an option of the feature on or off (its sub toolbar's tool keys).</summary>
        void SetSubOption(string optionKey, bool value);

        /// <summary>The feature's window is docked in the document (rather than floating).</summary>
        bool IsFeatureUIDocked();

        bool HasUI();

        int GetFeatureUIHeight();

        void HelpButtonClicked();

        void ReDraw();

        void Redraw_CoreProfile();
    }
}
