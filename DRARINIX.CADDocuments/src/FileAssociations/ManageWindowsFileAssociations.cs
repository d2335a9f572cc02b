using System;
using System.Windows.Automation;

namespace DRARINIX.CADDocuments.FileAssociations
{
    /// <summary>
    /// Class to manage the Windows default file associations
    /// </summary>
    class ManageWindowsFileAssociations
    {
         /// <summary>
        /// Timer variable
        /// </summary>
        private System.Timers.Timer m_AppActivateTimer;

        /// <summary>
        /// A value indicating whether it is timed out
        /// </summary>
        private bool IsTimedOut;

        /// <summary>
        /// Method to handle the ActivateTimer_Tick event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ActivateTimer_Tick(Object sender, EventArgs e)
        {
            // Runs on a thread-pool thread because this is a System.Timers.Timer; the polling
            // loops read the flag between attempts and give up with -1 once it is set.
            IsTimedOut = true;
        }

        /// <summary>
        /// Method to select the application from the list of applications
        /// </summary>
        /// <param name="AppName">AppName</param>
        /// <returns>Return the status code</returns>
        private int SelectApplicationFromDefaultList(string AppName)
        {
           // The Settings window is located by its class name anywhere under the desktop; if it
           // has not appeared yet the method fails at once instead of waiting.
           AutomationElement rootElement = UIAutomationClass.FindChildElement("ApplicationFrameWindow", AutomationElement.ClassNameProperty, AutomationElement.RootElement);

            if (rootElement == null)
                return -1;

            AutomationElement childElement = null;
            SelectionItemPattern itemPattern = null;

            // Find the Application list item
            do
            {
                // Checked on every pass so the search stops after the 60 second timer set by
                // LaunchAssociationApp; without the timer this loop would spin until the item
                // appears.
                if (IsTimedOut == true)
                    return -1;

                childElement = UIAutomationClass.FindFirstChild(AppName, rootElement);

                // Waits 100 ms between searches so the full subtree walk in FindFirstChild is not
                // repeated back to back while the list is still loading.
                if (childElement == null)
                    System.Threading.Thread.Sleep(100);
            }
            while (childElement == null);

            // GetCurrentPattern throws InvalidOperationException when the element does not support
            // the pattern or has gone away; that case is reported as -1.
            try
            {
                if (childElement != null)
                {
                    itemPattern = childElement.GetCurrentPattern(SelectionItemPattern.Pattern) as SelectionItemPattern;
                    if (itemPattern != null)
                        itemPattern.Select();
                }
            }
            catch (InvalidOperationException)
            {
                 return -1;
            }

            AutomationElement targetElement = null;

            // Click the button of the application list item
            do
            {
                // The button may be created only after the item is selected, so this loop also
                // polls until it exists or the timer fires.
                if (IsTimedOut == true)
                    return -1;

                targetElement = UIAutomationClass.FindChildElement("Button", AutomationElement.ClassNameProperty, childElement);

                // A found button ends the loop even if it has no InvokePattern, so 0 is returned
                // without a click in that case.
                if (targetElement != null) 
                {
                    InvokePattern ip3 = targetElement.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;

                    if (ip3 != null)
                        ip3.Invoke();
                }
            }
            while (targetElement == null);

            return 0;
        }
        /// <summary>
        /// Method to launch the application association window
        /// </summary>
        /// <param name="AppName">AppName</param>
        /// <returns>Return the status code</returns>
        public int LaunchAssociationApp(string AppName)
        {
            try
            {
                ApplicationActivationManager appActiveManager = new ApplicationActivationManager();
                uint pid;
                // Opens the default-apps page of the Settings app by its application user model
                // ID, passing the page and target list as arguments.
                appActiveManager.ActivateApplication("windows.immersivecontrolpanel_cw5n1h2txyewy!microsoft.windows.immersivecontrolpanel", "page=SettingsPageAppsDefaults&target=SettingsPageAppsDefaultsDefaultAppsListView",
                    ActivateOptions.None, out pid);

                // One-shot 60000 ms (60 second) limit for both polling loops; AutoReset false
                // means the flag is set once and never cleared.
                m_AppActivateTimer = new System.Timers.Timer(60000);
                m_AppActivateTimer.Elapsed += new System.Timers.ElapsedEventHandler(ActivateTimer_Tick);
                m_AppActivateTimer.AutoReset = false;
                m_AppActivateTimer.Enabled = true;

                return SelectApplicationFromDefaultList(AppName);
            }
            catch (Exception)
            {
                // Any failure, including activation of the Settings app, is returned as -1 rather
                // than thrown to the caller.
                return -1;
            }
        }
    }
}
