using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The product's own main form (BasicInfo/ApplicationUI in ApplicationInfo.xml).
    /// </summary>
    public interface IApplicationUI
    {
        ImageList GetIconImageList();

        Image GetIconFromResource(string ImageName);
    }
}
