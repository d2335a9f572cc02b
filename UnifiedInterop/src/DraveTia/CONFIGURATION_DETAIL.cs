/*
 * A single choice, not flags: 3 equals 1|2, so OR-ing two members yields a third member instead of
 * a combination.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum CONFIGURATION_DETAIL {
	  CONFIGURATION_NONE = 0,
	  CONFIGURATION_MODEL = 1,
	  CONFIGURATION_FAMILYTABLE = 2,
	  CONFIGURATION_CONFIGURATION = 3,
	  CONFIGURATION_REFERENCESET = 4,
	  CONFIGURATION_REPRESENTATION = 5
	}
}
