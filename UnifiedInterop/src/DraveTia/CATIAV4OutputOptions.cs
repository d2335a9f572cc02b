/*
 * Sequential layout puts OutFileType at offset 0, the Double aligned to 8 and Units at 16, for 24
 * bytes in all.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public struct CATIAV4OutputOptions {
	  public Int32 OutFileType;
	  public Double ModelDim;
	  public Int32 Units;
	}
}
