namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Adds nothing to the WPF TextBlock. Only the type differs.
    /// </summary>
    public class WPFTextBlock : System.Windows.Controls.TextBlock
    {
        public WPFTextBlock()
            : base()
        {
        }
    }
}
