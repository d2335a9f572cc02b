/*
 * Two export flags at 2 and 8; both together give 10.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum EXPORT_FILTERS {
	  ProcessAsNURBS = 2,
	  UseExistingComponentFiles = 8
	}
}
