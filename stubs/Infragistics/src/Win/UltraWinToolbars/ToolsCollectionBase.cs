// Stand-in for the Infragistics control library, built on WinForms: a collection of tools found by key.
namespace Infragistics.Win.UltraWinToolbars
{
    public abstract class ToolsCollectionBase
    {
        /// <summary>The tool of the key, or null.</summary>
        public abstract ToolBase this[string key] { get; }
    }
}
