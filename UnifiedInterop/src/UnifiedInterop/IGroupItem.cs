using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
	// Interface that represents Group Nodes of New Assembly Catalog.
	// It can stores file nodes as a components
	// This node will created by client and passed to interopcore for adding Instance node as its parent.
	// Available Group Nodes will be .
	// ESDataGroupSet , ESDataGroupPart , ESDataGroupRelation ,
	// ESDataGroupSketch ,ESDataGroupDrawingRepresentation.
	[Guid("413222b7-7d61-3185-9e5a-bf2f7d44311d")]
	[ComVisible(true)]
	public interface IGroupItem
	{		
		// Get the child count of the Group Node
		void GetChildCount(
			 ref uint NoOfChild_out);

		
		// Gets the Child Nodes present in the Group Node at Index mentioned.
		ITreeNode GetChildAt(
			 int Index_in);

		
		// Gets the subtype of the group node.
		ESDATASUBTYPE GetGroupType();

		
		// Sets the Group Node Type.
		void SetGroupType(
			 ESDATASUBTYPE GroupType_in);

		
		// Gets the Name of the Group
		string GetName();
	}
}
