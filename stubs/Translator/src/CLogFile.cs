// Stand-in for the native translator engine: the translation log (the command-line "-t" log and the batch status),
// written as a small HTML page: the input file, the output file and the lines of text set on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace DraveTia
{
    public class CLogFile
    {
        private string m_Path;
        private string m_Input;
        private string m_Output;
        private readonly List<string> m_Lines = new List<string>();

        /// <summary>Starts a log at the path; false when the file cannot be written.</summary>
        internal bool Init(string path)
        {
            m_Path = path;
            m_Input = m_Output = null;
            m_Lines.Clear();
            return Write();
        }

        internal void Close()
        {
            Write();
            m_Path = null;
        }

        /// <summary>Records the input (1) or the output (2) file of the translation, with an optional note.</summary>
        public void SetIODetails(int ioType, string path, string note)
        {
            string text = path + (string.IsNullOrEmpty(note) ? "" : " (" + note + ")");
            if (ioType == 1)
                m_Input = text;
            else if (ioType == 2)
                m_Output = text;
            Write();
        }

        /// <summary>Adds a line of text, aligned as asked, in bold when emphasised.</summary>
        public void SetText(string text, TEXT_ALIGNMENT alignment, bool emphasis)
        {
            string align = alignment == TEXT_ALIGNMENT.ALIGN_CENTER ? "center" : alignment == TEXT_ALIGNMENT.ALIGN_RIGHT ? "right" : "left";
            string html = WebUtility.HtmlEncode(text);
            m_Lines.Add("<p style=\"text-align:" + align + "\">" + (emphasis ? "<b>" + html + "</b>" : html) + "</p>");
            Write();
        }

        private bool Write()
        {
            if (string.IsNullOrEmpty(m_Path))
                return false;
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>Translation log</title></head><body>\n<table>\n");
            sb.Append("<tr><td>Input</td><td>").Append(WebUtility.HtmlEncode(m_Input ?? "")).Append("</td></tr>\n");
            sb.Append("<tr><td>Output</td><td>").Append(WebUtility.HtmlEncode(m_Output ?? "")).Append("</td></tr>\n</table>\n");
            foreach (string line in m_Lines)
                sb.Append(line).Append('\n');
            sb.Append("</body></html>\n");
            try
            {
                File.WriteAllText(m_Path, sb.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
