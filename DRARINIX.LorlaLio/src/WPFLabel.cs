namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Adds nothing to the WPF Label. Only the type differs.
    /// </summary>
    public class WPFLabel : System.Windows.Controls.Label
    {
        public WPFLabel()
            : base()
        {
        }
    }
}
