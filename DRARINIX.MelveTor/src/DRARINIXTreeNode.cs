/*
 * Model-tree node that ties a row in an Infragistics UltraTree to a CAD data object and answers
 * the UnifiedInterop tree-node calls used to build and query the model. Visibility is cached as a
 * short (-1 shown, 0 hidden, -100 not yet read) and mirrored into the row's text color, the data
 * object's Visibility property and, for assembly members, override entries kept on the top file
 * node; the show/hide entry point walks down the subtree and then back up through hidden parents.
 * Parent is redefined to mean the owning file node, skipping folder and drawing-sheet levels, and
 * the bounding-box, unique-reference, transform and override lookups climb through it, while
 * OriginalParent gives the raw tree parent. Each node keeps an axis-aligned box that grows toward
 * its owning files as geometry arrives. Rendering helpers build GL data, instance type codes and
 * colors, and the nested PROPERTY_STR maps property and value-type enums to and from their stored
 * names.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using DRARINIX.CoreProfileDisplayUtility;
using Infragistics.Win.UltraWinTree;
using UnifiedInterop;

namespace DRARINIX.MelveTor {
	/// <summary>
	/// Base for the node classes this file tests for (FileItemNode, FolderItemNode,
	/// DrawingSheetNode, FeatureItemNode, PMIItemNode and others); several members here are default
	/// answers that those classes can replace, such as the ISBLANK hooks and the GL data calls.
	/// </summary>
	public class DRARINIXTreeNode: UltraTreeNode, ITreeItem {
		/// <summary>
		/// -1 means visible and 0 hidden. The first read loads the value from the data object's
		/// Visibility property while the backing field still holds the -100 sentinel; after that
		/// the cached value is returned even if the stored property changes underneath.
		/// </summary>
		public virtual short ISVISIBILE {
			get {
				if(this.sIsVisible == -100) {
					this.sIsVisible = (short)(this.GetVisibilityPropertyValue() ? -1 : 0);
				}
				return this.sIsVisible;
			}
			set {
				// Any nonzero value is stored as -1, so setting 1 reads back as -1. The row is
				// greyed when hidden and black otherwise.
				if(value == 0) {
					this.sIsVisible = 0;
					this.Override.NodeAppearance.ForeColor = System.Drawing.Color.DarkGray;
				} else {
					this.sIsVisible = -1;
					this.Override.NodeAppearance.ForeColor = System.Drawing.Color.Black;
				}
				// Feature nodes change only their cached state and row color; no Visibility
				// property is written for them.
				if(this is FeatureItemNode) {
					return;
				}
				// Parent here is the owning file node, so Parent.Parent being null means this
				// non-file node belongs directly to the top file.
				bool bRootNode = false;
				if(!(this is FileItemNode) && this.Parent.Parent == null) {
					bRootNode = true;
				}
				// The property is written for every node under a non-assembly root, but in an
				// assembly only for non-file items belonging directly to the top file; deeper
				// assembly members keep their state in the overrides handled by the show/hide
				// methods. The cast assumes the root is a FileItemNode.
				if(this.RootNode != null && (!(this.RootNode as FileItemNode).IsAssembly || bRootNode)) {
					if(this.sIsVisible == 0) {
						AddInternalProperty(PROPERTY.VISIBILITY, "Hidden", UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
					} else {
						AddInternalProperty(PROPERTY.VISIBILITY, "Visible", UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
					}
				}
			}
		}
		/// <summary>
		/// Sets the render flag read by ConsiderForRender; visibility is not touched.
		/// </summary>
		public void SetRenderState(bool bNeedToRender) {
			m_bNeedToRender = bNeedToRender;
		}
		/// <summary>
		/// True only when the node is visible and its render flag, true from construction, has not
		/// been cleared.
		/// </summary>
		public bool ConsiderForRender {
			get {
				if(ISVISIBILE == 0) {
					return false;
				}
				if(m_bNeedToRender == false) {
					return false;
				}

				return true;
			}
		}
		/// <summary>
		/// Only an exact, case-sensitive "Hidden" as the first stored value reports false; a
		/// missing data object, no values or any other text count as visible.
		/// </summary>
		public bool GetVisibilityPropertyValue() {
			bool visible = true;
			if(OriginalDataObject != null) {
				StringCollection visibilityOutValues = null;
				UnifiedInterop.VALUE_TYPE ValueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
				OriginalDataObject.GetPropertyData(PROPERTY.VISIBILITY, ref visibilityOutValues, ref ValueType);
				if(visibilityOutValues != null && visibilityOutValues.Count > 0) {
					if(visibilityOutValues[0].Equals("Hidden")) {
						visible = false;
					}
				}
			}
			return visible;
		}
		/// <summary>
		/// Writes the state as an internal (isExternal false) property under the "Visibility" key.
		/// It does not update the ISVISIBILE cache or the row color, and it needs a data object.
		/// </summary>
		public void SetVisibilityPropertyValue(bool bIsVisible) {
			string Key = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.VISIBILITY);
			OriginalDataObject.AddProperty(false, Key, bIsVisible ? "Visible" : "Hidden", UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
		}
		/// <summary>
		/// Reapplies the row color from ISVISIBILE, which may first load the cached state from the
		/// data object.
		/// </summary>
		protected void SetNodeTextColor() {
			if(ISVISIBILE == 0) {
				this.Override.NodeAppearance.ForeColor = System.Drawing.Color.DarkGray;
			} else {
				this.Override.NodeAppearance.ForeColor = System.Drawing.Color.Black;
			}
		}

		//Implemention should be overridden
		public short ISBLANK {
			// Blank state comes from the GetNodeBlankStatus hook; GetNodesOfTypes treats -1 as
			// blank and skips the node together with its subtree.
			get {
				return GetNodeBlankStatus();
			}
			set {
				UpdateBlankStatusInXML(value);
			}
		}
		/// <summary>
		/// Returns 0, so a base node is never skipped as blank by GetNodesOfTypes.
		/// </summary>
		protected virtual short GetNodeBlankStatus() {
			return 0;
		}
		protected virtual void UpdateBlankStatusInXML(short sBlankState) {
		}
		/// <summary>
		/// Both accessors go through the ITreeNodeInterface view of this node rather than a field
		/// declared here.
		/// </summary>
		public DRARINIXItemObjects OriginalDataObject {
			get {
				return (this as ITreeNodeInterface).OriginalDataObject;
			}
			set {
				(this as ITreeNodeInterface).OriginalDataObject = value;
			}
		}
		/// <summary>
		/// File nodes read TAG through the FileItemNode type; other nodes use the EsId of a
		/// DRARINIXDataObjects data object. Anything else yields an empty string, which NodeID
		/// cannot convert.
		/// </summary>
		public string TAG {
			get {
				string returnValue = "";
				if(GetNodeType() == NODETYPE.FILENODE) {
					returnValue = (this as FileItemNode).TAG;
				} else if(OriginalDataObject != null && OriginalDataObject is DRARINIXDataObjects) {
					returnValue = (OriginalDataObject as DRARINIXDataObjects).GetEsId();
				}
				return returnValue;
			}
		}

		/// <summary>
		/// The raw tree parent, which may be a folder or any other node, unlike Parent.
		/// </summary>
		public UltraTreeNode OriginalParent {
			get {
				return base.Parent;
			}
		}
		/// <summary>
		/// Hides the tree parent with the owning file node. A file parent is returned as is; above
		/// a folder or drawing sheet the raw parents are climbed to the first FileItemNode; any
		/// other parent, or none, gives null. Example: in File F &gt; Folder A &gt; Folder B &gt;
		/// Body X, X's raw parent is B, B's raw parent A is not a file, A's is F, so X.Parent is F.
		/// </summary>
		public new UltraTreeNode Parent {
			get {
				DRARINIXTreeNode parentNode = base.Parent as DRARINIXTreeNode;
				if(parentNode != null) {
					if(parentNode is FileItemNode) {
						return (parentNode as FileItemNode);
					} else if(parentNode is FolderItemNode) {
						// The loop variable is typed UltraTreeNode, so node.Parent here is the raw
						// tree parent, not this redefined property.
						for(UltraTreeNode node = (parentNode as FolderItemNode); node != null; node = node.Parent) {
							if(node.Parent is FileItemNode) {
								return node.Parent;
							}
						}
						return null;
					} else if(parentNode is DrawingSheetNode) {
						for(UltraTreeNode node = (parentNode as DrawingSheetNode); node != null; node = node.Parent) {
							if(node.Parent is FileItemNode) {
								return node.Parent;
							}
						}
						return null;
					} else {
						return null;
					}
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Children are disposed first so each subtree is released before the base node itself.
		/// </summary>
		protected override void OnDispose() {
			if(Nodes.Count != 0) {
				for(int i = 0; i < Nodes.Count; i++) {
					Nodes[i].Dispose();
				}
			}
			base.OnDispose();
		}

		/// <summary>
		/// Sentinel -100 marks the visibility as not yet read from the data object.
		/// </summary>
		private short sIsVisible = -100;
		/// <summary>
		/// Cleared through SetRenderState to keep a visible node out of rendering.
		/// </summary>
		private bool m_bNeedToRender = true;
		/// <summary>
		/// Shared by every instance; the constructor takes the current value as the node Key and
		/// advances it, giving keys "1", "2", "3" in construction order for the whole process.
		/// </summary>
		private static int KeyIndex = 1;

		/// <summary>
		/// Each node starts with its own initialized box, so the min/max merges below always have a
		/// box object to compare against.
		/// </summary>
		public DRARINIXTreeNode()
			: base() {
			m_BoundingBox = new Box3D();
			m_BoundingBox.Initialize();
			Key = KeyIndex.ToString();
			KeyIndex = KeyIndex + 1;
			Override.NodeSpacingAfter = 4;//Temporarily this has been added for proper display of treenode.
		}
		/// <summary>
		/// Adds children whose type is in typeList to nodeList, keyed by node. Blank children
		/// (ISBLANK -1) and excluded file nodes are skipped along with their subtrees. With
		/// recursive set, only file and folder children are descended into. Dictionary.Add throws
		/// if nodeList already holds one of the nodes.
		/// </summary>
		public void GetNodesOfTypes(List<NODETYPE> typeList, bool recursive, ref Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> nodeList) {
			for(int i = 0; i < this.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = this.Nodes[i] as DRARINIXTreeNode;
				if(currentNode.ISBLANK == -1) {
					continue;
				}
				if(currentNode is FileItemNode) {
					if((currentNode as FileItemNode).ExcludedState)
						continue;
				}
				if(typeList.Contains(currentNode.GetNodeType()) == true) {
					nodeList.Add((DRARINIXTreeNode)currentNode, currentNode.GetNodeType());
				}
				NODETYPE nodeType = currentNode.GetNodeType();
				if(nodeType == NODETYPE.FILENODE || nodeType == NODETYPE.FOLDERNODE) {
					if(recursive == true) {
						currentNode.GetNodesOfTypes(typeList, recursive, ref nodeList);
					}
				}
			}
		}

		/// <summary>
		/// Same walk as GetNodesOfTypes without the blank and excluded filters, so every matching
		/// child under the file and folder levels is collected.
		/// </summary>
		public void GetAllNodesOfTypes(List<NODETYPE> typeList, bool recursive, ref Dictionary<DRARINIXTreeNode, UnifiedInterop.NODETYPE> nodeList)
        {
			for(int i = 0; i < this.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = this.Nodes[i] as DRARINIXTreeNode;
				if(typeList.Contains(currentNode.GetNodeType()) == true) {
					nodeList.Add((DRARINIXTreeNode)currentNode, currentNode.GetNodeType());
				}
				NODETYPE nodeType = currentNode.GetNodeType();
				if(nodeType == NODETYPE.FILENODE || nodeType == NODETYPE.FOLDERNODE) {
					if(recursive == true) {
						currentNode.GetAllNodesOfTypes(typeList, recursive, ref nodeList);
					}
				}
			}
		}

		/// <summary>
		/// Depth-first search that stops at the first child of the given type; like the collectors
		/// it descends only through file and folder nodes, and only when bRecursive is set.
		/// </summary>
		public bool IsAnyNodeOfTypeAvailable(NODETYPE nodeType, bool bRecursive) {
			bool isAvailable = false;
			for(int i = 0; i < this.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = this.Nodes[i] as DRARINIXTreeNode;
				if(nodeType == currentNode.GetNodeType()) {
					isAvailable = true;
					break;
				}
				NODETYPE currentNodeType = currentNode.GetNodeType();
				if(currentNodeType == NODETYPE.FILENODE || currentNodeType == NODETYPE.FOLDERNODE) {
					if(bRecursive && currentNode.IsAnyNodeOfTypeAvailable(nodeType, bRecursive)) {
						isAvailable = true;
						break;
					}
				}
			}
			return isAvailable;
		}

		/// <summary>
		/// List form of the search; a null or empty list returns false without visiting any child.
		/// </summary>
		public bool IsAnyNodeOfTypeAvailable(List<NODETYPE> nodeTypeList, bool bRecursive) {
			bool isAvailable = false;
			if(nodeTypeList == null || nodeTypeList.Count < 1) {
				return false;
			}
			for(int i = 0; i < this.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = this.Nodes[i] as DRARINIXTreeNode;
				if(nodeTypeList.Contains(currentNode.GetNodeType())) {
					isAvailable = true;
					break;
				}
				NODETYPE currentNodeType = currentNode.GetNodeType();
				if(currentNodeType == NODETYPE.FILENODE || currentNodeType == NODETYPE.FOLDERNODE) {
					if(bRecursive && currentNode.IsAnyNodeOfTypeAvailable(nodeTypeList, bRecursive)) {
						isAvailable = true;
						break;
					}
				}
			}
			return isAvailable;
		}

		/// <summary>
		/// GetNodeBoundingBox hands out this same object, so a caller that edits it changes this
		/// node's box directly, which IncreaseTreeBox and DecreaseTreeBox rely on.
		/// </summary>
		private Box3D m_BoundingBox = null;

		/// <summary>
		/// Stores the given object itself in this class, so later edits to that object show up in
		/// this node's box.
		/// </summary>
		public virtual void SetNodeBoundingBox(Box3D box) {
			m_BoundingBox = box;
		}

		public Box3D GetNodeBoundingBox() {
			return m_BoundingBox;
		}
		/// <summary>
		/// True when this box sticks out of parentBBox on any face. Example: parent x 0..10 and
		/// child x -2..5 gives true because -2 &lt; 0.
		/// </summary>
		private bool IsBoxIncreased(Box3D parentBBox) {
			if(parentBBox.xmin > m_BoundingBox.xmin || parentBBox.ymin > m_BoundingBox.ymin || parentBBox.zmin > m_BoundingBox.zmin ||
				parentBBox.xmax < m_BoundingBox.xmax || parentBBox.ymax < m_BoundingBox.ymax || parentBBox.zmax < m_BoundingBox.zmax) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// True when parentBBox reaches past this box on any face, which holds whenever the child
		/// does not touch all six parent faces. Example: parent x 0..10 and child x 2..5 gives
		/// true.
		/// </summary>
		private bool IsBoxReduced(Box3D parentBBox) {
			if(parentBBox.xmin < m_BoundingBox.xmin || parentBBox.ymin < m_BoundingBox.ymin || parentBBox.zmin < m_BoundingBox.zmin ||
				parentBBox.xmax > m_BoundingBox.xmax || parentBBox.ymax > m_BoundingBox.ymax || parentBBox.zmax > m_BoundingBox.zmax) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true only when none of the six faces of smallBox lies within 1e-8 of the
		/// matching face of largeBox. Only absolute gaps are compared; which side each face lies on
		/// is not checked. Example: a child touching the parent's xmin gives diff1 = 0 and so
		/// false.
		/// </summary>
		private bool IsCompletelyInside(Box3D smallBox, Box3D largeBox) {
			double EPSILON = 0.00000001;
			double diff1 = Math.Abs(smallBox.xmin - largeBox.xmin);
			double diff2 = Math.Abs(smallBox.ymin - largeBox.ymin);
			double diff3 = Math.Abs(smallBox.zmin - largeBox.zmin);
			double diff4 = Math.Abs(smallBox.xmax - largeBox.xmax);
			double diff5 = Math.Abs(smallBox.ymax - largeBox.ymax);
			double diff6 = Math.Abs(smallBox.zmax - largeBox.zmax);

			// The six face gaps go to the debug output before the comparison runs.
			System.Diagnostics.Debug.WriteLine(diff1.ToString() + " " + diff2.ToString() + " " + diff3.ToString() + " " + diff4.ToString() + " " + diff5.ToString() + " " + diff6.ToString());

			if(diff1 < EPSILON || diff2 < EPSILON || diff3 < EPSILON ||
				diff4 < EPSILON || diff5 < EPSILON || diff6 < EPSILON) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Grows the owning file node's box face by face to take in this box, editing the parent's
		/// box object in place, then repeats from that parent while anything changed. The climb
		/// ends at a node with no owning file or at the first level that already contains the box.
		/// Example: parent x 0..10 and child x -2..5 sets the parent's xmin to -2 and continues
		/// upward.
		/// </summary>
		private void IncreaseTreeBox() {
			DRARINIXTreeNode parentNode;
			if(Parent != null) {
				parentNode = Parent as DRARINIXTreeNode;
			} else {
				return;
			}

			Box3D childBBox = GetNodeBoundingBox();
			Box3D parentBBox = parentNode.GetNodeBoundingBox();

			bool m_bDimensionModified = false;
			if(childBBox.xmin < parentBBox.xmin) {
				parentBBox.xmin = childBBox.xmin;
				m_bDimensionModified = true;
			}
			if(childBBox.ymin < parentBBox.ymin) {
				parentBBox.ymin = childBBox.ymin;
				m_bDimensionModified = true;
			}
			if(childBBox.zmin < parentBBox.zmin) {
				parentBBox.zmin = childBBox.zmin;
				m_bDimensionModified = true;
			}

			if(childBBox.xmax > parentBBox.xmax) {
				parentBBox.xmax = childBBox.xmax;
				m_bDimensionModified = true;
			}
			if(childBBox.ymax > parentBBox.ymax) {
				parentBBox.ymax = childBBox.ymax;
				m_bDimensionModified = true;
			}
			if(childBBox.zmax > parentBBox.zmax) {
				parentBBox.zmax = childBBox.zmax;
				m_bDimensionModified = true;
			}

			if(m_bDimensionModified == true) {
				parentNode.SetNodeBoundingBox(parentBBox);
				parentNode.IncreaseTreeBox();
			}
		}

		/// <summary>
		/// When this box touches a face of the owning file's box, that face may rest on this child,
		/// so the parent box is reset and rebuilt as the union of its direct tree children's boxes,
		/// and the parent then updates its own parent. When no face touches, the parent box is left
		/// as it is.
		/// </summary>
		private void DecreaseTreeBox() {
			DRARINIXTreeNode parentNode;
			if(Parent != null) {
				parentNode = Parent as DRARINIXTreeNode;
			} else {
				return;
			}
			Box3D compareBox = parentNode.GetNodeBoundingBox();
			bool isCompletelyInside = false;
			if(parentNode != null) {
				isCompletelyInside = IsCompletelyInside(GetNodeBoundingBox(), compareBox);
			}
			if(isCompletelyInside == false) {
				// The reset acts on the parent's own box object, so the rebuilt union is already
				// in place before SetNodeBoundingBox stores it.
				compareBox.Initialize();//Reset Box
				// Only parentNode.Nodes, the direct tree children, are merged; deeper nodes count
				// only through those children's boxes.
				for(int i = 0; i < parentNode.Nodes.Count; i++) {
					Box3D currentBox = (parentNode.Nodes[i] as DRARINIXTreeNode).GetNodeBoundingBox();
					if(currentBox.xmin < compareBox.xmin) {
						compareBox.xmin = currentBox.xmin;
					}
					if(currentBox.ymin < compareBox.ymin) {
						compareBox.ymin = currentBox.ymin;
					}
					if(currentBox.zmin < compareBox.zmin) {
						compareBox.zmin = currentBox.zmin;
					}

					if(currentBox.xmax > compareBox.xmax) {
						compareBox.xmax = currentBox.xmax;
					}
					if(currentBox.ymax > compareBox.ymax) {
						compareBox.ymax = currentBox.ymax;
					}
					if(currentBox.zmax > compareBox.zmax) {
						compareBox.zmax = currentBox.zmax;
					}
				}
				parentNode.SetNodeBoundingBox(compareBox);
				parentNode.UpdateTreeBoundingBox();
			}
		}

		/// <summary>
		/// Call after this node's box has changed. Both tests compare against the parent's box;
		/// isBoxReduced is taken first because IncreaseTreeBox edits that same box object, which
		/// would change the reduction test. A box that both grows and shrinks runs both steps.
		/// </summary>
		public void UpdateTreeBoundingBox() {
			DRARINIXTreeNode parentNode;
			if(Parent != null) {
				parentNode = Parent as DRARINIXTreeNode;
			} else {
				return;
			}

			Box3D childBox = GetNodeBoundingBox();
			Box3D parentBox = parentNode.GetNodeBoundingBox();
			bool isBoxReduced = IsBoxReduced(parentBox);

			if(IsBoxIncreased(parentBox)) {
				IncreaseTreeBox();
			}

			if(isBoxReduced) {
				DecreaseTreeBox();
			}
		}

		/// <summary>
		/// Widens this node's box to include entityBBox, editing the stored box in place, stores
		/// it, and passes the result to the owning file node's UpdateBoundingBox so growth climbs
		/// toward the top file. It only grows; nothing here shrinks a box.
		/// </summary>
		public void UpdateBoundingBox(Box3D entityBBox) {
			Box3D currentbox = GetNodeBoundingBox();

			if(entityBBox.xmin < currentbox.xmin) {
				currentbox.xmin = entityBBox.xmin;
			}
			if(entityBBox.ymin < currentbox.ymin) {
				currentbox.ymin = entityBBox.ymin;
			}
			if(entityBBox.zmin < currentbox.zmin) {
				currentbox.zmin = entityBBox.zmin;
			}

			if(entityBBox.xmax > currentbox.xmax) {
				currentbox.xmax = entityBBox.xmax;
			}
			if(entityBBox.ymax > currentbox.ymax) {
				currentbox.ymax = entityBBox.ymax;
			}
			if(entityBBox.zmax > currentbox.zmax) {
				currentbox.zmax = entityBBox.zmax;
			}

			SetNodeBoundingBox(currentbox);

			if(Parent != null && Parent is FileItemNode) {
				(Parent as FileItemNode).UpdateBoundingBox(currentbox);
			}
		}

		/// <summary>
		/// Widens the box to include one point read from point[0..2] as x, y, z, so the array needs
		/// at least three entries. Unlike the box overload it neither calls SetNodeBoundingBox nor
		/// notifies the owning file. Example: box x 0..1 and point x 3 gives xmax 3.
		/// </summary>
		public void UpdateBoundingBox(double[] point) {
			if(m_BoundingBox.xmin > point[0]) {
				m_BoundingBox.xmin = point[0];
			}
			if(m_BoundingBox.xmax < point[0]) {
				m_BoundingBox.xmax = point[0];
			}

			if(m_BoundingBox.ymin > point[1]) {
				m_BoundingBox.ymin = point[1];
			}
			if(m_BoundingBox.ymax < point[1]) {
				m_BoundingBox.ymax = point[1];
			}

			if(m_BoundingBox.zmin > point[2]) {
				m_BoundingBox.zmin = point[2];
			}
			if(m_BoundingBox.zmax < point[2]) {
				m_BoundingBox.zmax = point[2];
			}
		}

		/// <summary>
		/// Writes the 4x4 matrix row by row as 16 space-separated numbers with no trailing space.
		/// double.ToString uses the current culture, so the decimal separator follows the machine
		/// settings.
		/// </summary>
		public string GetStringForTransMatrixArray(double[,] trans) {
			string strMatrix = "";
			for(int rowIndex = 0; rowIndex < 4; rowIndex++) {
				for(int k = 0; k < 4; k++) {
					if(rowIndex == 3 && k == 3) {
						strMatrix += trans[rowIndex, k].ToString();
					} else {
						strMatrix += trans[rowIndex, k].ToString() + " ";
					}
				}
			}
			return strMatrix;
		}

		/// <summary>
		/// Depth-first test for any INSTANCE, BODY or TESSELATION_FACESET node, looking through
		/// file and folder children; returns true at the first hit and false for an empty subtree.
		/// </summary>
		public static bool IsTesselationDocument(DRARINIXTreeNode l_FileItemNode)
		{
			bool tesselationDoc = false;
			for(int i = 0; i < l_FileItemNode.Nodes.Count; i++)
			{
				DRARINIXTreeNode currentNode = l_FileItemNode.Nodes[i] as DRARINIXTreeNode;
				switch(currentNode.GetNodeType())
				{
					case NODETYPE.FILENODE:
					case NODETYPE.FOLDERNODE:
						{
							// Inside a switch, continue moves the enclosing for loop to the next
							// child, so a sub-file with no tessellation does not end the search.
							tesselationDoc = IsTesselationDocument(currentNode);
							if(!tesselationDoc) continue;//May be inner filenodes may have tesselation type of documents
							return tesselationDoc;
						}
					case NODETYPE.INSTANCE:
					case NODETYPE.BODY:
					case NODETYPE.TESSELATION_FACESET:
						tesselationDoc = true;
						return tesselationDoc; //Return immediatley with true.
					default:
						break;
				}
			}
			return tesselationDoc;
		}
		/// <summary>
		/// Issues GL draw calls for every tessellated node under the given node;
		/// GetTessDocComBineGlFaces calls it while a display list is open. File and folder children
		/// are recursed into; instance, body and face-set children render all their faces between
		/// setting their cumulative transform and calling SetGLCurrentMatrix.
		/// </summary>
		public static void GetTessNodeFaceGlList(DRARINIXTreeNode l_FileItemNode) {
			for(int i = 0; i < l_FileItemNode.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = l_FileItemNode.Nodes[i] as DRARINIXTreeNode;

				double[] mtxTrans = null;
				// The transform is built only for children whose owning node is a file; its 16
				// values are column-major, as GetTransformationCum lays them out.
				if(currentNode.Parent != null && currentNode.Parent is FileItemNode) {
					mtxTrans = new double[16];
					currentNode.GetTransformationCum(ref mtxTrans);
				}
				switch(currentNode.GetNodeType()) {
					case NODETYPE.FILENODE:
					case NODETYPE.FOLDERNODE:
						{
							GetTessNodeFaceGlList(l_FileItemNode.Nodes[i] as DRARINIXTreeNode);
						}
						break;
					case NODETYPE.INSTANCE:
					case NODETYPE.BODY:
					case NODETYPE.TESSELATION_FACESET:
						{
							// All three geometry types are handled as TesselationItemNode here.
							TesselationItemNode tessNode = l_FileItemNode.Nodes[i] as TesselationItemNode;
							GlUtility.SetGLTransformationMatrix(mtxTrans);
							tessNode.RenderAllTesselationFace(0, null);
							GlUtility.SetGLCurrentMatrix();
						}
						break;
				}
			}
		}

		/// <summary>
		/// Records the file's tessellated faces into one GL display list and returns its id. The
		/// order matters: the list is opened under a fresh id from UniqueIDGenerator, the draw
		/// calls from GetTessNodeFaceGlList are captured into it, then gl.EndList closes it.
		/// </summary>
		public static uint GetTessDocComBineGlFaces(DRARINIXTreeNode fileNode) {
			int lglComBineFacesID = UniqueIDGenerator.GetUniqueTag();
			GlUtility.CreateNewList((uint)lglComBineFacesID);
			GetTessNodeFaceGlList(fileNode);
			gl.EndList();
			return (uint)lglComBineFacesID;
		}

		/// <summary>
		/// Needs a data object; the XML node comes straight from it.
		/// </summary>
		public XmlNode GetMetaDataNode() {
			return OriginalDataObject.GetMetaDataNode();
		}

		//Native CAD Name
		public string GetNativeCADName(DRARINIXTreeNode treeNode) {
			// Returns the NativeCAD_Name of treeNode, or null. File nodes read it as an instance
			// property; the listed data node types take the first stored value when it is
			// non-empty. Both reads run only when this node, not treeNode, has an owning file
			// node, and any other type returns null.
			string sNativeCADName = null;
			UNITS units;
			UnifiedInterop.VALUE_TYPE vt = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
			NODETYPE nodeType = treeNode.GetNodeType();
			switch(nodeType) {
				case NODETYPE.FILENODE:
					FileItemNode fileNode = treeNode as FileItemNode;
					if(Parent != null) {
						fileNode.GetInstanceProperty(PROPERTY.NATIVECAD_NAME, out sNativeCADName, out units, out vt);
					}
					break;
				case NODETYPE.INSTANCE:
				case NODETYPE.BODY:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.DOCPROPERTY:
				case NODETYPE.USERPROPERTY:
				case NODETYPE.VIEW:
				case NODETYPE.LAYER:
				case NODETYPE.FEATURENODE:
				case NODETYPE.SKETCH:
				case NODETYPE.PMI:
				case NODETYPE.PMIREF:
				case NODETYPE.INJECTIONPROPERTY:
				case NODETYPE.APPEARANCE:
				case NODETYPE.OTHERPROPERTY:
				case NODETYPE.REFSET:
					{
						StringCollection nativeCADName = null;
						if(Parent != null)
							treeNode.OriginalDataObject.GetPropertyData(PROPERTY.NATIVECAD_NAME, ref nativeCADName, ref vt);

						if(nativeCADName != null && !(string.IsNullOrEmpty(nativeCADName[0]))) {
							sNativeCADName = nativeCADName[0];
						}
					}
					break;
				default:
					break;
			}
			return sNativeCADName;
		}
		/// <summary>
		/// Maps the enum to its key through PROPERTY_STR and stores it as an internal (isExternal
		/// false) property. Data node types store it directly; file nodes replace a null value with
		/// "Not Set", and a Location also gets a location node on the FileItemObject. Any type
		/// outside the switch, such as WORKSHEET or DRAWING_SHEET, is ignored.
		/// </summary>
		public void AddInternalProperty(PROPERTY property, string value, UnifiedInterop.UNITS Unit_in, UnifiedInterop.VALUE_TYPE ValueType) {
			string key = DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(property);
			NODETYPE nodetype = GetNodeType();
			switch(nodetype) {
				case NODETYPE.APPEARANCE:
				case NODETYPE.BODY:
				case NODETYPE.DOCPROPERTY:
				case NODETYPE.FEATURENODE:
				case NODETYPE.FOLDERNODE:
				case NODETYPE.FXVPROPERTY:
				case NODETYPE.INJECTIONPROPERTY:
				case NODETYPE.INSTANCE:
				case NODETYPE.LAYER:
				case NODETYPE.OTHERPROPERTY:
				case NODETYPE.PMI:
				case NODETYPE.PMIREF:
				case NODETYPE.REFSET:
				case NODETYPE.SKETCH:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.TESSELATIONEXT:
				case NODETYPE.USERPROPERTY:
				case NODETYPE.VIEW:
					OriginalDataObject.AddProperty(isExternal: false, propertyName: key, propertyValue: value, Value_Type: ValueType);
					break;
				case NODETYPE.FILENODE:
					if(value == null) {
						value = "Not Set";
					}
					if(key == DRARINIXTreeNode.PROPERTY_STR.GetPropertyStr(PROPERTY.LOCATION)) {
						(OriginalDataObject as FileItemObject).CreateLocationNode(value);
					}
					OriginalDataObject.AddProperty(isExternal: false, propertyName: key, propertyValue: value, Value_Type: ValueType);
					break;
			}
		}
		/// <summary>
		/// Decodes the UTF-8 bytes with GeneralUtility and hands the string to the managed
		/// overload, so the same node-type rules apply.
		/// </summary>
		public unsafe void AddInternalProperty(PROPERTY property, sbyte* value, UnifiedInterop.UNITS Unit_in, UnifiedInterop.VALUE_TYPE ValueType) {
			string value2 = GeneralUtility.GetStringFromUTF8EncodedBytes(value);
			AddInternalProperty(property, value2, Unit_in, ValueType);
			value2 = null;
		}
		/// <summary>
		/// Counts the data object's values, the same list GetPropertyAt indexes.
		/// </summary>
		public int GetPropertiesCount() {
			return (this as ITreeNodeInterface).OriginalDataObject.GetValuesCount();
		}
		/// <summary>
		/// Reads entry PropertyAt from the data object's values; the unit is always reported as
		/// N_A_UNITS.
		/// </summary>
		public void GetPropertyAt(int PropertyAt, out string PropertyNames_out, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValuesUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValuesType_out) {
			(this as ITreeNodeInterface).OriginalDataObject.GetValuesAt(PropertyAt, out PropertyNames_out, out PropertyValue_out, out PropertyValuesType_out);
			PropertyValuesUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
		}
		/// <summary>
		/// Stores the pair as an external (isExternal true) property, the counterpart of
		/// AddInternalProperty. Worksheet and folder nodes drop it. On file nodes a key spelled
		/// created_by in any letter case is renamed to CreatedBy, the name PROPERTY_STR uses for
		/// PROPERTY.CREATEDBY.
		/// </summary>
		public void AddMetaProperty(string key, string value, UnifiedInterop.UNITS Unit_in, UnifiedInterop.VALUE_TYPE ValueType) {
			NODETYPE nodetype = GetNodeType();
			switch(nodetype) {
				case NODETYPE.WORKSHEET: //Ignore, no properties.
					break;
				case NODETYPE.APPEARANCE:
				case NODETYPE.BODY:
				case NODETYPE.DOCPROPERTY:
				case NODETYPE.FEATURENODE:
				case NODETYPE.FXVPROPERTY:
				case NODETYPE.INJECTIONPROPERTY:
				case NODETYPE.INSTANCE:
				case NODETYPE.LAYER:
				case NODETYPE.OTHERPROPERTY:
				case NODETYPE.PMI:
				case NODETYPE.PMIREF:
				case NODETYPE.REFSET:
				case NODETYPE.SKETCH:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.TESSELATIONEXT:
				case NODETYPE.USERPROPERTY:
				case NODETYPE.VIEW:
					OriginalDataObject.AddProperty(isExternal: true, propertyName: key, propertyValue: value, Value_Type: ValueType);
					break;
				case NODETYPE.FOLDERNODE:
					break;
				case NODETYPE.FILENODE:
					if(key.ToLower().Equals("created_by"))
						key = "CreatedBy";
					OriginalDataObject.AddProperty(isExternal: true, propertyName: key, propertyValue: value, Value_Type: ValueType);
					break;
			}
		}
		/// <summary>
		/// Both strings are decoded from UTF-8 before the managed overload applies its node-type
		/// rules.
		/// </summary>
		public unsafe void AddMetaProperty(sbyte* key, sbyte* value, UnifiedInterop.UNITS Unit_in, UnifiedInterop.VALUE_TYPE ValueType) {
			string key2 = GeneralUtility.GetStringFromUTF8EncodedBytes(key);
			string value2 = GeneralUtility.GetStringFromUTF8EncodedBytes(value);
			AddMetaProperty(key2, value2, Unit_in, ValueType);
			key2 = null;
			value2 = null;
		}
		/// <summary>
		/// Counts the internal properties, the list GetGeneralPropertyAt indexes, as opposed to the
		/// values counted by GetPropertiesCount.
		/// </summary>
		public int GetGeneralPropertiesCount() {
			return (this as ITreeNodeInterface).OriginalDataObject.GetInternalPropertiesCount();
		}
		public void GetGeneralPropertyAt(int PropertyAt, out string PropertyName_out, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValueUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValueType_out) {
			(this as ITreeNodeInterface).OriginalDataObject.GetInternalPropertyAt(PropertyAt, out PropertyName_out, out PropertyValue_out, out PropertyValueType_out);
			PropertyValueUnit_out = UnifiedInterop.UNITS.N_A_UNITS;
		}
		/// <summary>
		/// Returns null whatever the arguments, leaving IsProcessed unchanged.
		/// </summary>
		public UnifiedInterop.ITreeNode GetNewNode(UnifiedInterop.NODETYPE NodeType, string NodeName, ref bool IsProcessed) {
			return null;
		}
		/// <summary>
		/// Copies this node's box into the caller's interop structure field by field.
		/// </summary>
		public void GetBoundingBox(ref UnifiedInterop.BoundingBox boundingBox) {
			boundingBox.XMax = m_BoundingBox.xmax;
			boundingBox.XMin = m_BoundingBox.xmin;
			boundingBox.YMax = m_BoundingBox.ymax;
			boundingBox.YMin = m_BoundingBox.ymin;
			boundingBox.ZMax = m_BoundingBox.zmax;
			boundingBox.ZMin = m_BoundingBox.zmin;
		}
		/// <summary>
		/// Attaches pVal as a tree child only for the listed types; any other type is not added and
		/// no error is raised. The cast requires pVal to be a DRARINIXTreeNode.
		/// </summary>
		public void put_ChildItem(ref UnifiedInterop.ITreeNode pVal) {
			NODETYPE nodeType = pVal.GetNodeType();
			switch(nodeType) {
				case NODETYPE.FILENODE:
				case NODETYPE.ENTITYNODE:
				case NODETYPE.DISPLAYNODE:
				case NODETYPE.PMI:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.TESSELATION_LINESET:
				case NODETYPE.TESSELATION_POINTSET:
				case NODETYPE.POINTCLOUD:
				case NODETYPE.GROUP:
				case NODETYPE.FOLDERNODE:
				case NODETYPE.REFERENCEENTITY_POINT:
				case NODETYPE.REFERENCEENTITY_AXIS:
				case NODETYPE.REFERENCEENTITY_PLANE:
				case NODETYPE.REFERENCEENTITY_COORDSYS:
				case NODETYPE.FOLDERNODE_SKETCH:
				case NODETYPE.DRAWINGNODE:
				case NODETYPE.FOLDERNODE_VIEW:
				case NODETYPE.FOLDERNODE_PMI:
				case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
				case NODETYPE.PMI_NOTE:
				case NODETYPE.PMI_DATUM_TARGET:
				case NODETYPE.PMI_DATUM_FEATURE:
				case NODETYPE.PMI_ROUGHNESS_SYMBOL:
					Nodes.Add((DRARINIXTreeNode)pVal);
					break;
			}
			// A PMI child of subtype EXT_GREF is still added, but its row is hidden through
			// UltraTreeNode.Visible; its ISVISIBILE state is left alone.
			if(pVal.GetNodeType() == NODETYPE.PMI && (pVal as PMIItemNode).GetEsDataSubType() == ESDATASUBTYPE.EXT_GREF)
				(pVal as DRARINIXTreeNode).Visible = false;
		}
		public int GetChildCount() {
			return Nodes.Count;
		}
		public UnifiedInterop.ITreeNode GetChild(int index) {
			return (UnifiedInterop.ITreeNode)Nodes[index];
		}
		public UnifiedInterop.NODETYPE GetNodeType() {
			return (this as UnifiedInterop.ITreeNode).GetNodeType();
		}
		public INodeDataObject GetNodeObject() {
			return ((this as ITreeNodeInterface).OriginalDataObject as INodeDataObject);
		}
		/// <summary>
		/// Interop-facing wrapper over ISVISIBILE; SetVisible below goes through the setter, so it
		/// also recolors the row and may write the Visibility property.
		/// </summary>
		public short IsVisible() {
			return ISVISIBILE;
		}
		public void SetVisible(short IsVisible) {
			ISVISIBILE = IsVisible;
		}
		/// <summary>
		/// Same pattern for ISBLANK, which the base class answers with 0 and ignores on set.
		/// </summary>
		public short IsBlank() {
			return ISBLANK;
		}
		public void SetBlank(short Blank) {
			ISBLANK = Blank;
		}
		public unsafe void SetSourceID(sbyte* utf8Bytes_in) {
		}
		/// <summary>
		/// Unlike Parent, this returns the raw tree parent, a folder say; null when that parent is
		/// absent or does not implement ITreeNode.
		/// </summary>
		public UnifiedInterop.ITreeNode GetParent() {
			UnifiedInterop.ITreeNode parentNode = null;
			if(OriginalParent != null) {
				parentNode = OriginalParent as UnifiedInterop.ITreeNode;
			}
			return parentNode;
		}

		/// <summary>
		/// Never changed in this class, so IsOverridePresent reports 0.
		/// </summary>
		private short isOverridePresent = 0;

		public short IsOverridePresent() {
			return isOverridePresent;
		}

		/// <summary>
		/// The GL face id itself is used as the geometry id.
		/// </summary>
		public int GetEquivalentGeomID(uint GlFaceID) {
			return (int)(GlFaceID);
		}
		/// <summary>
		/// Takes the cumulative matrix from the owning file node; a node with no owning file gets
		/// null, which GetTransformationCum turns into the identity.
		/// </summary>
		public double[,] GetTransformation_Cum() {
			FileItemNode parentNode = Parent as FileItemNode;
			if(parentNode != null) {
				return parentNode.GetTransformation_Cum();
			}
			return null;
		}
		/// <summary>
		/// Fills a 16-element array for GL in column-major order: entry 4*i + j holds matrix[j, i],
		/// so matrix[0,3] lands at index 12 and matrix[1,0] at index 1. A null or wrongly sized
		/// array is replaced with a new one, so callers must use the reference passed back. Without
		/// a cumulative matrix the identity is used.
		/// </summary>
		public void GetTransformationCum(ref double[] glTransformation) {
			double[,] mtxTransform = GetTransformation_Cum();
			if(mtxTransform == null) {
				mtxTransform = new double[4, 4];
				for(int row = 0; row < 4; row++) {
					for(int column = 0; column < 4; column++) {
						mtxTransform[row, column] = (row == column) ? 1 : 0;
					}
				}
			}
			if(glTransformation == null || glTransformation.Length != 16) {
				glTransformation = null;
				glTransformation = new double[16];//Create array of Euivalent size to 4x4 mtx
			}
			int lIndex = 0;
			for(int i = 0; i < 4; i++) {
				for(int j = 0; j < 4; j++) {
					glTransformation[lIndex++] = mtxTransform[j, i];
				}
			}
			mtxTransform = null;
		}
		/// <summary>
		/// Each call adds one entry whose key is a new Pair of First and this node, mapped to the
		/// intersection point.
		/// </summary>
		public void AddPickedDataToList(int First, int pickFilter, ref HybridDictionary Entiy_PointTable, EsPoint EntityInterSecPoint, bool IsSelectOther) {
			Entiy_PointTable.Add(new Pair(First, this), EntityInterSecPoint);
		}
		/// <summary>
		/// Adds every owning file above m_MouseOnNode with -1 as the pair's first value, climbing
		/// through Parent so folders are skipped. Example: for a body in Sub under Top, entries are
		/// added for Sub and then Top, and the climb stops at Top, whose Parent is null.
		/// </summary>
		protected void AddFileItemNodes(ref HybridDictionary pickEnts, DRARINIXTreeNode m_MouseOnNode, object Intersect)
		{
			if(m_MouseOnNode.Parent != null)
			{
				pickEnts.Add(new Pair(-1, m_MouseOnNode.Parent), Intersect);
				AddFileItemNodes(ref pickEnts, m_MouseOnNode.Parent as DRARINIXTreeNode, Intersect);
			}
		}
		/// <summary>
		/// File nodes give their path ID relative to the root file; other nodes give the owning
		/// file's path ID, a dot and their own TAG, or the TAG alone when the owning file is the
		/// root. Example: TAG 17 under a sub-file with path ID P gives "P.17".
		/// </summary>
		public string GetUniqueRef()
		{
			bool nodeToBeNonFile = false;
			FileItemNode m_File = this as FileItemNode;
			if(m_File == null)
			{
				m_File = Parent as FileItemNode;
				nodeToBeNonFile = true;
				if(m_File == RootNode)
				{
					return TAG;
				}
			}
			FileItemNode root = RootNode as FileItemNode;
			string path = m_File.GetFileItemPathID(root);

			if(nodeToBeNonFile)
			{
				path = path + "." + this.TAG;
			}
			return path;
		}

		/// <summary>
		/// Same as GetUniqueRef, but the path is taken relative to ReferrenceFileItem; the shortcut
		/// to the bare TAG still compares against RootNode.
		/// </summary>
		public string GetUniqueRef(UnifiedInterop.ITreeNode ReferrenceFileItem){
			bool nodeToBeNonFile = false;
			FileItemNode m_File = this as FileItemNode;
			if(m_File == null)
			{
				m_File = Parent as FileItemNode;
				nodeToBeNonFile = true;
				if(m_File == RootNode)
				{
					return TAG;
				}
			}
			string path = m_File.GetFileItemPathID(ReferrenceFileItem as FileItemNode);

			if(nodeToBeNonFile)
			{
				path = path + "." + this.TAG;
			}
			return path;
		}

		/// <summary>
		/// TAG doubles as the node id for interop callers.
		/// </summary>
		public string GetNodeId() {
			return TAG;
		}
		/// <summary>
		/// Base answer for the transparent pass: success is reported without drawing anything.
		/// </summary>
		public bool RenderTransparentEntities(DRARINIX.EnSuiteUIUtility.ENTITYTYPE nEntityType, float[] InstanceColor, bool bPushNodeID) {
			return true;
		}
		public void DrawNodePreview(EsTransfMatrix cumulativeMatrix, DISPLAYCONTROLPROFILE profileType, float[] previewColor) {
		}

		public bool HasTransparency {
			get {
				return false;
			}
		}
		public bool DrawTransparentElements(DRARINIX.EnSuiteUIUtility.ENTITYTYPE nEntityType, Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, float[] InstanceColor) {
			return true;
		}

		/// <summary>
		/// Runs the three GL steps in order through the ITreeNodeInterface view, buffers, then
		/// VAOs, then instance data, and returns false at the first step that fails without running
		/// the rest.
		/// </summary>
		public bool CreateGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor) {
			bool bGlDataCreatedSuccessfuly = (this as ITreeNodeInterface).CreateDataBuffers(progress);
			if(!bGlDataCreatedSuccessfuly) {
				return bGlDataCreatedSuccessfuly;
			}
			bGlDataCreatedSuccessfuly = (this as ITreeNodeInterface).AddVaosToRenderer(progress, ref glDataTable);
			if(!bGlDataCreatedSuccessfuly) {
				return bGlDataCreatedSuccessfuly;
			}
			bGlDataCreatedSuccessfuly = (this as ITreeNodeInterface).SetInstanceGLData(progress, shaderList, activeShader, ref glDataTable, InstanceColor);
			return bGlDataCreatedSuccessfuly;
		}
		public bool SetInstanceGLData(DRARINIXProgress progress, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, ICCEShader activeShader, ref CCEGLRenderData glDataTable, float[] InstanceColor) {
			return true;
		}
		/// <summary>
		/// Fails without a data object or GL data object. A GL object whose GLOBJECTID is already
		/// in the table counts as success without being added again, so the same GL object is
		/// registered once.
		/// </summary>
		public bool AddVaosToRenderer(DRARINIXProgress progress, ref CCEGLRenderData glDataTable) {
			if(this.OriginalDataObject == null || this.OriginalDataObject.GLDataObject == null) {
				return false;
			}
			ICCEGLDataTable localDataTable = glDataTable as ICCEGLDataTable;
			if((localDataTable as CCEGLRenderData).nodeGLDataCollection.ContainsKey(OriginalDataObject.GLDataObject.GLOBJECTID)) {
				return true;
			}
			this.OriginalDataObject.GLDataObject.AddVAOToDataTable(ref localDataTable);
			return true;
		}
		/// <summary>
		/// Base answer: no buffers are created and false is returned.
		/// </summary>
		public bool CreateDataBuffers(DRARINIXProgress progress) {
			return false;
		}
		/// <summary>
		/// Encodes the node's place in the model as a GL vector whose X is 1 for a part, 2 for a
		/// part in an assembly and 3 for an assembly component.
		/// </summary>
		public CoreProfileUtility.GLVector4 GetInstanceType()
		{
			CoreProfileUtility.InstanceNodeType instNodeType = GetInstanceNodeType();
			return GetInstanceNodeType(instNodeType);
		}

		/// <summary>
		/// PART unless the root file is an assembly; then the owning file decides,
		/// ASSEMBLY_COMPONENT when it is itself an assembly and ASSEMBLY_PART otherwise. A node
		/// without an owning file stays PART, as does a root that is not a FileItemNode.
		/// </summary>
		private CoreProfileUtility.InstanceNodeType GetInstanceNodeType() {
			CoreProfileUtility.InstanceNodeType type = CoreProfileUtility.InstanceNodeType.PART;
			FileItemNode rootNode = RootNode as FileItemNode;
			if(rootNode == null) {
				return type;
			}
			if(rootNode.IsAssembly) {
				FileItemNode parentFileItemNode = this.Parent as FileItemNode;
				if(parentFileItemNode != null) {
					if(parentFileItemNode.IsAssembly) {
						type = CoreProfileUtility.InstanceNodeType.ASSEMBLY_COMPONENT;
					} else {
						type = CoreProfileUtility.InstanceNodeType.ASSEMBLY_PART;
					}
				}
			}
			return type;
		}
		/// <summary>
		/// Starts from GLVector4(-1.0f) and sets only X; an enum value outside the three cases
		/// keeps the starting vector.
		/// </summary>
		private CoreProfileUtility.GLVector4 GetInstanceNodeType(CoreProfileUtility.InstanceNodeType instType) {
			CoreProfileUtility.GLVector4 glInstanceType = new CoreProfileUtility.GLVector4(-1.0f);
			switch(instType){
				case CoreProfileUtility.InstanceNodeType.PART:
			glInstanceType.mVector.X = 1.0f;
					break;
				case CoreProfileUtility.InstanceNodeType.ASSEMBLY_PART:
			glInstanceType.mVector.X = 2.0f;
					break;
				case CoreProfileUtility.InstanceNodeType.ASSEMBLY_COMPONENT:
			glInstanceType.mVector.X = 3.0f;
					break;
			}
			return glInstanceType;
		}

		/// <summary>
		/// Returns {-1,-1,-1,-1} when bConsiderColor is false. Otherwise a color override read from
		/// the top file, found only when the root is an assembly, wins; failing that, InstanceColor
		/// is copied in whole; alpha is then forced to 1. With neither source, RGB stays -1 under
		/// alpha 1.
		/// </summary>
		protected float[] GetEdgeResolvedColor(float[] InstanceColor, bool bConsiderColor) {
			DRARINIXColor nodeColor;
			nodeColor.Red = -1;
			nodeColor.Green = -1;
			nodeColor.Blue = -1;
			DRARINIXColor assignedColor;
			assignedColor.Red = -1;
			assignedColor.Green = -1;
			assignedColor.Blue = -1;

			bool bIsOverriden = false;
			bool assignedColorAvailability = false;
			bool nodeColorAvailability = false;
			double[] colorCode;

			float[] edgeColor = new float[] { -1, -1, -1, -1 };

			if(bConsiderColor == true) {
				bool overriden = false;
				string sOverridenColor = string.Empty;
				if(nodeColorAvailability == false) {
					//Check if Instance color is applicable. This section is just a wild check.
					if(RootNode is FileItemNode && (RootNode as FileItemNode).IsAssembly) {
						overriden = GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref sOverridenColor);
					}
					nodeColorAvailability = true;
				}
				if(nodeColorAvailability == true && overriden == true) {
					// XMLUtil turns the override string into doubles, and the first three become
					// RGB.
					colorCode = XMLUtil.GetDoublesForColorString(sOverridenColor);
					edgeColor[0] = (float)colorCode[0];
					edgeColor[1] = (float)colorCode[1];
					edgeColor[2] = (float)colorCode[2];
				}
				//Check if InstanceColor is applicable.
				if((RootNode as FileItemNode).IsAssembly) {
					overriden = GetOverridenPropertyValue(OVERRIDE_PROPERTY.COLOR, ref sOverridenColor);
				}
				if(overriden) {
					colorCode = XMLUtil.GetDoublesForColorString(sOverridenColor);
					edgeColor[0] = (float)colorCode[0];
					edgeColor[1] = (float)colorCode[1];
					edgeColor[2] = (float)colorCode[2];
				} else if(InstanceColor != null) {
					InstanceColor.CopyTo(edgeColor, 0);
				} else if(bIsOverriden) {
					edgeColor[0] = (float)assignedColor.Red;
					edgeColor[1] = (float)assignedColor.Green;
					edgeColor[2] = (float)assignedColor.Blue;
				} else if(assignedColorAvailability) {
					edgeColor[0] = (float)nodeColor.Red;
					edgeColor[1] = (float)nodeColor.Green;
					edgeColor[2] = (float)nodeColor.Blue;
				}
				edgeColor[3] = 1.0f;
			}
			return edgeColor;
		}

		/// <summary>
		/// Builds the color parameters for the shaders: a body color from this node's data object
		/// and a document color from its owning file. Each stays {-1,-1,-1,-1} when its source has
		/// no complete RGB.
		/// </summary>
		protected CoreProfileUtility.ObjectColorProp GetColorParams() {
			CoreProfileUtility.ObjectColorProp objectColorProp = new CoreProfileUtility.ObjectColorProp(true);

			//Set Body Color
			float[] bodyColor = new float[] { -1, -1, -1, -1 };
			GetBodyColor(ref bodyColor);
			objectColorProp.mBodyColor = CoreProfileUtility.ToVector4(bodyColor);

			//Set Document Color
			float[] docColor = new float[] { -1, -1, -1, -1 };
			if(Parent is FileItemNode) {
				DRARINIXColor documentOrVariantColor;
				documentOrVariantColor.Red = -1;
				documentOrVariantColor.Green = -1;
				documentOrVariantColor.Blue = -1;
				bool bColorNotCompositeType = false;
				documentOrVariantColor = (Parent as FileItemNode).GetDocumentOrVariantColor(ref bColorNotCompositeType);

				bool bTransparencyNotCompositeType = false;
				string strDocVariantTransparency = (Parent as FileItemNode).GetDocumentOrVariantTransparency(ref bTransparencyNotCompositeType);

				if(documentOrVariantColor.Red > -1 && documentOrVariantColor.Green > -1 && documentOrVariantColor.Blue > -1) {
					docColor[0] = (float)documentOrVariantColor.Red;
					docColor[1] = (float)documentOrVariantColor.Green;
					docColor[2] = (float)documentOrVariantColor.Blue;
					if(!String.IsNullOrEmpty(strDocVariantTransparency)) {
						docColor[3] = 1.0f - (float)Convert.ToDouble(strDocVariantTransparency);
					} else {
						docColor[3] = 1.0f;
					}
				}
			}
			objectColorProp.mDocumentColor = CoreProfileUtility.ToVector4(docColor);

			return objectColorProp;
		}

		/// <summary>
		/// Fills the caller's array in place, setting alpha to 1, only when the data object's color
		/// has all three components above -1; otherwise the array is left as passed.
		/// </summary>
		private void GetBodyColor(ref float[] resolvedColor) {
			DRARINIXItemObjects dataObject = OriginalDataObject;
			if(dataObject == null) {
				return;
			}
			DRARINIXColor color = dataObject.GetColorPropertyValue();
			if(color.Red > -1 && color.Green > -1 && color.Blue > -1) {
				resolvedColor[0] = (float)color.Red;
				resolvedColor[1] = (float)color.Green;
				resolvedColor[2] = (float)color.Blue;
				resolvedColor[3] = 1;
			}
		}

		/// <summary>
		/// Parses TAG as an unsigned decimal; an empty TAG or a non-numeric EsId makes
		/// Convert.ToUInt32 throw.
		/// </summary>
		public uint NodeID {
			get {
				return Convert.ToUInt32(TAG);
			}
		}
		/// <summary>
		/// Base answers for picking and highlighting: tag 0 and nothing drawn.
		/// </summary>
		public int GetPickedEntityTag(uint entUniqueId) {
			return 0;
		}
		public bool DrawSelectedEntities(Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, int nEntityId) {
			return false;
		}
		public bool DrawHighlightedEntities(Dictionary<ShaderProgramCategory, ICCEShader> ShaderProgColl, int nEntityId) {
			return false;
		}
		/// <summary>
		/// Applies isVisible to node when its type is listed, then visits each tree child. A
		/// child's visibility override, if present, steers it: "false" hides it and its subtree,
		/// anything else passes isVisible down. Without an override the stored Visibility value
		/// does the same, with "Hidden" or "False" in any case hiding it, so showing a parent
		/// leaves children stored as hidden still hidden.
		/// </summary>
		private void ShowOrHideEntity(DRARINIXTreeNode node, bool isVisible, bool writeOverridesToXML) {
			DRARINIXTreeNode treeNode = node;
			switch(treeNode.GetNodeType()) {
				case NODETYPE.FILENODE:
				case NODETYPE.INSTANCE:
				case NODETYPE.BODY:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.VIEW:
				case NODETYPE.LAYER:
				case NODETYPE.FEATURENODE:
				case NODETYPE.SKETCH:
				case NODETYPE.PMI:
				case NODETYPE.PMIREF:
				case NODETYPE.DOCPROPERTY:
				case NODETYPE.USERPROPERTY:
				case NODETYPE.INJECTIONPROPERTY:
				case NODETYPE.FOLDERNODE:
				case NODETYPE.WORKSHEET:
				case NODETYPE.DRAWING_SHEET:
				case NODETYPE.TESSELATIONEXT:
				case NODETYPE.OTHERPROPERTY:
				case NODETYPE.REFSET:
				case NODETYPE.APPEARANCE:
				case NODETYPE.FLEXBODY:
					treeNode.ISVISIBILE = (short)(isVisible ? -1 : 0);
					break;
			}
			// Used only for removing overrides, so the root must be a FileItemNode whenever
			// writeOverridesToXML is set and a child carries an override.
			FileItemNode rootNode = RootNode as FileItemNode;
			foreach(DRARINIXTreeNode childNode in node.Nodes) {
				FileItemNode childFileItemNode = childNode as FileItemNode;
				string sOverridenValue = string.Empty;
				bool isOverridden = false;
				if(childNode.GetNodeType() != NODETYPE.FOLDERNODE) {
					isOverridden = childNode.GetOverridenPropertyValue(OVERRIDE_PROPERTY.VISIBILITY, ref sOverridenValue);
				}
				// The override is removed after being read, so this pass still honors it while the
				// saved state drops it.
				if(isOverridden && writeOverridesToXML) {
					rootNode.RemoveOverrides(childNode as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY);
				}
				UNITS units;
				UnifiedInterop.VALUE_TYPE vt = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
				string visibilityProperty = string.Empty;
				StringCollection visibilityPropertyOutValue = null;
				// File children keep visibility as an instance property; other nodes keep it on
				// their data object, where only the first value is read.
				if(childFileItemNode != null) {
					childFileItemNode.GetInstanceProperty(PROPERTY.VISIBILITY, out visibilityProperty, out units, out vt);
				} else {
					childNode.OriginalDataObject.GetPropertyData(PROPERTY.VISIBILITY, ref visibilityPropertyOutValue, ref vt);
					if(visibilityPropertyOutValue != null) {
						visibilityProperty = visibilityPropertyOutValue[0];
					}
				}

				if(!String.IsNullOrEmpty(sOverridenValue)) {
					// The override text is compared exactly, so only lower-case "false" hides
					// here, while the stored property below is compared ignoring case.
					if(sOverridenValue == "false") {
						ShowOrHideEntity(childNode, false, writeOverridesToXML);
					} else {
						ShowOrHideEntity(childNode, isVisible, writeOverridesToXML);
					}
				} else if(!String.IsNullOrEmpty(visibilityProperty)) {
					if(String.Compare(visibilityProperty, "Hidden", true) == 0 || String.Compare(visibilityProperty, "False", true) == 0) {
						ShowOrHideEntity(childNode, false, writeOverridesToXML);
					} else {
						ShowOrHideEntity(childNode, isVisible, writeOverridesToXML);
					}
				} else {
					ShowOrHideEntity(childNode, isVisible, writeOverridesToXML);
				}
			}
		}
		/// <summary>
		/// Forces this node visible and then records that state, which the top file node has no
		/// place for. A file directly under it gets an instance property. Otherwise a matching
		/// override is removed when the instance property already says visible, and a "true"
		/// override is set when it does not.
		/// </summary>
		public void SetInstanceOrOverrideVisibility() {
			FileItemNode rootFileNode = RootNode as FileItemNode;
			ISVISIBILE = -1;
			// The top file node has no instance and no parent to hold an override of its own.
			if(Parent == null) {
				return;
			}
			bool isRootFileNode = false;
			// Parent.Parent being null means this node's owning file is the top file.
			if(Parent.Parent == null) {
				isRootFileNode = true;
			}
			// Non-file nodes never read a property here, so the empty string becomes "true" below
			// and they take the RemoveOverrides path unless they belong directly to the top file.
			string visibilityProperty = "";
			if(this is FileItemNode) {
				UNITS units;
				UnifiedInterop.VALUE_TYPE valueType = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
				(this as FileItemNode).GetInstanceProperty(PROPERTY.VISIBILITY, out visibilityProperty, out units, out valueType);
			}
			if(String.IsNullOrEmpty(visibilityProperty) || visibilityProperty == "Visible") { //Some files does not contain Visibility as a instance property. Then assign default value as true here.
				visibilityProperty = "true";
			}
			if(isRootFileNode) {
				// Any other item directly under the top file, a folder say, keeps the state that
				// ISVISIBILE has written to its own data object.
				(this as FileItemNode)?.AddInstanceProperty(PROPERTY.VISIBILITY, "true", UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
			} else if(String.Compare(visibilityProperty, "true", true) == 0) {
				// The stored state already says visible, so an override would repeat it and is
				// dropped.
				rootFileNode.RemoveOverrides(this as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY);
			} else {
				// The stored state is hidden or other text, so a "true" override on the top file
				// records the show.
				rootFileNode.SetOverrides(this as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY, "true", UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
			}
		}
		/// <summary>
		/// Climbs the raw tree parents of node while each is enabled and hidden. For each such
		/// parent it collects the parent's direct children of the relevant types, makes the parent
		/// visible through SetInstanceOrOverrideVisibility, then writes a "false" override for each
		/// collected child still hidden, so revealing the parent does not reveal those siblings.
		/// </summary>
		public void SetParentNodeVisibleState(DRARINIXTreeNode node) {
			DRARINIXTreeNode parentTreeNode = node.OriginalParent as DRARINIXTreeNode;
			if(parentTreeNode != null && parentTreeNode.Enabled && parentTreeNode.ISVISIBILE == 0) {
				FileItemNode rootFileNode = RootNode as FileItemNode;
				List<NODETYPE> nodeTypeList = new List<NODETYPE>(1);
				// An assembly file's relevant children are its sub-files; any other parent uses
				// the eight listed types.
				if(parentTreeNode is FileItemNode && (parentTreeNode as FileItemNode).IsAssembly) {
					nodeTypeList.Add(NODETYPE.FILENODE);
				} else {
					nodeTypeList.Add(NODETYPE.TESSELATION_FACESET);
					nodeTypeList.Add(NODETYPE.BODY);
					nodeTypeList.Add(NODETYPE.SKETCH);
					nodeTypeList.Add(NODETYPE.REFSET);
					nodeTypeList.Add(NODETYPE.INSTANCE);
					nodeTypeList.Add(NODETYPE.LAYER);
					nodeTypeList.Add(NODETYPE.FEATURENODE);
					nodeTypeList.Add(NODETYPE.VIEW);
				}
				Dictionary<DRARINIXTreeNode, NODETYPE> childNodesList = new Dictionary<DRARINIXTreeNode, NODETYPE>();
				// Non-recursive and unfiltered, so blank or excluded children are included, and
				// only direct children get overrides.
				parentTreeNode.GetAllNodesOfTypes(nodeTypeList, false, ref childNodesList);
				parentTreeNode.SetInstanceOrOverrideVisibility();
				foreach(var item in childNodesList) {
					if(item.Key.ISVISIBILE == 0) {
						rootFileNode.SetOverrides(item.Key as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY, "false", UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
					}
				}
				SetParentNodeVisibleState(parentTreeNode);
			}
		}
		/// <summary>
		/// Walks up the raw parents while each is an enabled, hidden folder, making each visible
		/// through ISVISIBILE; the first parent that is not such a folder ends the walk.
		/// </summary>
		public void SetParentFolderNodeVisibleState(DRARINIXTreeNode ParentTreeNode) {
			DRARINIXTreeNode parentTreeNode = ParentTreeNode.OriginalParent as DRARINIXTreeNode;
			if(parentTreeNode != null && parentTreeNode.Enabled && parentTreeNode.GetNodeType() == NODETYPE.FOLDERNODE && parentTreeNode.ISVISIBILE == 0) {
				parentTreeNode.ISVISIBILE = -1;
				SetParentFolderNodeVisibleState(parentTreeNode);
			}
		}

		//Applies visibility to the selected node and its children; when made visible, parent nodes are shown as well.
		public void OnInvokeShowOrHideMenuItem(bool isVisible, bool writeOverridesToXML) {
			// The requested state is kept as the text "true" or "false", the form in which
			// overrides and instance properties are written.
			string visibilityProperty = "false";
			if(isVisible) {
				visibilityProperty = "true";
			}
			FileItemNode rootFileNode = RootNode as FileItemNode;
			FileItemNode fileNode = this as FileItemNode;
			// Set only for a non-file node whose owning file is the top file; file nodes, the top
			// one included, leave it false.
			bool isRootFileNode = false;
			if(fileNode == null && Parent.Parent == null) {
				isRootFileNode = true;
			}
			// The top file node has no instance and no parent to hold an override of its own.
			if(writeOverridesToXML && !isRootFileNode && OriginalParent != null) {
				// A sub-file placed directly under the root takes the state as its own instance
				// property rather than an override.
				if(fileNode != null && Parent == RootNode) {
					fileNode.AddInstanceProperty(PROPERTY.VISIBILITY, visibilityProperty, UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
				} else {
					string vis_property = string.Empty;
					UNITS unit = UNITS.N_A_UNITS;
					UnifiedInterop.VALUE_TYPE vt = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
					if(fileNode != null) {
						fileNode.GetInstanceProperty(PROPERTY.VISIBILITY, out vis_property, out unit, out vt);
						if(String.IsNullOrEmpty(vis_property) || vis_property == "Visible") { //Some files does not contain Visibility as a instance property. Then assign default value as true here.
							vis_property = "true";
						}
					} else {
						// A non-file node reads the first value of its data object's Visibility
						// property, or "true" when there is none.
						StringCollection visElementList = null;
						this.OriginalDataObject.GetPropertyData(PROPERTY.VISIBILITY, ref visElementList, ref vt);
						if(visElementList != null) {
							vis_property = visElementList[0];
						} else {
							vis_property = "true";
						}
					}
					// Example: a sub-file two levels down with no Visibility instance property
					// counts as "true", so hiding it sets a "false" override on the top file and
					// showing it again removes that override.
					if(String.Compare(vis_property, visibilityProperty, true) == 0) {
						rootFileNode.RemoveOverrides(this as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY);
					} else {
						rootFileNode.SetOverrides(this as UnifiedInterop.ITreeNode, OVERRIDE_PROPERTY.VISIBILITY, visibilityProperty, UNITS.N_A_UNITS, UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING);
					}
				}
			}

			ShowOrHideEntity(this, isVisible, writeOverridesToXML);
			bool isAssembly = rootFileNode.IsAssembly;

			// Only showing propagates upward; hiding never changes the parents. In an assembly
			// that is saving state, hidden parents are revealed with overrides for their hidden
			// siblings; otherwise hidden folder ancestors are turned visible, and a folder also
			// turns on its own subtree.
			if(isAssembly && writeOverridesToXML && !isRootFileNode) {
				if(isVisible) {
					SetParentNodeVisibleState(this);
				}
			} else if(isVisible && (!isAssembly || isRootFileNode)) {
				if(OriginalParent != null && (OriginalParent as DRARINIXTreeNode).GetNodeType() == NODETYPE.FOLDERNODE) {
					SetParentFolderNodeVisibleState(this);
				}
				if(GetNodeType() == NODETYPE.FOLDERNODE) {
					SetVisibleStateForChildnodes(this, true);
				}
			}
		}
		/// <summary>
		/// Sets each child's state recursively. File children are skipped with their whole subtree;
		/// view, folder, worksheet, solid and drawing-sheet children are set and descended into;
		/// any other child is set but not descended.
		/// </summary>
		private void SetVisibleStateForChildnodes(DRARINIXTreeNode treeNode, bool isVisible) {
			if(treeNode == null || treeNode.Nodes.Count == 0) {
				return;
			}
			for(int i = 0; i < treeNode.Nodes.Count; i++) {
				DRARINIXTreeNode currentNode = treeNode.Nodes[i] as DRARINIXTreeNode;
				NODETYPE nodeType = currentNode.GetNodeType();
				switch(nodeType) {
					case NODETYPE.FILENODE:
						break;
					case NODETYPE.VIEW:
					case NODETYPE.FOLDERNODE:
					case NODETYPE.WORKSHEET:
					case NODETYPE.SOLID:
					case NODETYPE.DRAWING_SHEET:
						{
							currentNode.ISVISIBILE = (short)(isVisible ? -1 : 0);
							SetVisibleStateForChildnodes(currentNode, isVisible);
						}
						break;
					default:
						{
							currentNode.ISVISIBILE = (short)(isVisible ? -1 : 0);
						}
						break;
				}
			}
		}
		//Overrides
		public bool GetOverridenPropertyValue(OVERRIDE_PROPERTY propertyType, ref string propertyValue) {
			// Looks up an override of propertyType for this node in the top file's override list.
			// A file node matches by its unique reference with an empty second key; a non-file
			// node by its owning file's reference plus its own TAG. The first match sets
			// propertyValue and returns true; with no match, or a root that is not a FileItemNode,
			// propertyValue is left unchanged and false is returned.
			string nodeId = string.Empty;
			//Get Node Id
			if(this is FileItemNode) {
				nodeId = GetUniqueRef();
			} else if(Parent is FileItemNode) {
				nodeId = (Parent as FileItemNode).GetUniqueRef();
			}
			bool isOverridden = false;
			FileItemNode rootFileNode = RootNode as FileItemNode;
			if(rootFileNode == null) {
				return isOverridden;
			}
			EsDataObject esData = rootFileNode.GetEsDataObject();
			int overrideElementCount = esData.GetOverridesCount();
			// Linear scan over every override entry, so each lookup costs in proportion to the
			// override count.
			for(int i = 0; i < overrideElementCount; i++) {
				string node = string.Empty;
				string githash = string.Empty;
				OVERRIDE_PROPERTY type = OVERRIDE_PROPERTY.COLOR;
				string overridePropertyValue = null;
				UNITS unit = UNITS.N_A_UNITS;
				UnifiedInterop.VALUE_TYPE vt = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
				esData.GetOverrideAt(i, out node, out githash, out type, out overridePropertyValue, out unit, out vt);
				if(nodeId == node) {//Check for node match
					string nodeGitHash = string.Empty;
					if(!(this is FileItemNode)) {
						nodeGitHash = this.TAG;
					}
					if(nodeGitHash == githash) {//Check for file match
						if(type == propertyType) {
							propertyValue = overridePropertyValue;
							isOverridden = true;
							break;
						}
					}
				}
			}
			return isOverridden;
		}//End of function
		/// <summary>
		/// String tables for property storage. Lookups are exact and case-sensitive; each mapping
		/// falls back to an empty string, VALUE_TYPE_STRING or -1 cast to the enum for anything
		/// unlisted.
		/// </summary>
		public static class PROPERTY_STR {
			public const string S_PROPERTY = "Property";
			public const string S_esMetaData = "esMetaData";
			public const string S_esExternalMetaNode = "esExternalMetaNode";
			public const string NAME = "Name";
			public const string VALUE = "Value";
			public const string VALUE_TYPE = "VALUE_TYPE";
			/// <summary>
			/// True for the 25 names listed, which include "Uuid", a name with no PROPERTY mapping
			/// in GetPropertyEnumFromStr.
			/// </summary>
			public static bool IsDefinedProperty(string property) {
				bool isDefinedProperty = false;
				switch(property) {
					case "Name":
					case "Size":
					case "Uuid":
					case "Version":
					case "DocType":
					case "Units":
					case "Color":
					case "Layer":
					case "Notes":
					case "CreatedBy":
					case "Location":
					case "Platform":
					case "CAD Format":
					case "Visibility":
					case "Identifier":
					case "Isflexible":
					case "Status":
					case "Pseudo":
					case "_Part_Number_":
					case "Document_UUID":
					case "_Material_Type_":
					case "Persistantid_Primary":
					case "Transparency":
					case "NativeCAD_Name":
					case "Transformation_Matrix":
						isDefinedProperty = true;
						break;
				}
				return isDefinedProperty;
			}
			/// <summary>
			/// Inverse of GetPropertyEnumFromStr over the same 24 names; PROPERTY.SOURCE is stored
			/// as "CAD Format". An unlisted enum value gives an empty key.
			/// </summary>
			public static string GetPropertyStr(PROPERTY properenum) {
				string sValue;
				switch(properenum) {
					case PROPERTY.NAME:sValue = "Name";break;
					case PROPERTY.VERSION:sValue = "Version";break;
					case PROPERTY.UNITS:sValue = "Units";break;
					case PROPERTY.CREATEDBY:sValue = "CreatedBy";break;
					case PROPERTY.DOCTYPE:sValue = "DocType";break;
					case PROPERTY.LOCATION:sValue = "Location";break;
					case PROPERTY.PLATFORM:sValue = "Platform";break;
					case PROPERTY.SIZE:sValue = "Size";break;
					case PROPERTY.SOURCE:sValue = "CAD Format";break;
					case PROPERTY.COLOR:sValue = "Color";break;
					case PROPERTY.VISIBILITY:sValue = "Visibility";break;
					case PROPERTY.LAYER:sValue = "Layer";break;
					case PROPERTY.STATUS:sValue = "Status";break;
					case PROPERTY.PSEUDO:sValue = "Pseudo";break;
					case PROPERTY.PARTNUMBER:sValue = "_Part_Number_";break;
					case PROPERTY.MATERIALTYPE:sValue = "_Material_Type_";break;
					case PROPERTY.IDENTIFIER:sValue = "Identifier";break;
					case PROPERTY.PERSISTANTID_PRIMARY:sValue = "Persistantid_Primary";break;
					case PROPERTY.DOC_UUID:sValue = "Document_UUID";break;
					case PROPERTY.TRANSPARENCY:sValue = "Transparency";break;
					case PROPERTY.ISFLEXIBLE:sValue = "Isflexible";break;
					case PROPERTY.NOTES:sValue = "Notes";break;
					case PROPERTY.NATIVECAD_NAME:sValue = "NativeCAD_Name";break;
					case PROPERTY.TRANSFORMATION_MATRIX:sValue = "Transformation_Matrix";break;
					default:sValue = "";break;
				}
				return sValue;
			}
			/// <summary>
			/// ISFLEXIBLE is spelled "IsFlexible" here but "Isflexible" in the property tables, so
			/// the two lookups do not share that string.
			/// </summary>
			public static string GetOverridePropertyStr(OVERRIDE_PROPERTY properenum) {
				string sValue = string.Empty;
				switch(properenum) {
					case OVERRIDE_PROPERTY.COLOR:sValue = "Color";break;
					case OVERRIDE_PROPERTY.TRANSFORMATION_MATRIX:sValue = "Transformation_Matrix";break;
					case OVERRIDE_PROPERTY.VISIBILITY:sValue = "Visibility";break;
					case OVERRIDE_PROPERTY.TRANSPARENCY:sValue = "Transparency";break;
					case OVERRIDE_PROPERTY.ISFLEXIBLE:sValue = "IsFlexible";break;
				}
				return sValue;
			}
			/// <summary>
			/// Unlisted types give an empty string, which GetPropertyValueType maps back to
			/// VALUE_TYPE_STRING, so such a type does not survive a round trip.
			/// </summary>
			public static string GetPropertyValueTypeAsString(UnifiedInterop.VALUE_TYPE valueType) {
				string sValueType = string.Empty;
				switch(valueType) {
					case UnifiedInterop.VALUE_TYPE.BOOL:
						sValueType = "Bool";
						break;
					case UnifiedInterop.VALUE_TYPE.CHARACTER:
						sValueType = "Character";
						break;
					case UnifiedInterop.VALUE_TYPE.INTEGER:
						sValueType = "Integer";
						break;
					case UnifiedInterop.VALUE_TYPE.DOUBLE:
						sValueType = "Double";
						break;
					case UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING:
						sValueType = "String";
						break;
					case UnifiedInterop.VALUE_TYPE.REAL:
						sValueType = "Real";
						break;
					case UnifiedInterop.VALUE_TYPE.DATE_TIME:
						sValueType = "DateTime";
						break;
					case UnifiedInterop.VALUE_TYPE.MASS:
						sValueType = "Mass";
						break;
					case UnifiedInterop.VALUE_TYPE.MASS_X:
						sValueType = "MassX";
						break;
					case UnifiedInterop.VALUE_TYPE.MASS_Y:
						sValueType = "MassY";
						break;
					case UnifiedInterop.VALUE_TYPE.MASS_Z:
						sValueType = "MassZ";
						break;
					case UnifiedInterop.VALUE_TYPE.LENGTH:
						sValueType = "Length";
						break;
					case UnifiedInterop.VALUE_TYPE.ANGLE:
						sValueType = "Angle";
						break;
					case UnifiedInterop.VALUE_TYPE.VOLUME:
						sValueType = "Volume";
						break;
					case UnifiedInterop.VALUE_TYPE.AREA:
						sValueType = "Area";
						break;
					case UnifiedInterop.VALUE_TYPE.DENSITY:
						sValueType = "Density";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_X:
						sValueType = "PrincipalX";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_Y:
						sValueType = "PrincipalY";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_Z:
						sValueType = "PrincipalZ";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_X:
						sValueType = "PrincipalAxisX";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_Y:
						sValueType = "PrincipalAxisY";
						break;
					case UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_Z:
						sValueType = "PrincipalAxisZ";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA:
						sValueType = "Inertia";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_XX:
						sValueType = "InertiaXX";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_XY:
						sValueType = "InertiaXY";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_XZ:
						sValueType = "InertiaXZ";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_YX:
						sValueType = "InertiaYX";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_YY:
						sValueType = "InertiaYY";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_YZ:
						sValueType = "InertiaYZ";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_ZX:
						sValueType = "InertiaZX";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_ZY:
						sValueType = "InertiaZY";
						break;
					case UnifiedInterop.VALUE_TYPE.INERTIA_ZZ:
						sValueType = "InertiaZZ";
						break;
					case UnifiedInterop.VALUE_TYPE.ENUMERATOR:
						sValueType = "Enumerator";
						break;
					case UnifiedInterop.VALUE_TYPE.FLOAT:
						sValueType = "Float";
						break;
				}
				return sValueType;
			}
			/// <summary>
			/// Inverse of GetPropertyValueTypeAsString; an unknown or empty name defaults to
			/// VALUE_TYPE_STRING rather than failing.
			/// </summary>
			public static UnifiedInterop.VALUE_TYPE GetPropertyValueType(string ValueProperty) {
				UnifiedInterop.VALUE_TYPE type = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
				switch(ValueProperty) {
					case "Bool":
						type = UnifiedInterop.VALUE_TYPE.BOOL;
						break;
					case "Character":
						type = UnifiedInterop.VALUE_TYPE.CHARACTER;
						break;
					case "Integer":
						type = UnifiedInterop.VALUE_TYPE.INTEGER;
						break;
					case "Double":
						type = UnifiedInterop.VALUE_TYPE.DOUBLE;
						break;
					case "String":
						type = UnifiedInterop.VALUE_TYPE.VALUE_TYPE_STRING;
						break;
					case "Real":
						type = UnifiedInterop.VALUE_TYPE.REAL;
						break;
					case "DateTime":
						type = UnifiedInterop.VALUE_TYPE.DATE_TIME;
						break;
					case "Mass":
						type = UnifiedInterop.VALUE_TYPE.MASS;
						break;
					case "MassX":
						type = UnifiedInterop.VALUE_TYPE.MASS_X;
						break;
					case "MassY":
						type = UnifiedInterop.VALUE_TYPE.MASS_Y;
						break;
					case "MassZ":
						type = UnifiedInterop.VALUE_TYPE.MASS_Z;
						break;
					case "Length":
						type = UnifiedInterop.VALUE_TYPE.LENGTH;
						break;
					case "Angle":
						type = UnifiedInterop.VALUE_TYPE.ANGLE;
						break;
					case "Volume":
						type = UnifiedInterop.VALUE_TYPE.VOLUME;
						break;
					case "Area":
						type = UnifiedInterop.VALUE_TYPE.AREA;
						break;
					case "Density":
						type = UnifiedInterop.VALUE_TYPE.DENSITY;
						break;
					case "PrincipalX":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_X;
						break;
					case "PrincipalY":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_Y;
						break;
					case "PrincipalZ":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_Z;
						break;
					case "PrincipalAxisX":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_X;
						break;
					case "PrincipalAxisY":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_Y;
						break;
					case "PrincipalAxisZ":
						type = UnifiedInterop.VALUE_TYPE.PRINCIPAL_AXIS_Z;
						break;
					case "Inertia":
						type = UnifiedInterop.VALUE_TYPE.INERTIA;
						break;
					case "InertiaXX":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_XX;
						break;
					case "InertiaXY":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_XY;
						break;
					case "InertiaXZ":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_XZ;
						break;
					case "InertiaYX":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_YX;
						break;
					case "InertiaYY":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_YY;
						break;
					case "InertiaYZ":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_YZ;
						break;
					case "InertiaZX":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_ZX;
						break;
					case "InertiaZY":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_ZY;
						break;
					case "InertiaZZ":
						type = UnifiedInterop.VALUE_TYPE.INERTIA_ZZ;
						break;
					case "Enumerator":
						type = UnifiedInterop.VALUE_TYPE.ENUMERATOR;
						break;
					case "Float":
						type = UnifiedInterop.VALUE_TYPE.FLOAT;
						break;
				}
				return type;
			}
			/// <summary>
			/// Only "Layer" is treated as holding several values.
			/// </summary>
			public static bool IsMultiValueProperty(string property) {
				bool isMultiValueProperty = false;
				switch(property) {
					case "Layer":
						isMultiValueProperty = true;
						break;
				}
				return isMultiValueProperty;
			}
			/// <summary>
			/// An unknown name comes back as (PROPERTY)(-1), a value none of the cases produce.
			/// </summary>
			public static UnifiedInterop.PROPERTY GetPropertyEnumFromStr(string propertyStr) {
				UnifiedInterop.PROPERTY property = (UnifiedInterop.PROPERTY)(-1);
				switch(propertyStr) {
					case "Name":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.NAME;
						break;
					case "Version":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.VERSION;
						break;
					case "Units":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.UNITS;
						break;
					case "CreatedBy":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.CREATEDBY;
						break;
					case "DocType":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.DOCTYPE;
						break;
					case "Location":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.LOCATION;
						break;
					case "Platform":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.PLATFORM;
						break;
					case "Size":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.SIZE;
						break;
					case "CAD Format":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.SOURCE;
						break;
					case "Color":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.COLOR;
						break;
					case "Visibility":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.VISIBILITY;
						break;
					case "Layer":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.LAYER;
						break;
					case "Status":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.STATUS;
						break;
					case "Pseudo":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.PSEUDO;
						break;
					case "_Part_Number_":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.PARTNUMBER;
						break;
					case "_Material_Type_":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.MATERIALTYPE;
						break;
					case "Identifier":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.IDENTIFIER;
						break;
					case "Persistantid_Primary":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.PERSISTANTID_PRIMARY;
						break;
					case "Document_UUID":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.DOC_UUID;
						break;
					case "Transparency":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.TRANSPARENCY;
						break;
					case "Isflexible":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.ISFLEXIBLE;
						break;
					case "Notes":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.NOTES;
						break;
					case "NativeCAD_Name":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.NATIVECAD_NAME;
						break;
					case "Transformation_Matrix":
						property = (UnifiedInterop.PROPERTY)UnifiedInterop.PROPERTY.TRANSFORMATION_MATRIX;
						break;
				}
				return property;
			}
			/// <summary>
			/// Accepts only "IsFlexible" for ISFLEXIBLE, matching GetOverridePropertyStr; unknown
			/// names come back as (OVERRIDE_PROPERTY)(-1).
			/// </summary>
			public static OVERRIDE_PROPERTY GetOverridePropertyEnumFromStr(string propertyStr) {
				OVERRIDE_PROPERTY property = (OVERRIDE_PROPERTY)(-1);
				switch(propertyStr) {
					case "Color":
						property = (OVERRIDE_PROPERTY)OVERRIDE_PROPERTY.COLOR;
						break;
					case "Visibility":
						property = (OVERRIDE_PROPERTY)OVERRIDE_PROPERTY.VISIBILITY;
						break;
					case "Transformation_Matrix":
						property = (OVERRIDE_PROPERTY)OVERRIDE_PROPERTY.TRANSFORMATION_MATRIX;
						break;
					case "Transparency":
						property = (OVERRIDE_PROPERTY)OVERRIDE_PROPERTY.TRANSPARENCY;
						break;
					case "IsFlexible":
						property = (OVERRIDE_PROPERTY)OVERRIDE_PROPERTY.ISFLEXIBLE;
						break;
				}
				return property;
			}
		}
		/// <summary>
		/// Does nothing in this class.
		/// </summary>
		public virtual void DeleteGLData() { }
	}
}
