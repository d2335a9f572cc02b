namespace DRARINIX.EnSuiteUIUtility
{
    public class DisplayControlBase : System.Windows.Forms.UserControl
    {
    }
}
