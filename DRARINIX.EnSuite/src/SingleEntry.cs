/*
 * Returns the single-instance proxy type, and gets the application UI from an interface only when
 * it is an EnSuiteClass.
 */
using System;

using System.Runtime;
using DRARINIX.EnSuiteUIUtility;


namespace DRARINIX.EnSuite {
    public sealed class SingleEntry {
        public static Type GetType() {
            return typeof(DRARINIX.EnSuiteUIUtility.SingleInstanceProxy);
        }
        public static IApplicationUI GetSingleInstanceEnforcer(IAppInterface appIntf) {
            // A null argument or any other implementation gives null.
            return (appIntf as EnSuiteClass)?.GetApplicationUI();
        }
    }
}
