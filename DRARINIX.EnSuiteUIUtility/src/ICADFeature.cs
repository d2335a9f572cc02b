namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A feature (tool pane) of a CAD document that takes picks from the display. While it is the active feature
    /// the document hooks these methods to the pick tool's events (picked, mouse move, validate, mouse up).
    /// </summary>
    public interface ICADFeature
    {
        /// <summary>An entity was picked; true when the feature used the pick.</summary>
        bool pickProperty(PickEventArgs e);

        /// <summary>The mouse moved over the model while picking; true when the feature highlighted something.</summary>
        bool pickMouseMoveProperty(PickEventArgs e);

        /// <summary>Filters the picked entities (ID pairs) before they are accepted.</summary>
        void PickValidate(ref System.Collections.ArrayList selectedIDPairs);

        /// <summary>The mouse button was released after a pick.</summary>
        void pickMouseUpProperty();
    }
}
