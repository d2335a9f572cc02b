// Stand-in for the Infragistics control library, built on WinForms: an Excel workbook held in memory: worksheets of rows and cells with their formats; BIFF8Writer writes it to a file.
namespace Infragistics.Documents.Excel
{
    public class Workbook
    {
        private readonly WorksheetCollection worksheets;

        public Workbook() { worksheets = new WorksheetCollection(); }

        public WorksheetCollection Worksheets { get { return worksheets; } }
    }
}
