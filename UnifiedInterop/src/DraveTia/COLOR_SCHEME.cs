/*
 * Two channel orders; RGB is 0, so a zeroed value reads as RGB.
 */
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public enum COLOR_SCHEME {
	  RGB = 0,
	  BGR = 1
	}
}
