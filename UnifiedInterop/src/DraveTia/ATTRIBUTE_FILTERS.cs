/*
 * Attribute flags, one bit each: ATTACH_ATTRIBS_ALL is bit 1 alone, not the others combined, and
 * LAYER|IDENTIFIER gives 6.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum ATTRIBUTE_FILTERS {
	  ATTACH_ATTRIBS_NONE = 0,
	  ATTACH_ATTRIBS_ALL = 1,
	  ATTACH_IDENTIFIER = 2,
	  ATTACH_LAYER = 4,
	  ATTACH_PERSISTANT_ID = 8,
	  ATTACH_PUBLICATIONS = 16,
	  ATTACH_DOCUMENT_ID = 32
	}
}
