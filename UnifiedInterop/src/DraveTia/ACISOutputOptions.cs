/*
 * Sequential option struct with a single Int32, so it occupies exactly four bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public struct ACISOutputOptions {
	  public Int32 Units;
	}
}
