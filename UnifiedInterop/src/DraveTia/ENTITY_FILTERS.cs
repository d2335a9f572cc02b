/*
 * Entity flags, one bit each. With no [Flags] attribute, SOLIDS|SHEETS prints as 3, and all eight
 * together give 255.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum ENTITY_FILTERS {
	  PROCESS_NONE = 0,
	  PROCESS_SOLIDS = 1,
	  PROCESS_SHEETS = 2,
	  PROCESS_WIRES = 4,
	  PROCESS_POINTS = 8,
	  PROCESS_DATUMS = 16,
	  PROCESS_SKETCHES = 32,
	  PROCESS_FACETS = 64,
	  PROCESS_PMI = 128
	}
}
