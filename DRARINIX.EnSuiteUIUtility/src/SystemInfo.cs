using System;
using System.Collections.Generic;
using System.Management;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// The hardware identity of this computer that the licence authorisation sends: processor, board and BIOS
    /// serial numbers (read through WMI; empty where the system does not report them).
    /// </summary>
    public class SystemInfo
    {
        private static SystemInfo s_SystemInfo;

        public string ProcessorID = string.Empty;

        /// <summary>The first processor's id.</summary>
        public string CPUID = string.Empty;

        /// <summary>The ids of the other processors, joined with ','.</summary>
        public string OtherCPUIDs = string.Empty;

        public string MotherBrdNum = string.Empty;

        public string BIOSNum = string.Empty;

        public static SystemInfo m_SystemInfoSettings
        {
            get
            {
                if (s_SystemInfo == null)
                    s_SystemInfo = Read();
                return s_SystemInfo;
            }
        }

        private static SystemInfo Read()
        {
            SystemInfo info = new SystemInfo();
            List<string> processors = QueryAll("Win32_Processor", "ProcessorId");
            if (processors.Count > 0)
            {
                info.ProcessorID = processors[0];
                info.CPUID = processors[0];
                info.OtherCPUIDs = string.Join(",", processors.GetRange(1, processors.Count - 1).ToArray());
            }
            List<string> boards = QueryAll("Win32_BaseBoard", "SerialNumber");
            if (boards.Count > 0)
                info.MotherBrdNum = boards[0];
            List<string> bios = QueryAll("Win32_BIOS", "SerialNumber");
            if (bios.Count > 0)
                info.BIOSNum = bios[0];
            return info;
        }

        private static List<string> QueryAll(string className, string property)
        {
            List<string> values = new List<string>();
            try
            {
                using (ManagementClass management = new ManagementClass(className))
                {
                    foreach (ManagementObject item in management.GetInstances())
                    {
                        object value = item[property];
                        if (value != null && value.ToString().Trim().Length > 0)
                            values.Add(value.ToString().Trim());
                    }
                }
            }
            catch (Exception)
            {
                // No WMI on this system: the value stays empty.
            }
            return values;
        }
    }
}
