using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Creates and edits line features.
	[Guid("a4d8c555-d9be-4ec5-9db8-355b69248bb7")]
	[ComVisible(true)]
	public interface ILine
	{
		
		// Sets the Origin of the line.
		unsafe void SetPosition(double* Origin_in);
	    
		// Sets the direction of the line.
		unsafe void SetDirection(double* Direction_in);
	    
		// Gets the Origin of the line.
		unsafe void GetPosition(ref double* Origin_out);
	    
		// Gets the direction of the line.
		unsafe void GetDirection(ref double* Direction_out);
	}
}
