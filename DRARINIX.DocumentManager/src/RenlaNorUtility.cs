/*
 * Loads RenlaNor.dll from the application's startup folder on every call, finds the
 * RenlaNor.LicenseEntryClass type through ApplicationDocument.GetTypeFromDocType, creates an
 * instance and asks it for a CPU ID through ILicenseEntry.
 */
using System;
using DRARINIX.EnSuiteUIUtility;
using System.Reflection;
using System.Management;
using System.Windows.Forms;

namespace DRARINIX.DocumentManager
{
  internal class RenlaNorUtility
  {
    // project name: RenlaNor
    // class name: LicenseEntryClass
    // function name: DRARINIXGetCPUID()

    internal static string GetCPUIDFromRENLANOR()
    {
      // Start off by initializing the CPU ID to NULL
      string strCPU_ID = null;

      
      Assembly ccedoc;
      Type tyleClass;
      ILicenseEntry renlanorClass = null;

      ccedoc = Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, "RenlaNor.dll"));
      tyleClass = ApplicationDocument.GetTypeFromDocType("RenlaNor.LicenseEntryClass", ccedoc);

      if (tyleClass != null)
      {
        // The as cast gives null when the created object does not implement ILicenseEntry, so the
        // method returns null rather than throwing; it also returns null when the type is not
        // found.
        renlanorClass = Activator.CreateInstance(tyleClass) as ILicenseEntry;
        if (renlanorClass != null)
        {
          strCPU_ID = renlanorClass.DRARINIXGetCPUID();

        }
      }
      return(strCPU_ID);
    }
  }
}
