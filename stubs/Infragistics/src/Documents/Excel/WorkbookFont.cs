// Stand-in for the Infragistics control library, built on WinForms: the font of a cell format.
namespace Infragistics.Documents.Excel
{
    public class WorkbookFont
    {
        public string Name { get; set; }

        public ExcelDefaultableBoolean Bold { get; set; }
    }
}
