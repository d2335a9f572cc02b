// Stand-in for the Infragistics control library, built on WinForms: a column of a worksheet: its width in 1/256 of a character, and whether it is hidden.
namespace Infragistics.Documents.Excel
{
    public class WorksheetColumn
    {
        internal WorksheetColumn(int index) { Index = index; }

        public int Index { get; }

        /// <summary>The width in 1/256 of a character; 0 keeps the default width.</summary>
        public int Width { get; set; }

        public bool Hidden { get; set; }
    }
}
