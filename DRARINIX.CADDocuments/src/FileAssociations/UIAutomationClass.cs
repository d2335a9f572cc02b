using System.Windows.Automation;

namespace DRARINIX.CADDocuments.FileAssociations
{
    /// <summary>
    /// Helpers that search the UI Automation tree below a given element; both return null on an
    /// empty name or null element.
    /// </summary>
    class UIAutomationClass
    {
        /// <summary>
        /// Method to find the element whose property matches the control name
        /// </summary>
        /// <param name="controlName">controlName</param>
        /// <param name="Pid">Pid</param>
        /// <param name="rootElement">rootElement</param>
        /// <returns>Returns the matching element</returns>
        public static AutomationElement FindChildElement(string controlName, AutomationProperty Pid, AutomationElement rootElement)
		{
            // An empty name or missing root gives null instead of a query, which callers treat as
            // not found.
            if (controlName == "" || rootElement == null)
                return null;

            Condition condition = new PropertyCondition(Pid, controlName, PropertyConditionFlags.IgnoreCase);

            // Subtree scope includes the root element itself and all descendants, so the root can
            // match its own condition.
            return rootElement.FindFirst(TreeScope.Subtree, condition);
        }

        /// <summary>
        /// Method to find the child element
        /// </summary>
        /// <param name="controlName">controlName</param>
        /// <param name="parentElement">parentElement</param>
        /// <returns>Returns the child element</returns>
        public static AutomationElement FindFirstChild(string controlName, AutomationElement parentElement)
        {
            if (controlName == "" || parentElement == null)
                return null;

            // Collects every descendant so names can be compared after trimming, which a
            // PropertyCondition cannot do.
            AutomationElementCollection childElements = parentElement.FindAll(TreeScope.Subtree, Condition.TrueCondition);

            foreach (AutomationElement child in childElements)
            {
                // Case-insensitive comparison of the trimmed display name; the first match in tree
                // order wins.
                if (string.Compare(child.Current.Name.Trim(), controlName, true) == 0)
                {
                    return child;
                }
            }
            return null;
        }
    }
}
