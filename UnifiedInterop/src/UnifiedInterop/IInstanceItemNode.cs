using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface that wrapps the exported features of instance node(component)
	// to enable configurations in NX
	// (UGNodeTreeItemOps) in NX
	[Guid("45e4e488-f6e9-4f6c-b3bf-8206a0458d26")]
	[ComVisible(true)]
	public interface IInstanceItemNode
	{
		
		// This API is used to get the no of matrix off per node.
		unsafe void GetTransformationMatrixSize(int* MatrixSize_out);
		
		
		// This API is used to transformation matrix values gets exported as double*
		unsafe void GetTransformationMatrixValue(ref double* TransMat_out);
		

		// This API is used to get the instance properties for the instance node
		void GetInstanceGeneralProperty(
			 PROPERTY Property_in, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValuesUnit_out, 
			 out VALUE_TYPE PropertyValuesType_out
			);
		
		// This API is used to get the count of count of properties stored in the instance node
		int GetInstancePropertiesCount();
		
		// This API is used to get the properties of the instance node i.e override interpretation...
		void GetInstancePropertyAt(
			 int Index_in, 
			 out string PropertyNames_out, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValueUnit_out, 
			 out VALUE_TYPE PropertyValueType_out, 
			 out CAD_MODULE CADModuleType_out
			);
		
		// This API is used to get the instance name.
		string GetInstanceName();
		
		// This API is used to get the design variant for this instance
		IDesignVariant GetVariant();
		
		
		// This API is used to get the IsAssembly information of the instance.
		short GetIsAssembly();
		
		// This API is used to get whether the document is missing or not.
		short IsFileMissing();
		
		// This API is used to get the color of the instance.
		DRARINIXColor GetColor();

		// This API is used to get whether the instance is visible or not.
		short IsInstanceVisible();

		// This API is used to get whether the instnace is suppressed or not.
		short IsInstanceSuppressed();
		
		// Sets the path referenced while building the tree in interopcore
		// This path will be input for writing transformation.
		unsafe void SetRelativeComponentPath(
			 sbyte* LastReferencedPath_in);


		// Get the Relative Path
		// this path will set at the time of data exchange conversion
		string GetRelativeComponentPath();
	}
}
