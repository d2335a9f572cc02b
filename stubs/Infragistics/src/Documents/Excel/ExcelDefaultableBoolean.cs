// Stand-in for the Infragistics control library, built on WinForms: a yes, no or unset value of a workbook setting.
namespace Infragistics.Documents.Excel
{
    public enum ExcelDefaultableBoolean
    {
        Default,
        True
    }
}
