// Stand-in for the Infragistics control library, built on WinForms: the worksheets of a workbook.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCollection : IEnumerable<Worksheet>, IEnumerable
    {
        private readonly List<Worksheet> list = new List<Worksheet>();
        public Worksheet Add(string name)
        {
            Worksheet worksheet = new Worksheet(name);
            list.Add(worksheet);
            return worksheet;
        }

        public IEnumerator<Worksheet> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
