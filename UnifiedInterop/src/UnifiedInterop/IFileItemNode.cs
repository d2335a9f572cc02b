using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface that wrapps the exported features of node(component)
	// to enable configurations in NX
	// (UGNodeTreeItemOps) in NX
	[Guid("dfa4ad6e-d339-3e6b-aaf9-5914e81b3ad7")]
	[ComVisible(true)]
	public interface IFileItemNode
	{
		// Set whether the component is Assembly or Part
		void SetIsAssembly(
			 short IsAssembly_in);
		
		// Get whether the component is Assembly or Part
		short GetIsAssembly();
		
		// Get Physical Location of Component
		string GetLocation();
		
		// Sets the Transformation Matrix for Sheet Metal Usecase.
		// Client can create their own flat pattern based on this.
		//
		//
		// TransMat_in - Raw pointer to array containing transformation matrix values.
		// Please refer CatalogSDK.CatSDKResults.CatSDKTfMatrix size for sample.
        unsafe void SetTransformationMatrix(
			 int MatrixSize_in, 
			 ref double* TransMat_in);
		
		
		// Get value for the property.
		string GetValue(
			 PROPERTY PropertyName_in);
		
		// Get the shown Name of the Node
		string GetName();
		// Gets the node name from back end which can be
		// used to send informations.
		string GetNodeName();
		
		// Gets whether File is missing or present
		// Returns TRUE if Missing return FALSE if present.
		short IsFileMissing();
		
		// Set the unit of the Node
		unsafe void SetUnit(sbyte* Unit_in);
		
		// Gets the Unit of Node
		string GetUnit();
		
		// Gets the file name of the preview image stored in
		// disk
		string GetPreviewImage();
		
		// Sets the path of the preview image file.
		unsafe void SetPreviewImage(sbyte* PreviewImagePath_in);

		// Returns the instance name.
		string GetInstanceName();
		
		
		// Gets the size and the values of the transformation matrix
		unsafe void GetTransformationMatrixSize(int* MatrixSize_out);
		/// <summary>
		/// The callee writes the pointer itself through the ref argument. A raw double pointer
		/// carries no length, so the number of entries to read comes only from the count returned
		/// by GetTransformationMatrixSize. Fetch that count first and never read past it. If the
		/// count is zero, read nothing from the returned pointer.
		/// </summary>
		unsafe void GetTransformationMatrixValue(ref double* TransMat_out);

		// Gets the tesselation node for the current node.
		void GetAssociatedTessFileNode(
			 short IsEdgeTesselationReq, 
			 IDataExchange OldDataExchange, 
			 ref IDataExchange NewDataExchange, 
			 ref IFileItemNode TesselationTree
			);

		// Sets the path of the mfginfo
		void SetMfgInfo(
			 string MfgInfoPath_in);
		
		// Gets the Mfg Info path of the node
		// This path is input to MfgInfo library
		void GetMfgInfo(out string MfgInfoPath_out);
		
		
		// Add properties for instances like Material, Geometric Tolerance
		unsafe void AddInstanceProperty(
			 PROPERTY Property_in, 
			 sbyte* Value_in, 
			 UNITS ValueUnits_in, 
			 VALUE_TYPE ValueType);
		
		
		// This API is used to retrive the project instanceproperty for the file node
		void GetInstanceProperty(
			 PROPERTY PropertyName_in, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValuesUnit_out, 
			 out VALUE_TYPE PropertyValuesType_out
			);
		
		// Gets the ASCII name of the Node.
		string GetASCIIName();
		
		// Gets unique name of the Node.
		string GetUniqueName();

		
		// Sets the overrides that needs to be applied for individual component.
		unsafe void SetOverrides(
			 ITreeNode OverridenTreeNode_in, 
			 OVERRIDE_PROPERTY Property_in, 
			 sbyte* Value_in, 
			 UNITS ValueUnits_in, 
			 VALUE_TYPE ValueType
			);
		
		
		// Gets the count of overrides that needs to be applied for individual component.
		int GetOverridesCount();
		
		
		// Gets the overrides that needs to be applied for individual component.
		void GetOverrideAt(
			 int Index_in, 
			 ref ITreeNode OverridenTreeNode_out, 
			 out OVERRIDE_PROPERTY OverridePropertyType_out, 
			 out string OverridePropertyValue_out, 
			 out UNITS OverridePropertyValueUnit_out, 
			 out VALUE_TYPE OverridePropertyValuesType_out
			);
		
	
		// Adds Instance Meta Properties on to the instance node.
		// This is like a custom attributes and not parsed by interopcore will be stored in esbjects.
		unsafe void AddInstanceMetaProperty(
			 sbyte* Property_in, 
			 sbyte* Value_in, 
			 UNITS ValueUnits_in, 
			 VALUE_TYPE ValueType, 
			 CAD_MODULE ModuleType_in
			);
		
		// Gets count of Custom Instance Meta Properties
		int GetInstanceMetaPropertiesCount();
		
		// GEts the Custom Instances meta properties added.
		void GetInstanceMetaPropertyAt(
			 int Index_in, 
			 out string PropertyName_out, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValueUnit_out, 
			 out VALUE_TYPE PropertyValueType_out, 
			 out CAD_MODULE CADModuleType_out
			);
		
		// Gets properties associated with the comp node
		void GetDocumentGeneralProperty(
			 PROPERTY Property_in, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValuesUnit_out, 
			 out VALUE_TYPE PropertyValuesType_out
			);
		
		// Gets the count of file node properties
		int GetDocumentPropertiesCount();
		
		// Gets file node properties 
		void GetDocumentPropertyAt(
			 int Index_in, 
			 out string PropertyName_out, 
			 out string PropertyValue_out, 
			 out UNITS PropertyValueUnit_out, 
			 out VALUE_TYPE PropertyValueType_out
			);
		
		// Gets Type of the File (Part, Assembly or Drawing).
		DOCUMENT_TYPE GetDocumentType();
		
		// Creates Feature node for the file node.
		IFeature CreateFeature(
			 FEATURE_TYPE type_in);		
		
		// Sets the material for the feature.
		unsafe void SetMaterial(sbyte* MaterialName_in);
		// Adds what material properties that needs to be fetched.
		void AddMaterialProperty(
			 MATERIAL_PROPERTY enumMaterialProperty_in, 
			 MATERIAL_PROPERTY_INFO MaterialPropertyInfo_out
			);
		
		// Gets the variant that needs to used for seed file node
		IDesignVariant GetVariant();
		
		// Gets the count of design variants that needs to be applied to the instances
		int GetVariantsCount();
		
		// Gets the design variants that needs to be applied to the instances
		IDesignVariant GetVariantAt(
			 int Index_in);
		
		// Adds variants that needs to be applied to the instances
		unsafe IDesignVariant AddVariant(sbyte* VariantName_in);
		
		// Gets the instanceownerid
		int GetComponentID();
		
		// Get the instance node associated with it.
		IInstanceItemNode GetInstanceNode();
		
		// Adds the view data comes out of eSbjects. This can be used to transfer the viewer data in files to memory device.
		unsafe IViews AddViewData(sbyte* Text_in);
	}
}
