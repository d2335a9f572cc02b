/*
 * Two single-bit option values; OR-ing both gives 3.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum ADDITIONAL_OPTIONS {
	  PROCESS_FEATURES = 1,
	  PROCESS_USER_PARAMS = 2
	}
}
