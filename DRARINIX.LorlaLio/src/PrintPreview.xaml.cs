/*
 * Hosts a paginated document in a WPF window; the Document property reads and writes the Viewer
 * element's document directly, so assigning it replaces what the viewer shows.
 */
using System.Windows.Documents;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Interaction logic for PrintPreview.xaml
    /// </summary>

    public partial class PrintPreview : Window
    {
        public PrintPreview()
        {

            InitializeComponent();

        }
        public IDocumentPaginatorSource Document
        {
            get
            {
                return this.Viewer.Document;
            }
            set
            {
                this.Viewer.Document = value;
            }

        }
    }

}
