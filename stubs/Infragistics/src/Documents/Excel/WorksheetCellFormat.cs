// Stand-in for the Infragistics control library, built on WinForms: the format of a cell or row: font, alignment, border colours and fill colour.
using System.Drawing;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCellFormat
    {
        private readonly WorkbookFont font = new WorkbookFont();

        public WorkbookFont Font { get { return font; } }

        public HorizontalCellAlignment Alignment { get; set; }

        public Color TopBorderColor { get; set; }

        public Color BottomBorderColor { get; set; }

        public Color LeftBorderColor { get; set; }

        public Color RightBorderColor { get; set; }

        public Color FillPatternForegroundColor { get; set; }
    }
}
