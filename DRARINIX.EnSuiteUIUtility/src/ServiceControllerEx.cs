using System;
using System.ServiceProcess;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A system service that a job needs running (the update's "WebClient"). Where the system has no service
    /// manager, the service's work needs no service and it counts as running.
    /// </summary>
    public class ServiceControllerEx
    {
        private readonly string m_ServiceName;

        public ServiceControllerEx(string serviceName)
        {
            m_ServiceName = serviceName;
        }

        public bool IsServiceStarted()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return true;
            try
            {
                using (ServiceController service = new ServiceController(m_ServiceName))
                    return service.Status == ServiceControllerStatus.Running;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>Starts the service and waits up to 30 seconds for it; false when it does not run.</summary>
        public bool StartService()
        {
            if (IsServiceStarted())
                return true;
            try
            {
                using (ServiceController service = new ServiceController(m_ServiceName))
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    return service.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
