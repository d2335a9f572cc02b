// Stand-in for the translator engine's programs: their progress, as the lines the application reads from standard
// output ("Reading Processing Face ( i ) [ n ]", "Reading Processing Body ( i ) [ n ]").
using System;
using DRARINIX.EnSuiteUIUtility;

namespace EnSuiteTranslation
{
    /// <summary>
    /// The engine's progress, as the lines the application reads from standard output.
    /// </summary>
    internal sealed class ConsoleProgress : ICCEProgressDialog
    {
        public void CustomizeStatusMessage(string status_message, int current_entity, int total_entity)
        {
            Console.WriteLine("Reading Processing Face ( " + current_entity + " ) [ " + total_entity + " ]");
        }

        public void CustomizeStatusMsgForPartFiles(string status_message, int currentBdyindex, int totalBdyCnt, int currentfaceindex = 0, int totalfacecnt = 0)
        {
            Console.WriteLine("Reading Processing Body ( " + currentBdyindex + " ) [ " + totalBdyCnt + " ]");
        }

        public void CustomizeVerboseMessage(string verbose_message)
        {
            Console.WriteLine(verbose_message);
        }

        public void ProcessCompleted()
        {
        }
    }
}
