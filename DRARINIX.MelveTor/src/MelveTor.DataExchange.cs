/*
 * Builds an in-memory tree of file, folder, drawing and data nodes from stored ES objects and from
 * interop callbacks. Every create and lookup method shares a hashtable that holds one data object
 * per lower-cased document name. The byte-pointer CreateNewNode and CreateNewFileNode overloads
 * decode UTF-8 names and hand them to string overloads, which make the node through
 * ExchangeNodeTypeXML, attach it under the given parent, then wire its data into the owning file
 * or drawing node. The three Process...Object entry points take an EsDataObject held by the XML
 * manager and make the root node. They then fill it through ProcessObject, which recurses over
 * components, or, for drawings, directly through ProcessEsData. These walks read xmlmanager
 * without null checks, so it must have been created from a non-empty source.
 */
using UnifiedInterop;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DraveTia;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System;

namespace DRARINIX.MelveTor
{
	/// <summary>
	/// Summary description for MelveTor.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Class.MelveTor.1.0")]
	public class MelveTor : IDataExchange
	{
		#region =========================  Private Data Members  =================================

		///Hash table, which contains the file name as a key and the dataobject as a value
		private Hashtable m_NameOriginalFileItemNodeMap;

		///xmlmanager class 
		public XMLManager xmlmanager;

		/// <summary>
		/// Progress position shared across every ProcessEsData call of one tree build. It advances
		/// once per tessellation open and once per created node, wraps to 0 when it reaches the
		/// ES-data count, and is reset to 0 when each startup or variant build finishes.
		/// </summary>
		private int iCurrProgressIndex;

		#endregion

		#region ========================  Constructor  =================================

		/// <summary>
		/// Implementaion of constructor
		/// </summary>		
		/// <param name="sourceName">source folder path</param>
		public MelveTor(string sourceName)
		{
			// Initialization
			m_NameOriginalFileItemNodeMap = new Hashtable();

			// CreateXMLManager is virtual and is called from the constructor, so an override in a
			// derived class runs before that class's own constructor body.
			CreateXMLManager(sourceName);
		}

		/// <summary>
		/// Creates and initializes an over-ridden XML manager.
		/// This XML manager deals with xml files and file names.
		/// </summary>
		/// <param name="sourceName">input folder path</param>
		protected virtual void CreateXMLManager(string sourceName)
		{
			// With a null or empty source, xmlmanager stays null. CreateNewFileNode then skips
			// registering EsDataObjects, but the Process... and ReadAllObjects paths need it set.
			if (!string.IsNullOrEmpty(sourceName))
			{
				// CXMLManager dll contains lot of class for reading AS directory.
				// dll Customized to read DRARINIXObject directory.
				xmlmanager = new XMLManager(sourceName);
			}
		}

		/// <summary>
		/// Clears the loaded documents and releases the xml manager
		/// </summary>
		public void ClearData()
		{
			// Clearing before dropping the reference empties the table for anyone holding the same
			// Hashtable instance; GetDataObjectMap hands out clones, not this instance.
			if (m_NameOriginalFileItemNodeMap != null)
			{
				m_NameOriginalFileItemNodeMap.Clear();
			}
			// With the map null, ContainsDataObject returns false, GetDataObject returns null and
			// AddDataObject and RemoveDataObject return false until a new instance is made.
			m_NameOriginalFileItemNodeMap = null;

			if (xmlmanager != null)
			{
				// Lets the manager release its own loaded data before the reference is dropped.
				xmlmanager.ClearData();
			}
			xmlmanager = null;
		}

		#endregion

		#region ============================ IDataExchange Overrided Methods =========================================

		/// <summary>
		/// IDataExchange::CreateNewNode - This method will be called by the interop to create new
		/// instances of the specified nodetype and also a data instance of each item type (JT Body, Name, Color...).
		/// </summary>
		/// <param name="NodeType">NODETYPE, which indicates what kind of node instance need to be created </param>
		/// <param name="NodeName">The name of the node</param>
		/// <param name="IsProcessed">Boolean, which indicates to the interops whether the node is already created or not </param>		
		/// <returns>interface pointer of the newly created node </returns>
		public ITreeNode CreateNewNode(ITreeNode ParentNode, NODETYPE NodeType, string NodeName, ref bool IsProcessed)
		{
			// The node is created unattached first. With no parent it is returned as-is, and none
			// of the data wiring below runs.
			ITreeNode newNode = CreateNewNode(NodeType, NodeName, ref IsProcessed);

			if (ParentNode == null)
			{
				return newNode;
			}

			// Add as a child node
			if (newNode != null)
			{
				// Attaching comes before the switch because the branches below read pESData.Parent
				// to find the owning file or drawing node.
				ParentNode.put_ChildItem(ref newNode);
			}

			// If this node belongs to a file Node, then call CreateAndAddESDataNode of the DataObject of the filenode
			switch (NodeType)
			{
				// File nodes register with the parent component using an empty variant name; the
				// string CreateNewFileNode overload passes its VariantName instead.
				case NODETYPE.FILENODE:
				(newNode as FileItemNode).AddCompToParentNode(string.Empty);
				break;

				// The three-argument overload can also create FOLDERNODE_SKETCH, FOLDERNODE_PMI,
				// FOLDERNODE_VIEW and FEATURENODE, but those are not listed here, so they are
				// attached without this data wiring.
				case NODETYPE.ENTITYNODE:
				case NODETYPE.PMI:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.TESSELATION_LINESET:
				case NODETYPE.REFERENCEENTITY_AXIS:
				case NODETYPE.REFERENCEENTITY_POINT:
				case NODETYPE.REFERENCEENTITY_COORDSYS:
				case NODETYPE.REFERENCEENTITY_PLANE:
				case NODETYPE.GROUP:
				case NODETYPE.FOLDERNODE:
				case NODETYPE.POINTCLOUD:
				case NODETYPE.TESSELATION_POINTSET:
				case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
				case NODETYPE.PMI_NOTE:
				case NODETYPE.PMI_DATUM_TARGET:
				case NODETYPE.PMI_DATUM_FEATURE:
				case NODETYPE.PMI_ROUGHNESS_SYMBOL:
				case NODETYPE.DRAWING_TEXT_DATA:
				case NODETYPE.DRAWING_SHEET:
				case NODETYPE.DRAWING_VIEW:
				DRARINIXTreeNode pESData = newNode as DRARINIXTreeNode;
				// Folder nodes go through the owning file node's folder routine with the name and
				// parent, and drawing sheets through the owning DrawingItemNode's sheet routine.
				// All other listed types are registered with CreateAndAddESDataNode. Each branch
				// relies on the parent being of the cast class.
				if (NodeType == NODETYPE.FOLDERNODE)
				{
					// The as-cast yields null when the parent is not a FileItemNode, so folder
					// nodes must be created under a file node.
					FileItemNode parentFileNode = pESData.Parent as FileItemNode;
					parentFileNode.CreateAndAddFolderDataNode(pESData, NodeName, ParentNode);
				}
				else if (NodeType == NODETYPE.DRAWING_SHEET)
				{
					// Sheets must be created under a DrawingItemNode for this call to reach an
					// object.
					DrawingItemNode parentFileNode = pESData.Parent as DrawingItemNode;
					parentFileNode.CreateAndAddSheetDataNode(pESData, NodeName, ParentNode);
				}

				else
				{
					// Data-carrying children such as entities, PMI and tessellations register
					// their data objects with the owning file node here.
					FileItemNode parentFileNode = pESData.Parent as FileItemNode;
					parentFileNode.CreateAndAddESDataNode(pESData);
				} 
				break;
			}
			return newNode;
		}

		/// <summary>
		/// IDataExchange::CreateNewNode - This method will be called by the interop to create new
		/// instances of the specified nodetype and also a data instance of each item type (JT Body, Name, Color...).
		/// </summary>
		/// <param name="ParentNode">interface pointer of the parent node under which the new node is to	be create</param>
		/// <param name="NodeType">NODETYPE, which indicates what kind of node instance need to be created</param>
		/// <param name="byteNodeName">UTF8 encoded name of the node</param>
		/// <param name="IsProcessed">Boolean, which indicates to the interops whether the node is 	already created or not </param>		
		/// <returns>interface pointer of the newly created node </returns>
		public unsafe ITreeNode CreateNewNode(ITreeNode ParentNode, NODETYPE NodeType, sbyte* byteNodeName, ref bool IsProcessed)
		{
			// Native callers pass UTF-8 bytes; once decoded, the string overload does all the
			// work, including attaching to the parent.
			string NodeName = GeneralUtility.GetStringFromUTF8EncodedBytes(byteNodeName);
			ITreeNode newNode = CreateNewNode(ParentNode, NodeType, NodeName, ref IsProcessed);
			NodeName = null;
			return newNode;
		}

		/// <summary>
		/// Creates the specifiec type of node as well as it's data instances
		/// </summary>
		/// <param name="NodeType"></param>
		/// <param name="NodeName"></param>
		/// <returns></returns>
		public ITreeNode CreateNewNode(
			NODETYPE NodeType,
			string NodeName,
			ref bool IsProcessed)
		{
			// The lower-cased name is used only by the FILENODE branch. Other node types ignore
			// the name entirely and always report IsProcessed as false.
			string strNodeName = NodeName.ToLower();
			IsProcessed = false;

			DRARINIXTreeNode newNode = null;

			bool bIsProcessed = false;
			// Types not listed here, such as DATUM_NODE or DRAWINGNODE, fall through and return
			// null.
			switch (NodeType)
			{
				case NODETYPE.FILENODE:
				// IsProcessed is set by the file-node routine when an already processed instance
				// of the same document and variant exists.
				newNode = CreateNewFileNode(strNodeName, string.Empty, ref IsProcessed, ref bIsProcessed) as DRARINIXTreeNode;
				break;

				case NODETYPE.ENTITYNODE:
				case NODETYPE.PMI:
				case NODETYPE.TESSELATION_FACESET:
				case NODETYPE.TESSELATION_LINESET:
				case NODETYPE.REFERENCEENTITY_AXIS:
				case NODETYPE.REFERENCEENTITY_POINT:
				case NODETYPE.REFERENCEENTITY_COORDSYS:
				case NODETYPE.REFERENCEENTITY_PLANE:
				case NODETYPE.GROUP:
				case NODETYPE.FOLDERNODE:
				case NODETYPE.POINTCLOUD:
				case NODETYPE.TESSELATION_POINTSET:
				case NODETYPE.FOLDERNODE_SKETCH:
				case NODETYPE.FOLDERNODE_PMI:
				case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
				case NODETYPE.PMI_NOTE:
				case NODETYPE.PMI_DATUM_TARGET:
				case NODETYPE.PMI_DATUM_FEATURE:
				case NODETYPE.PMI_ROUGHNESS_SYMBOL:
				case NODETYPE.FEATURENODE:
				case NODETYPE.FOLDERNODE_VIEW:
				case NODETYPE.DRAWING_SHEET:
				case NODETYPE.DRAWING_VIEW:
				case NODETYPE.DRAWING_TEXT_DATA:
				// Every non-file type gets a fresh item node paired with a fresh data object; no
				// reuse across calls.
				newNode = CreateOtherNodes(NodeType);
				break;
			}
			return newNode as ITreeNode;
		}

		/// <summary>
		/// CreateNewFileNode - Overrided method of IDataExchange, creates a new file node and it's data
		/// </summary>
		public unsafe ITreeNode CreateNewFileNode(ITreeNode ParentNode, sbyte* byteNodeName, sbyte* byteVariantName, ref bool IsProcessed, ref bool IsDocumentProcessed)
		{
			// Both names arrive as UTF-8 byte pointers from the interop and are decoded before
			// delegating.
			string NodeName = GeneralUtility.GetStringFromUTF8EncodedBytes(byteNodeName);
			string VariantName = GeneralUtility.GetStringFromUTF8EncodedBytes(byteVariantName);

			ITreeNode newNode = CreateNewFileNode(ParentNode, NodeName, VariantName, ref IsProcessed, ref IsDocumentProcessed);
			NodeName = null;
			VariantName = null;
			return newNode;
		}

		/// <summary>
		/// IDataExchange::CreateNewFileNode - Creates a new method will be called by the interops to create new instance of a FILE_NODE and its child instances.
		/// </summary>
		public ITreeNode CreateNewFileNode(ITreeNode ParentNode, string NodeName, string VariantName, ref bool IsProcessed, ref bool IsDocumentProcessed)
		{
			// Unlike the NODETYPE overload, this path passes the real variant name to
			// AddCompToParentNode. When the parent is null, the component registration is skipped
			// as well.
			ITreeNode newNode = CreateNewFileNode(NodeName, VariantName, ref IsProcessed, ref IsDocumentProcessed);
			if (ParentNode == null)
				return newNode;
			if (newNode != null)
				ParentNode.put_ChildItem(ref newNode);
			(newNode as FileItemNode).AddCompToParentNode(VariantName);
			return newNode;
		}

		/// <summary>
		/// Creates a new method will be called by the interops to create new instance of a FILE _NODE and its child instances.
		/// </summary>
		public ITreeNode CreateNewFileNode(
			string NodeName,
			string VariantName,
			ref bool IsProcessed, ref bool IsDocumentProcessed)
		{
			// Each document has one data object in the map, whose TreeNodes list holds every file
			// node created as an instance of it. Instances are told apart by variant and
			// EsDataObject, so the same part can appear several times in an assembly with shared
			// or separate data.
			string strNodeName = NodeName.ToLower();
			IsProcessed = false;
			DRARINIXTreeNode pNewTreeNode = null;
			DRARINIXItemObjects pDRARINIXItemObjects = null;
			// Factory that turns a NODETYPE plus parameters into concrete item nodes and data
			// objects.
			ExchangeNodeTypeXML pExchangeNodeTypeXML = ExchangeNodeTypeXML.GetNodeXMLObj();
			object[] pExchangeNodeParam = new object[1];

			//Document already exists
			if (ContainsDataObject(strNodeName))
			{
				// IsDocumentProcessed tells the caller that the document's data object already
				// exists; IsProcessed below says whether a fully processed instance of the same
				// variant exists.
				IsDocumentProcessed = true;
				pDRARINIXItemObjects = GetDataObject(strNodeName);
				bool isVarPresentInMap = false;
				EsDataObject varEsDataObj = null;
				FileItemNode visitElt = null;
				for (int j = 0; j < pDRARINIXItemObjects.TreeNodes.Count; j++)
				{
					// The scan matches an instance on exact variant name (string.Compare,
					// case-sensitive). A null VariantName also matches instances whose variant
					// name is null or empty; for example, null against "" fails the first test but
					// passes the second. The first processed match ends the scan, while
					// unprocessed matches still record their EsDataObject, so the last one seen is
					// kept.
					FileItemNode tempFileItemNode = pDRARINIXItemObjects.TreeNodes[j] as FileItemNode;
					if (string.Compare(tempFileItemNode.Variant.GetVariantName(), VariantName) == 0)
					{
						isVarPresentInMap = true;
						varEsDataObj = tempFileItemNode.GetEsDataObject();
						if (tempFileItemNode.IsNodeProcessed)
						{
							IsProcessed = true;
							visitElt = tempFileItemNode;
							break;
						}
						else
						{
							continue;
						}
					}
					else
					{
						// A null requested variant is treated as the default variant, which may be
						// stored with an empty name.
						if (VariantName == null && (string.IsNullOrEmpty(tempFileItemNode.Variant.GetVariantName())))
						{
							isVarPresentInMap = true;
							varEsDataObj = tempFileItemNode.GetEsDataObject();
							if (tempFileItemNode.IsNodeProcessed)
							{
								IsProcessed = true;
								visitElt = tempFileItemNode;
								break;
							}
						}
					}
				}
				// A processed instance exists, so the new node is built from it through
				// CreateInstance; this branch itself does not add the node to TreeNodes.
				if (IsProcessed)
				{
					// The factory receives the existing instance rather than a name when cloning a
					// processed node.
					pExchangeNodeParam[0] = visitElt;
					pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.FILENODE, pExchangeNodeParam);
					(pNewTreeNode as FileItemNode).CreateInstance(visitElt, this);
				}
				else
				{
					// No processed instance: a new instance node shares the document's data object
					// and is appended to its TreeNodes, keeping the node-to-data and data-to-node
					// links in step.
					pExchangeNodeParam[0] = strNodeName;
					pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.FILENODE, pExchangeNodeParam);
					pNewTreeNode.OriginalDataObject = pDRARINIXItemObjects;
					pDRARINIXItemObjects.TreeNodes.Add(pNewTreeNode);
					FileItemNode newFileItemnode = pNewTreeNode as FileItemNode;

					// EsobjMap contains EsDataObj(ES_name + DesignVariant) and not shared
					if (!isVarPresentInMap)
					{
						// First instance of this variant: it gets its own EsDataObject, a variant
						// registered under that object's folder name, and, when a manager exists,
						// registration with xmlmanager.
						newFileItemnode.CreateEsDataObject(true);
						newFileItemnode.AddVariant(VariantName, newFileItemnode.GetEsDataObject().GetVariantFolderName());
						if (xmlmanager != null)
						{
							xmlmanager.AddESDataObject(newFileItemnode.GetEsDataObject());
						}

					}
					else
					{
						// Just Point to other ESDataObj and DesignVariant object
						newFileItemnode.SetEsDataObject(varEsDataObj);
						// Variant already seen: the node reuses that variant's EsDataObject and
						// the DesignVariant found by its folder name, and joins the variant's
						// FileNodes list. This relies on the data object being a FileItemObject.
						DesignVariant newVariant = (pDRARINIXItemObjects as FileItemObject).GetVariant(varEsDataObj.GetVariantFolderName());
						newFileItemnode.Variant = newVariant;
						newVariant.FileNodes.Add(newFileItemnode);
					}
				}
			}
			else
			{
				// New document: the item node is created from the name alone, then the data object
				// from three parameters.
				IsDocumentProcessed = false;

				//creating new fileitemnode
				pExchangeNodeParam[0] = strNodeName;
				pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.FILENODE, pExchangeNodeParam);

				pExchangeNodeParam = null;
				// The parameters are the name, the value returned by GetIncrementObjectIndexCount
				// and the document folder path. Without xmlmanager the last two stay null.
				pExchangeNodeParam = new object[3];
				pExchangeNodeParam[0] = strNodeName;
				if (xmlmanager != null)
				{
					pExchangeNodeParam[1] = xmlmanager.GetIncrementObjectIndexCount();
					pExchangeNodeParam[2] = xmlmanager.GetDocumentFolderPath();
				}

				pDRARINIXItemObjects = pExchangeNodeTypeXML.GetExchangeNodeObject(NODETYPE.FILENODE, pExchangeNodeParam);
				// Registered under the lower-cased name, so a later call with the same name in any
				// letter case takes the existing-document branch.
				AddDataObject(strNodeName, pDRARINIXItemObjects);
				pNewTreeNode.OriginalDataObject = pDRARINIXItemObjects;
				pDRARINIXItemObjects.TreeNodes.Add(pNewTreeNode);
				FileItemNode newFileItemNode = pNewTreeNode as FileItemNode;
				newFileItemNode.CreateEsDataObject(true);
				newFileItemNode.AddVariant(VariantName, newFileItemNode.GetEsDataObject().GetVariantFolderName());

				if (xmlmanager != null)
				{
					xmlmanager.AddESDataObject(newFileItemNode.GetEsDataObject());
				}
			}
			pExchangeNodeParam = null;
			return pNewTreeNode as ITreeNode;
		}

		/// <summary>
		/// Unlike CreateNewFileNode, this matches an instance by EsDataObject reference and
		/// processed flag rather than by variant name. It returns null if the name is not in the
		/// map, which is why every caller registers a FileItemObject first. It does not set the
		/// node's Variant; callers do that when IsProcessed stays false.
		/// </summary>
		public ITreeNode CreateNewFileNodeFromEsDataObject(string NodeName, EsDataObject esDataObj, ref bool IsProcessed)
		{
			string strNodeName = NodeName.ToLower();
			IsProcessed = false;
			DRARINIXTreeNode pNewTreeNode = null;
			ExchangeNodeTypeXML pExchangeNodeTypeXML = ExchangeNodeTypeXML.GetNodeXMLObj();
			object[] pExchangeNodeParam = new object[1];

			//Document already exists
			if (ContainsDataObject(strNodeName))
			{
				// The data object must be a FileItemObject; a drawing object registered under the
				// same name would cast to null here.
				FileItemObject pDRARINIXItemObjects = GetDataObject(strNodeName) as FileItemObject;

				FileItemNode visitElt = null;
				// The first instance that both shares this exact EsDataObject and is already
				// processed is reused.
				for (int j = 0; j < pDRARINIXItemObjects.TreeNodes.Count; j++)
				{
					FileItemNode tempFileItemNode = pDRARINIXItemObjects.TreeNodes[j] as FileItemNode;
					if (tempFileItemNode.GetEsDataObject() == esDataObj && tempFileItemNode.IsNodeProcessed)
					{
						IsProcessed = true;
						visitElt = tempFileItemNode;
						break;
					}
				}
				// Reuse path: clone the processed instance instead of creating a new data link.
				if (IsProcessed)
				{
					pExchangeNodeParam[0] = visitElt;
					pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.FILENODE, pExchangeNodeParam);
					(pNewTreeNode as FileItemNode).CreateInstance(visitElt, this);
				}
				else
				{
					// New instance: link both ways with the shared data object, then point it at
					// the supplied EsDataObject.
					pExchangeNodeParam[0] = strNodeName;
					pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.FILENODE, pExchangeNodeParam);
					pNewTreeNode.OriginalDataObject = pDRARINIXItemObjects;
					pDRARINIXItemObjects.TreeNodes.Add(pNewTreeNode);
					(pNewTreeNode as FileItemNode).SetEsDataObject(esDataObj);
				}
			}
			pExchangeNodeParam = null;
			return pNewTreeNode as ITreeNode;
		}

		/// <summary>
		/// Drawing counterpart with no instance reuse: IsProcessed never becomes true, and the
		/// result is null when the name has not been registered beforehand.
		/// </summary>
		public ITreeNode CreateNewDrawingItemNodeFromEsDataObject(string NodeName, EsDataObject esDataObj, ref bool IsProcessed)
		{
			string strNodeName = NodeName.ToLower();
			IsProcessed = false;
			DRARINIXTreeNode pNewTreeNode = null;
			ExchangeNodeTypeXML pExchangeNodeTypeXML = ExchangeNodeTypeXML.GetNodeXMLObj();
			object[] pExchangeNodeParam = new object[1];

			//Document already exists
			if (ContainsDataObject(strNodeName))
			{
				// Requires a DrawingItemObject under this name; callers register one before
				// calling.
				DrawingItemObject pDRARINIXItemObjects = GetDataObject(strNodeName) as DrawingItemObject;
				pExchangeNodeParam[0] = strNodeName;
				pNewTreeNode = pExchangeNodeTypeXML.GetExchangeNodeItem(NODETYPE.DRAWINGNODE, pExchangeNodeParam);
				pNewTreeNode.OriginalDataObject = pDRARINIXItemObjects;
				pDRARINIXItemObjects.TreeNodes.Add(pNewTreeNode);
				(pNewTreeNode as DrawingItemNode).SetEsDataObject(esDataObj);

			}
			pExchangeNodeParam = null;
			return pNewTreeNode as ITreeNode;
		}

		#endregion

		#region ============================ Reader/Writer Overrided Methods =========================================

		/// <summary>
		/// Gets the dictionary of all loaded documents
		/// </summary>
		public Hashtable GetDataObjectMap()
		{
			// Hashtable.Clone is shallow: callers get a separate table they can add to or remove
			// from, but the data objects in it are the same instances.
			return (m_NameOriginalFileItemNodeMap.Clone()) as Hashtable;
		}

		/// <summary>
		/// Adds DataObject instance into the dictionary
		/// </summary>
		public bool AddDataObject(string fileName, DRARINIXItemObjects dataObject)
		{
			// Keys are lower-cased with the current culture, matching every other lookup in this
			// class.
			string strNodeName = fileName.ToLower();
			// The first registration for a name wins; a duplicate returns false and leaves the
			// existing data object in place.
			if (m_NameOriginalFileItemNodeMap != null && !m_NameOriginalFileItemNodeMap.Contains(strNodeName))
			{
				m_NameOriginalFileItemNodeMap.Add(strNodeName, dataObject);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes DataObject instance into the dictionary
		/// </summary>
		public bool RemoveDataObject(string NodeName)
		{
			string strNodeName = NodeName.ToLower();
			if (m_NameOriginalFileItemNodeMap != null && m_NameOriginalFileItemNodeMap.Contains(strNodeName))
			{
				m_NameOriginalFileItemNodeMap.Remove(strNodeName);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether DataObject instance belongs to that table or not.
		/// </summary>
		public bool ContainsDataObject(string nodeName)
		{
			// A cleared map counts as containing nothing.
			if (m_NameOriginalFileItemNodeMap == null)
				return false;
			string strNodeName = nodeName.ToLower();
			if (m_NameOriginalFileItemNodeMap.Contains(strNodeName))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Retrieves DataObject instance based on node name.
		/// </summary>
		public DRARINIXItemObjects GetDataObject(string nodeName)
		{
			// Returns null when the name is absent or the map has been cleared, so callers that
			// cast the result need the name registered first.
			string strNodeName = nodeName.ToLower();
			if (m_NameOriginalFileItemNodeMap != null)
			{
				if (ContainsDataObject(strNodeName))
				{
					return (DRARINIXItemObjects)m_NameOriginalFileItemNodeMap[strNodeName];
				}
			}
			return null;
		}
		#endregion

		#region ============================ Methods =========================================

		/// <summary>
		///  Creates other nodes of the tree.
		/// </summary>
		/// <param name="nodeType">type of the node</param>
		/// <returns> DRARINIXTreeNode</returns>
		private DRARINIXTreeNode CreateOtherNodes(NODETYPE nodeType)
		{
			// Pairs an item node with its data object and links them both ways: node to data
			// through OriginalDataObject, and data to node through TreeNodes.
			DRARINIXTreeNode newNode = null;
			ExchangeNodeTypeXML pExchangeNodeTypeXML = ExchangeNodeTypeXML.GetNodeXMLObj();

			// Both factory calls receive null parameters, so nothing about the name reaches the
			// created objects; callers set Text or data nodes afterwards.
			newNode = pExchangeNodeTypeXML.GetExchangeNodeItem(nodeType, null);
			DRARINIXItemObjects pDRARINIXItemObjects = null;
			pDRARINIXItemObjects = pExchangeNodeTypeXML.GetExchangeNodeObject(nodeType, null);
			// Assumes the factory returns a node and data object for every type routed here.
			newNode.OriginalDataObject = pDRARINIXItemObjects;
			pDRARINIXItemObjects.TreeNodes.Add(newNode);
			return newNode;
		}

		/// <summary>
		/// Sets StartupObject Info in DRARINIXObject.xml
		/// </summary>
		/// <param name="StartupObjFolderName">Name of the Folder containing the StartupObject XML</param>
		/// <param name="StartupVariant">Name of the variant to be opened</param>
		/// <returns></returns>
		public void SetStartupObjectData(string StartupObjFolderName, string StartupVariant)
		{
			// Edits the startup document held by xmlmanager in memory; nothing here writes it to
			// disk.
			XmlDocument pProductDoc = xmlmanager.GetStartupXmlDocument();
			XmlElement pProductDocRoot = pProductDoc.DocumentElement;
			// The root must already contain a StartupObject element, whose text is replaced.
			XmlNode pNode = pProductDocRoot.SelectSingleNode("StartupObject");
			pNode.InnerText = StartupObjFolderName;
			XmlNode pNode1 = pProductDocRoot.SelectSingleNode("StartupVariant");
			// StartupVariant is optional in the document: it is created when missing and
			// overwritten otherwise.
			if (pNode1 == null)
			{
				GeneralUtility.CreateNode(pProductDoc, pProductDocRoot, "StartupVariant", StartupVariant);
			}
			else
			{
				pNode1.InnerText = StartupVariant;
			}
		}

		/// <summary>
		/// Reads DRARINIXObject Directory contents and generate list of Object nodes
		/// </summary>
		public void ReadAllObjects()
		{
			//Get all object directories inside the 'Objects' folder
			DirectoryInfo di = new DirectoryInfo(Path.Combine(xmlmanager.GetDocumentFolderPath(), "Objects"));

			// Expected layout: Objects/<object>/ProductInfo.xml, with each subdirectory of an
			// object folder treated as one variant.
			DirectoryInfo[] rawDiArr = di.GetDirectories();

			//iterate through each run-time object
			for (int DocCount = 0; DocCount < rawDiArr.Length; DocCount++)
			{
				// One ProductInfo document per object is loaded and shared by all of that object's
				// variant EsDataObjects.
				XmlDocument prodInfoDoc = new XmlDocument();
				//reads the production info xml
				prodInfoDoc.Load(Path.Combine(rawDiArr[DocCount].FullName, "ProductInfo.xml"));

				//get the different variants inside the run-time object
				DirectoryInfo[] variantDiArr = rawDiArr[DocCount].GetDirectories();
				int variantCount = variantDiArr.Length;

				for (int varIter = 0; varIter < variantCount; varIter++)
				{
					// The lookup key joins object and variant folder names with a backslash; for
					// example, object folder "A" and variant folder "B" give "A\B".
					string vName = rawDiArr[DocCount].Name + "\\" + variantDiArr[varIter].Name;

					EsDataObject esdataobj = null;
					// Only variants the manager does not yet hold are built, so running this twice
					// does not create duplicate EsDataObjects.
					xmlmanager.GetEsObject(vName, ref esdataobj);
					if (esdataobj == null)
					{
						// Each new variant object is flagged as a variant and registered with the
						// manager before its contents are read.
						esdataobj = new EsDataObject(prodInfoDoc, variantDiArr[varIter].Name, variantDiArr[varIter].FullName, true);
						esdataobj.IsAVariant = true;
						xmlmanager.AddESDataObject(esdataobj);
						esdataobj.ReadObject();
					}
				}
			}
		}

		/// <summary>
		/// Processes the startup object from ESObject list
		/// </summary>
		/// <param name="rootFileItemNode">root node of the created tree</param>
		/// <param name="objInteropMgr">interop manager instance</param>
		/// <param name="progress">progress indicator</param>
		public void ProcessStartUpObject(
			ref FileItemNode rootFileItemNode, CInteropMgr objInteropMgr, DRARINIXProgress progress)
		{
			// isdoc receives whether an already processed instance of the startup object was
			// reused.
			bool isdoc = false;

			//startup-object FileName , the fileNameYear label is added to startupfilename
			EsDataObject esObj = null;
			string strStartUpObjFileName = null;
			// The manager supplies both the startup EsDataObject and the file name used as the
			// document key.
			xmlmanager.GetStartUpObject(ref esObj, ref strStartUpObjFileName);

			// The document's FileItemObject must exist before CreateNewFileNodeFromEsDataObject,
			// which returns null for unregistered names.
			if (!ContainsDataObject(strStartUpObjFileName))
			{
				FileItemObject newFileObjOrg = new FileItemObject(
					esObj.GetProductInfoXMLDocument(),
					esObj.GetFileItemObjectFolderPath(),
					esObj.GetFileItemObjectFolderName(),
					strStartUpObjFileName);
				this.AddDataObject(strStartUpObjFileName, newFileObjOrg);
			}

			// The root is created with no parent, so it is attached to nothing here.
			ITreeNode RootNodeBase = CreateNewFileNodeFromEsDataObject(
				strStartUpObjFileName, esObj, ref isdoc);
			rootFileItemNode = RootNodeBase as FileItemNode;
			// A new root gets a variant named after the EsDataObject's folder and joins that
			// variant's file node list; a reused instance keeps its own.
			if (!isdoc)
			{
				string variantName = esObj.GetVariantFolderName();
				FileItemObject fileOrginalObj = rootFileItemNode.OriginalDataObject as FileItemObject;
				fileOrginalObj.CreateVariant(variantName);

				rootFileItemNode.Variant = fileOrginalObj.GetVariant(variantName);
				rootFileItemNode.Variant.FileNodes.Add(rootFileItemNode);
			}

			// Any failure while building the tree is swallowed here, so a partly built root is
			// still returned and the group pass still runs.
			try
			{
				ProcessObject(esObj, rootFileItemNode, objInteropMgr, progress);
			}
			catch
			{

			}
			if (progress != null)
			{
				progress.CustomizeStatusMessage("Preparing for display", 0, 100);
			}
			// Groups are rearranged only after the whole tree, including every component, has been
			// built.
			ProcessGroupNodeES3D(rootFileItemNode);
			// Resetting the shared counter lets the next build start its progress at zero.
			iCurrProgressIndex = 0;
		}

		///<summary>
		///	Read the xml to file level.
		///</summary>
		///
		public void ProcessStartUpObjectForDrawingDocument(
			ref DrawingItemNode drawingDocRootNode, CInteropMgr objInteropMgr, DRARINIXProgress progress)
		{
			// Same startup flow as ProcessStartUpObject, but with drawing objects and no component
			// recursion or group pass.
			bool isdoc = false;

			//startup-object FileName , the fileNameYear label is added to startupfilename
			EsDataObject esObj = null;
			string strStartUpObjFileName = null;
			xmlmanager.GetStartUpObject(ref esObj, ref strStartUpObjFileName);

			// A DrawingItemObject is registered for the startup name so the drawing-node factory
			// below finds it.
			if (!ContainsDataObject(strStartUpObjFileName))
			{
				DrawingItemObject newFileObjOrg = new DrawingItemObject(
					esObj.GetProductInfoXMLDocument(),
					esObj.GetFileItemObjectFolderPath(),
					esObj.GetFileItemObjectFolderName(),
					strStartUpObjFileName);
				this.AddDataObject(strStartUpObjFileName, newFileObjOrg);
			}

			// Returns null if the name has no registered data object; the registration above
			// covers that.
			ITreeNode RootNodeBase = CreateNewDrawingItemNodeFromEsDataObject(
				strStartUpObjFileName, esObj, ref isdoc);
			drawingDocRootNode = RootNodeBase as DrawingItemNode;
			// isdoc is always false from the drawing factory, so the variant is always created and
			// linked here.
			if (!isdoc)
			{
				string variantName = esObj.GetVariantFolderName();
				DrawingItemObject fileOrginalObj = drawingDocRootNode.OriginalDataObject as DrawingItemObject;
				fileOrginalObj.CreateVariant(variantName);

				drawingDocRootNode.Variant = fileOrginalObj.GetVariant(variantName);
				drawingDocRootNode.Variant.FileNodes.Add(drawingDocRootNode);
			}

			try
			{
				// The drawing root is processed as a file node so ProcessEsData can handle its
				// sheets and data; failures are swallowed as in the file case.
				FileItemNode temp = (FileItemNode)drawingDocRootNode;
				ProcessEsData(ref esObj, ref temp, objInteropMgr, progress);
			}
			catch
			{

			}
			if (progress != null)
			{
				progress.CustomizeStatusMessage("Preparing for display", 0, 100);
			}
			// Resets the shared progress counter for the next build.
			iCurrProgressIndex = 0;
		}

		/// <summary>
		/// Processes each ESObject of the ESObject list
		/// </summary>
		/// <param name="esDataObj">ESDataObject</param>
		/// <param name="parentNode">parent node</param>
		/// <returns></returns>
		public void ProcessObject(EsDataObject esdataobj,
			FileItemNode parentNode, CInteropMgr objInteropMgr, DRARINIXProgress progress)
		{
			#region ========== Processes the nodes which are components ==========================

			// A positive component count makes the node an assembly; with none, the document type
			// comes from its own XML instead.
			int count_ = esdataobj.GetComponentCount();
			if (count_ > 0) //component node present
			{
				parentNode.IsAssembly = true;
				string strComponentDirName_ = null;
				string strComponentProductInfoFileName_ = null;

				// Components are handled depth-first: each one is fully processed, including its
				// own components and ES data, before the next index.
				for (int i = 0; i < count_; i++)
				{
					EsDataObject childesobj = null;

					strComponentDirName_ = esdataobj.GetComponentObjectFolderName(i);
					strComponentProductInfoFileName_ = esdataobj.GetComponentObjectFileName(i);

					// The child EsDataObject is looked up by component folder name; it must
					// already be loaded (for example by ReadAllObjects) or the calls below fail.
					xmlmanager.GetEsObject(strComponentDirName_, ref childesobj);

					bool isDocProcessed_ = false;
					// The shared document data object is keyed by the component's product-info
					// file name, so repeated components of one part share it.
					if (!ContainsDataObject(strComponentProductInfoFileName_))
					{
						FileItemObject newFileObjOrg = new FileItemObject(
							childesobj.GetProductInfoXMLDocument(),
							childesobj.GetFileItemObjectFolderPath(),
							childesobj.GetFileItemObjectFolderName(),
							strComponentProductInfoFileName_);
						this.AddDataObject(strComponentProductInfoFileName_, newFileObjOrg);
					}


					// Reuses a processed instance with the same EsDataObject when one exists,
					// which isDocProcessed_ reports.
					ITreeNode newComponent = CreateNewFileNodeFromEsDataObject(
						strComponentProductInfoFileName_, childesobj, ref isDocProcessed_);
					// Attaching first matters: IsOverriddenTransformationAvailable walks
					// Parent.Parent of the new node.
					parentNode.put_ChildItem(ref newComponent);
					FileItemNode newChildNode = newComponent as FileItemNode;
					FileItemObject originalDataSvr_ = newChildNode.OriginalDataObject as FileItemObject;

					//To see the LoadOrder.xml.
					XmlNode esComponentData = null;
					// The component's XML entry for this index is kept on the node; the local
					// transformation matrix is read from it.
					esdataobj.GetComponentNode(i, ref esComponentData);
					newChildNode.SetComponentNode(esComponentData);

					// The override flag is set when an ancestor root carries a non-rigid
					// transformation override for this component.
					if (IsOverriddenTransformationAvailable(newChildNode))
					{
						newChildNode.SetTransformOverrideFlag(true);
					}

					//get the transformation for this component
					double[,] glMatrix = newChildNode.GetTransformationMatrixFromXmlNode(esComponentData);

					/// Set the Transformation to the FileItemNode
					newChildNode.SetTransformation_local(glMatrix);

					// Only instances that were not reused get a variant and are recursed into; a
					// reused assembly instance only refreshes override flags in its subtree.
					if (!isDocProcessed_)
					{
						// varaints of the child node
						string varaintName_ = childesobj.GetVariantFolderName();
						if (!originalDataSvr_.ContainsVariant(varaintName_))
						{
							originalDataSvr_.CreateVariant(varaintName_);
						}
						(newComponent as FileItemNode).Variant = originalDataSvr_.GetVariant(varaintName_);
						(newComponent as FileItemNode).Variant.FileNodes.Add(newComponent as FileItemNode);

						// Recursion runs unless ISBLANK is non-zero and the node is not excluded;
						// in that case only the document type is set from XML. For example,
						// ISBLANK 1 with ExcludedState false sets the type only.
						if (newChildNode.ISBLANK == 0 || (newChildNode.ISBLANK != 0 && newChildNode.ExcludedState))
						{
							try
							{
								ProcessObject(childesobj, newChildNode, objInteropMgr, progress);
							}
							catch
							{
								// Any failure below replaces the inner exception with this fixed
								// message.
								throw new System.Exception("Error 1006: Error creating object tree");
							}
						}
						else
						{
							SetDocTypeToNode(childesobj, newChildNode);
						}
					}
					else if (newChildNode.IsAssembly)
					{
						// Reused assembly instances already have children, which still need their
						// override flags checked in this new position.
						SetTransOverrideFlagToChildNodes(newChildNode);
					}

					// check for exclude status, remove geometry and set bounding box pf the node							 
					if (newChildNode.ExcludedState)
					{
						// Excluded components lose their geometry and get a recomputed bounding
						// box.
						ProcessForExcludeNodes(newChildNode);
					}
				}
			}
			else
			{
				// A leaf document takes its assembly flag from esDocType in its own XML.
				SetDocTypeToNode(esdataobj, parentNode);
			}

			#endregion

			#region ======== processing the es data of the node ============

			// Read geometry
			try
			{
				// ES data is processed after all components, for assemblies and parts alike.
				FileItemNode temp = (FileItemNode)parentNode;
				ProcessEsData(ref esdataobj, ref temp, objInteropMgr, progress);
			}
			catch
			{
				throw new System.Exception("Error 1006: Error creating object tree");
			}
			#endregion
		}

		/// <summary>
		/// Returns true if overridden transformation matrix is available there
		/// </summary>
		private bool IsOverriddenTransformationAvailable(FileItemNode childFileItemNode)
		{
			// The search starts two levels up, at the grandparent, so the child must already be
			// attached; the method returns false when the grandparent is not a FileItemNode.
			FileItemNode parent = childFileItemNode.Parent.Parent as FileItemNode;

			if (parent == null)
				return false;

			string subPathID = string.Empty;
			string value = string.Empty;

			// The rigid flag keeps the last non-null IsRigid answer seen on the way up.
			bool isRigidCheckflag = false;
			FileItemNode chillFileItemNode = childFileItemNode.Parent as FileItemNode;
			// While process the child nodes variants are attached to all parent nodes till root node of filenode.
			// GetTransformationMatrixFromXmlNode used in importmanager cannot be used here because
			// esdataObj.ProductInfoXmlDoc first node's name etc are same across parents hence
			// look only one step above the filenode

			while (parent != null)
			{
				// The path of the child is taken relative to each ancestor in turn, and that
				// ancestor's EsDataObject is asked for an override on that path.
				subPathID = childFileItemNode.GetFileItemPathID(parent);
				parent.GetEsDataObject().IsTransformationOverriden(subPathID, ref value);
				string curSubPathID = chillFileItemNode.GetFileItemPathID(parent);
				// Rigidity is checked for the immediate parent's path, not the child's.
				bool? rigidValue = parent.GetEsDataObject().IsRigid(curSubPathID);
				if (rigidValue != null)
				{
					isRigidCheckflag = rigidValue.Value;
				}
				// Only an override found on the topmost node (Parent == null) counts, and only
				// when the last rigid answer was false. For example, with root R, assembly A and
				// child C, the override R stores for C's path applies unless R marks A's path
				// rigid.
				if (!string.IsNullOrEmpty(value) && (parent.Parent == null) && !isRigidCheckflag)
				{
					childFileItemNode.m_OverriddenTransMatrix = value;
					return true;
				}
				// Moves one level up; the loop ends at a node whose parent is not a FileItemNode.
				parent = parent.GetParent() as FileItemNode;
			}
			return false;
		}

		/// <summary>
		/// Set TransOverrideFlag To Child Nodes to display file type as derived
		/// </summary>
		private void SetTransOverrideFlagToChildNodes(FileItemNode childFileItemNode)
		{
			// Recursive walk over a subtree, re-evaluating the override flag for each file-node
			// descendant.
			for (int i = 0; i < childFileItemNode.Nodes.Count; i++)
			{
				// Non-file children such as folders and entities are skipped and not descended
				// into.
				var newNode = childFileItemNode.Nodes[i] as FileItemNode;

				if (newNode != null)
				{
					if (IsOverriddenTransformationAvailable(newNode))
					{
						newNode.SetTransformOverrideFlag(true);
					}

					if (newNode.IsAssembly)
					{
						SetTransOverrideFlagToChildNodes(newNode);
					}
				}
			}
		}

		/// <summary>
		/// Get Root FileItemNode From GivenChildNode
		/// </summary>
		private FileItemNode GetRootNodeFromGivenChildNode(FileItemNode newNode)
		{
			// Loop, searching grandparents until the root node has been located.
			while (newNode.Parent != null)
			{
				// Every ancestor must be a FileItemNode; any other parent makes the as-cast null
				// and the next loop test throws.
				newNode = newNode.Parent as FileItemNode;
			}
			return newNode;
		}


		/// <summary>
		/// Set DocType To Node
		/// </summary>
		/// <returns></returns>
		private void SetDocTypeToNode(EsDataObject esdataobj, FileItemNode parentNode)
		{
			// Reads the esDocType element from the node's FileItemObject data, not from the
			// esdataobj argument.
			XmlNode esNode = null;
			(parentNode.OriginalDataObject as FileItemObject).GetEsObjectData(ref esNode);

			if (esNode != null)
			{
				// Any missing node or text makes the node a part.
				XmlNode esNodeDoc = esNode.SelectSingleNode("esDocType");
				if (esNodeDoc != null && esNodeDoc.InnerText != null)
				{
					// Case-sensitive: only the exact text "ASSEMBLY" sets IsAssembly.
					if (string.Compare(esNodeDoc.InnerText, "ASSEMBLY", false) == 0)
					{
						parentNode.IsAssembly = true;
					}
					else
					{
						parentNode.IsAssembly = false;
					}
				}
				else
				{
					parentNode.IsAssembly = false;
				}
			}
			else
			{
				parentNode.IsAssembly = false;
			}
		}

		/// <summary>
		/// remove and geometry and 
		/// </summary>
		/// <param name="selNode"></param>
		private void ProcessForExcludeNodes(DRARINIXTreeNode selNode)
		{
			// check if the file is exclude
			bool isParentExcluded = false;
			// File nodes use their own excluded flag; any other node uses its parent's, which must
			// then be a FileItemNode.
			NODETYPE childNodeType = selNode.GetNodeType();
			if (childNodeType == NODETYPE.FILENODE)
			{
				// parent exclude status
				isParentExcluded = (selNode as FileItemNode).ExcludedState;
			}
			else
			{
				// parent exclude status
				isParentExcluded = (selNode.Parent as FileItemNode).ExcludedState;
			}
			// Nothing changes for nodes whose file node is not excluded.
			if (isParentExcluded)
			{
				// remove geometry
				(selNode as ITreeNodeInterface).ProcessExclude();
				// process bounding box
				Box3D bBox = null;
				// File, folder and sheet nodes recompute their box from what remains after
				// exclusion.
				switch (childNodeType)
				{
					case NODETYPE.FILENODE:
					bBox = (selNode as FileItemNode).ComputeBoundingBox();
					break;
					case NODETYPE.FOLDERNODE:
					bBox = (selNode as FolderItemNode).ComputeBoundingBox();
					break;
					case NODETYPE.DRAWING_SHEET:
					bBox = (selNode as DrawingSheetNode).ComputeBoundingBox();
					break;
					// Any other type gets a new Box3D after Initialize.
					default:
					{
						bBox = new Box3D();
						bBox.Initialize();
						break;
					}
				}
				selNode.SetNodeBoundingBox(bBox);
			}
		}

		/// <summary>
		/// Re-arrange the es3detree. 
		/// This is needed for applying the order(RELNO).
		/// Tesselation is not geometry(or) Tesselactin is not related to feautre.
		/// feature has to be grouped together.
		/// But the data is distributed in es3d.As a solution the geometry will be kept
		/// under the FileItemnode and groupNode is just for grouping all the nodes.
		///Grouping is performed at ES3D level.
		/// </summary>
		/// <param name="rootFileItemNode">FileItemNode</param>
		private void ProcessGroupNodeES3D(DRARINIXTreeNode rootFileItemNode)
		{
			// Recurses through file and folder nodes only; group nodes found on the way collect
			// their child items.
			if (rootFileItemNode != null)
			{
				for (int i = 0; i < rootFileItemNode.Nodes.Count; i++)
				{
					// Every child is read as a DRARINIXTreeNode, so children of other classes
					// would fail here.
					NODETYPE sNodeType = (rootFileItemNode.Nodes[i] as DRARINIXTreeNode).GetNodeType();
					switch (sNodeType)
					{
						case NODETYPE.FILENODE:
						case NODETYPE.FOLDERNODE:
						ProcessGroupNodeES3D(rootFileItemNode.Nodes[i] as DRARINIXTreeNode);
						break;
						// Groups keep geometry under the file node and only gather references;
						// that gathering happens here, after the tree is complete.
						case NODETYPE.GROUP:
						(rootFileItemNode.Nodes[i] as GroupItemNode).AddGroupNodeChildItem();
						break;
					}
				}
			}
		}

		///<summary>
		///	Create Feature Nodes
		///</summary>
		///<param name="esdataobj">EsDataObject</param>
		///
		private void CreateFeatureNodes(EsDataObject esdataobj, ref List<FeatureItemNode> featureCollection)
		{
			XmlNodeList lstofFeatureNodes = null;
			// No feature data means no features, and the collection is left as passed in.
			if (!esdataobj.GetEsFeatureData(ref lstofFeatureNodes))
			{
				return;
			}

			if (lstofFeatureNodes.Count > 0)
			{
				foreach (XmlNode eachFeatureNode in lstofFeatureNodes)
				{
					// Each feature is named by a fresh unique tag, since feature XML carries no
					// name used here.
					int uniqueTag = UniqueIDGenerator.GetUniqueTag();
					bool isProcessed = false;

					// Feature nodes are created unattached; ProcessEsData later hangs each one
					// under the entity whose ID matches.
					FeatureItemNode newFeatureItemNode = CreateNewNode(NODETYPE.FEATURENODE, uniqueTag.ToString(), ref isProcessed) as FeatureItemNode;
					if (newFeatureItemNode != null)
					{
						(newFeatureItemNode.OriginalDataObject as FeatureItemObject).SetFeatureDataNode(eachFeatureNode);
						featureCollection.Add(newFeatureItemNode);
					}
				}
			}
		}

		///<summary>
		///	Create Folder Nodes
		///</summary>
		///<param name="esdataobj">EsDataObject</param>
		///
		private void CreateFolderNodes(ref EsDataObject esdataobj, ref Dictionary<string, FolderItemNode> folderItemNodeTable)
		{
			XmlNodeList lstofFolderNodes = null;
			// No folder data leaves the table empty; folders can still be created later from
			// FolderName attributes.
			if (!esdataobj.GetEsFolderData(ref lstofFolderNodes))
			{
				return;
			}
			foreach (XmlNode eachFolderNode in lstofFolderNodes)
			{
				string fldrID = string.Empty;
				string fldrType = string.Empty; 

				// Type is read only when an ID exists, so a folder without ID becomes a plain
				// FOLDERNODE keyed by the empty string.
				if (eachFolderNode.Attributes != null && eachFolderNode.Attributes["ID"] != null)
				{
					fldrID = eachFolderNode.Attributes["ID"].Value;
					if (eachFolderNode.Attributes["Type"] != null)
					{
						fldrType = eachFolderNode.Attributes["Type"].Value;
					}
				}

				// The first folder for each ID wins; later duplicates, including further ID-less
				// folders, are skipped.
				if (!folderItemNodeTable.ContainsKey(fldrID))
				{
					NODETYPE nodeType = NODETYPE.FOLDERNODE;

					// Only "View", "PMI" and "Sketch" map to special folder types; any other value
					// gives a plain folder.
					switch(fldrType)
					{
						case "View":
						nodeType = NODETYPE.FOLDERNODE_VIEW;
						break;
						case "PMI":
						nodeType = NODETYPE.FOLDERNODE_PMI;
						break;
						case "Sketch":
						nodeType = NODETYPE.FOLDERNODE_SKETCH;
						break;
						default:
						break;
					}

					bool isProcessed = false;
					// Folders are created without a parent; AssignParentToFolderNodes and
					// SetOrphanFolderNodesToTree place them later.
					FolderItemNode newFolderItemNode = CreateNewNode(nodeType, fldrID, ref isProcessed) as FolderItemNode;
					(newFolderItemNode.OriginalDataObject as FolderItemObject).SetFolderDataNode(eachFolderNode);
					folderItemNodeTable.Add(fldrID, newFolderItemNode);
				}
			}
		}

		private void CreateDrawingSheetNodes(ref EsDataObject esdataobj, ref Dictionary<string, DrawingSheetNode> sheetCollectionTable)
		{
			XmlNodeList lstOfDrawingSheetNodes = null;
			// Without sheet data the table stays null, and ProcessEsData creates it lazily when a
			// SheetName appears.
			if (!esdataobj.GetEsDrawingSheetData(ref lstOfDrawingSheetNodes))
			{
				return;
			}

			// Allocated only once sheet data is confirmed.
			if (sheetCollectionTable == null)
				sheetCollectionTable = new Dictionary<string, DrawingSheetNode>();

			foreach (XmlNode eachDrawingSheetNode in lstOfDrawingSheetNodes)
			{
				string sheetID = string.Empty;

				// A sheet without an ID is keyed by the empty string, so only the first such sheet
				// is created.
				if (eachDrawingSheetNode.Attributes != null && eachDrawingSheetNode.Attributes["ID"] != null)
				{
					sheetID = eachDrawingSheetNode.Attributes["ID"].Value;
				}

				// The first sheet per ID wins; sheets are created unattached.
				if (!sheetCollectionTable.ContainsKey(sheetID))
				{
					NODETYPE nodeType = NODETYPE.DRAWING_SHEET;
					bool isProcessed = false;
					DrawingSheetNode newdrawingsheetnode = CreateNewNode(nodeType, sheetID, ref isProcessed) as DrawingSheetNode;
					(newdrawingsheetnode.OriginalDataObject as DrawingSheetNodeObject).SetSheetDataNode(eachDrawingSheetNode);
					sheetCollectionTable.Add(sheetID, newdrawingsheetnode);
				}
			}
		}

		private void CreateDrawingViewNodes(ref EsDataObject esdataobj, ref Dictionary<string, DrawingViewNode> viewNodeTable)
		{
			XmlNodeList lstOfDrawingViewNodes = null;
			// Same pattern as sheets: returns early with no data, and the table is created only
			// when view data exists.
			if (!esdataobj.GetEsDrawingViewData(ref lstOfDrawingViewNodes))
			{
				return;
			}

			// Created lazily so callers may pass null.
			if (viewNodeTable == null)
				viewNodeTable = new Dictionary<string, DrawingViewNode>();

			foreach (XmlNode eachDrawingViewNode in lstOfDrawingViewNodes)
			{
				string viewID = string.Empty;
				if (eachDrawingViewNode.Attributes != null && eachDrawingViewNode.Attributes["ID"] != null)
				{
					viewID = eachDrawingViewNode.Attributes["ID"].Value;
				}

				// The first view per ID wins; each view gets its XML node and is created
				// unattached.
				if (!viewNodeTable.ContainsKey(viewID))
				{
					NODETYPE nodeType = NODETYPE.DRAWING_VIEW;
					bool isProcessed = false;
					DrawingViewNode newdrawingviewnode = CreateNewNode(nodeType, viewID, ref isProcessed) as DrawingViewNode;
					(newdrawingviewnode.OriginalDataObject as DrawingViewNodeObject).SetDrawingViewNode(eachDrawingViewNode);
					viewNodeTable.Add(viewID, newdrawingviewnode);
				}
			}
		}
		private void AssignParentToDrawingSheetNodes(ref DrawingItemNode parentNode, ref DrawingSheetNode currSheetNode, ref Dictionary<string, DrawingSheetNode> sheetNodeTable)
		{
			// A sheet that already has an original parent is left where it is.
			if (currSheetNode.OriginalParent != null)
			{
				return;
			}

			//Means it has no patent.
			string objID = currSheetNode.GetSheetID();

			//Sets the filenode's sketch folder
			ITreeNode currNode = currSheetNode;
			// Sheets without a parent go directly under the drawing node.
			parentNode.put_ChildItem(ref currNode);
		}

		///<summary>
		///	Recursively identify the parent node and assign to them.
		///</summary>
		///<param name="parentNode">FileItemNode</param>
		///<param name="currNode">FolderItemNode</param>
		private void AssignParentToFolderNodes(ref FileItemNode parentNode, ref FolderItemNode currNode, ref Dictionary<string, FolderItemNode> folderItemNodeTable)
		{
			// A folder with an original parent stops the upward walk.
			if (currNode.OriginalParent != null)
			{
				return;
			}

			//Means it has no patent.
			string objID = currNode.GetFolderID();
			// A folder with no ID or no parent ID hangs directly under the file node.
			if (string.IsNullOrEmpty(objID))
			{
				SetParentFileNodeToFolderNode(ref currNode, ref parentNode);
				return;
			}
			// The parent ID is resolved through the table and must be a key in it, or the indexer
			// below throws.
			string strParentID = currNode.GetParentFolderID();

			if (string.IsNullOrEmpty(strParentID))
			{
				SetParentFileNodeToFolderNode(ref currNode, ref parentNode);
				return;
			}

			// For example, with folder 3 under 2, 2 under 1, and 1 with no parent: 3 goes under 2,
			// the call recurses, 2 goes under 1, and 1 goes under the file node.
			FolderItemNode parentFolderItemNode = folderItemNodeTable[strParentID] as FolderItemNode;

			ITreeNode pCurrNode = currNode;
			parentFolderItemNode.put_ChildItem(ref pCurrNode);
			// Recursion continues up the chain so the whole ancestry ends up in the tree.
			AssignParentToFolderNodes(ref parentNode, ref parentFolderItemNode, ref folderItemNodeTable);
		}

		/// <summary>
		/// Runs after all ES data, placing any folder that no element referred to and that never
		/// received a parent.
		/// </summary>
		private void SetOrphanFolderNodesToTree(ref FileItemNode parentNode, ref Dictionary<string, FolderItemNode> folderItemNodeTable)
		{
			//Folder item node has no item.
			if (folderItemNodeTable.Count < 1)
				return;

			Dictionary<string, FolderItemNode>.Enumerator enuner = folderItemNodeTable.GetEnumerator();
			while (enuner.MoveNext())
			{
				FolderItemNode currFolderItemNode = enuner.Current.Value;
				// Only unattached folders are placed; folders already linked through FolderName
				// attributes are skipped.
				if (currFolderItemNode.Parent == null)
				{
					// Unreferenced folders are attached with their ancestry and then hidden.
					AssignParentToFolderNodes(ref parentNode, ref currFolderItemNode, ref folderItemNodeTable);
					//Make the Visbible flase, so that this node's elements don't show up.
					currFolderItemNode.Visible = false;
				}
			}
		}

		/// <summary>
		/// Attaches a top-level folder under the file node.
		/// </summary>
		private void SetParentFileNodeToFolderNode(ref FolderItemNode fldrNode, ref FileItemNode parentNode)
		{
			// The Parent check keeps a folder from being attached twice.
			if (fldrNode.Parent != null)
			{
				return;
			}

			ITreeNode pFldrNode = fldrNode;
			parentNode.put_ChildItem(ref pFldrNode);
		}

		///<summary>
		///	Read the Tesselation
		///</summary>
		///
		private void ProcessEsData(ref EsDataObject esdataobj, ref FileItemNode parentNode, CInteropMgr objInteropMgr, DRARINIXProgress progress)
		{
			//For each childnode finish upt all the geometry,pmi node and iterate to next node
			int count = esdataobj.GetEsDataCount();

			Dictionary<string, FolderItemNode> folderItemNodeTable = new Dictionary<string, FolderItemNode>();
			CreateFolderNodes(ref esdataobj, ref folderItemNodeTable);

			List<FeatureItemNode> featureCollection = new List<FeatureItemNode>();
			CreateFeatureNodes(esdataobj, ref featureCollection);

			//Drawing nodes.
			Dictionary<string, DrawingSheetNode> sheetCollectionTable = null;
			CreateDrawingSheetNodes(ref esdataobj, ref sheetCollectionTable);

			// Progress is computed only when the PS data count is zero. The total is the ES-data
			// count, plus 3% when it exceeds 200. For example, 1000 gives 1030 and a maximum of
			// 1029, while 150 stays 150.
			int oldPSCount_ = xmlmanager.GetPSDataCount();
			int oldESDataCount_ = 0;
			int propTotalCount_ = 0;
			if (oldPSCount_ == 0)
			{
				oldESDataCount_ = xmlmanager.GetEsDataCount();
				propTotalCount_ = oldESDataCount_;
				if (oldESDataCount_ > 200)
				{
					propTotalCount_ += (int)(0.03 * propTotalCount_);
				}
			}

			// Each ES-data element becomes at most one node, or a batch of nodes when it is a
			// tessellation read through the interop.
			for (int i = 0; i < count; i++)
			{
				string strName = null;
				bool isTesselation = false;
				// Defaults make an element without esDataType an entity node of Geometry kind.
				NODETYPE ntype = NODETYPE.ENTITYNODE;
				DRARINIX_PMI_STANDARD esDataStandardType_ = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_NOTSET;
				int esID_ = 0;

				FolderItemNode currAssignedFolderItemNode_ = null;
				DrawingSheetNode currAssignedDrawingSheetNode = null;

				// esDataType tracks the stored kind separately from ntype; it decides the
				// PMI-versus-generic choice and the reference-entity conversion below.
				ESDATATYPE esDataType = ESDATATYPE.Geometry;
				//Read es data node.
				XmlNode esDataXMLNode_ = null;
				esdataobj.GetEsData(i, ref esDataXMLNode_);

				strName = esdataobj.GetEsDataName(esDataXMLNode_);
				//Get GeometryType

				XmlAttributeCollection currAttributeColl = esDataXMLNode_.Attributes;
				// Attributes are read in document order, and later ones can overwrite ntype.
				// esDataSubType consults isTesselation and ntype from an earlier esDataType:
				// "Tesselation" then "Solids" gives TESSELATION_FACESET, but the reverse order
				// leaves ENTITYNODE.
				for (int j = 0; j < currAttributeColl.Count; j++)
				{
					XmlAttribute currAttribute = currAttributeColl[j] as XmlAttribute;
					string propName = currAttribute.Name;
					switch (propName)
					{
						// Maps the stored data kind to a node type.
						case "esDataType":
						string propValue = currAttribute.Value;
						switch (propValue)
						{
							case "Geometry":
							ntype = NODETYPE.ENTITYNODE;
							break;
							// DATUM_NODE has no case in the creation switch below, so such
							// elements create no node.
							case "Datum":
							ntype = NODETYPE.DATUM_NODE;
							break;
							case "Pmi":
							ntype = NODETYPE.PMI;
							esDataType = ESDATATYPE.Pmi;
							break;
							case "PointCloud":
							ntype = NODETYPE.POINTCLOUD;
							break;
							case "ESGroup":
							ntype = NODETYPE.GROUP;
							break;
							// Only flags tessellation; the subtype decides between face set and
							// line set.
							case "Tesselation":
							isTesselation = true;
							break;
							// Changes only the stored kind, leaving ntype at its default.
							case "ESDatum":
							esDataType = ESDATATYPE.ESDatum;
							break;
							case "DrawingTextData":
							esDataType = ESDATATYPE.DrawingTextData;
							ntype = NODETYPE.DRAWING_TEXT_DATA;
							break;
						}
						break;
						case "esId":
						// Convert.ToInt32 throws on a non-numeric esId.
						esID_ = Convert.ToInt32(currAttribute.Value);
						break;
						// The subtype refines or overrides the node type chosen from esDataType.
						case "esDataSubType":
						propValue = currAttribute.Value;
						switch (propValue)
						{
							//Geometry cases
							case "Solids":
							case "Sheets":
							case "Hybrid":
							case "Not_Defined":
							case "Composite":
							{
								// Solid and surface subtypes become face sets only for
								// tessellation data; otherwise ntype is kept.
								if (isTesselation)
								{
									ntype = NODETYPE.TESSELATION_FACESET;
								}
								break;
							}
							case "Curves":
							{
								if (isTesselation)
								{
									ntype = NODETYPE.TESSELATION_LINESET;
								}
								break;
							}
							case "Faceset":
							ntype = NODETYPE.TESSELATION_FACESET;
							break;
							case "Lineset":
							ntype = NODETYPE.TESSELATION_LINESET;
							break;
							case "Pointset":
							ntype = NODETYPE.TESSELATION_POINTSET;
							break;

							//CSYS cases
							case "CSys":
							ntype = NODETYPE.REFERENCEENTITY_COORDSYS;
							break;
							case "Axis":
							ntype = NODETYPE.REFERENCEENTITY_AXIS;
							break;
							// A point cloud keeps its type; any other "Points" element becomes a
							// reference point.
							case "Points":
							if (ntype == NODETYPE.POINTCLOUD)
							{
								break;
							}
							ntype = NODETYPE.REFERENCEENTITY_POINT;
							break;
							case "Planes":
							ntype = NODETYPE.REFERENCEENTITY_PLANE;
							break;


							//PMI cases							
							case "Note":
							case "Datum_Target":
							case "Datum_Feature":
							case "Roughness_Symbol":
							{
								// When the element is already PMI, the subtype does not change the
								// node type.
								if (ntype == NODETYPE.PMI || esDataType == ESDATATYPE.Pmi)
								{
									break;
								}
								// Without PMI kind, the element becomes generic non-semantic, and
								// is refined to the specific PMI type only when
								// IsNonSemanticDataAvailable returns false.
								ntype = NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY;
								if (!esdataobj.IsNonSemanticDataAvailable(esDataXMLNode_))
								{
									switch (currAttribute.Value)
									{
										case "Note":
										ntype = NODETYPE.PMI_NOTE;
										break;
										case "Datum_Target":
										ntype = NODETYPE.PMI_DATUM_TARGET;
										break;
										case "Datum_Feature":
										ntype = NODETYPE.PMI_DATUM_FEATURE;
										break;
										case "Roughness_Symbol":
										ntype = NODETYPE.PMI_ROUGHNESS_SYMBOL;
										break;
									}
								}

								break;
							}
							case "Region":
							case "Dimension":
							case "Spot_Weld":
							case "Line_Weld":
							case "E_Marking":
							case "Flag_Note":
							case "Section":
							case "Fastener":
							case "Weld":
							case "User_Defined":
							case "Organization":
							case "Datum_Locator":
							case "Circle_Center":
							case "Flatness_Gtol":
							case "Position_Gtol":
							case "Symmetry_Gtol":
							case "Circularity_Gtol":
							case "Parallelism_Gtol":
							case "Reference_Geometry":
							case "Part_Specification":
							case "Cross_Hatch_Symbol":
							case "Concentricity_Gtol":
							case "Measurement_Point":
							case "Coordinate_System":
							case "Straightness_Gtol":
							case "Cylindricity_Gtol":
							case "Total_Runout_Gtol":
							case "Line_Profile_Gtol":
							case "Measurement_Locator":
							case "Certification_Point":
							case "Geometric_Tolerance":
							case "Geometric_Dimensioning_And_Tolerancing":
							case "Material_Specification":
							case "Process_Specification":
							case "Perpendicularity_Gtol":
							case "Linear_Size_Dimension":
							case "Datum_Reference_Frame":
							case "Coordinate_Note":
							case "Fit_Designation":
							case "Angularity_Gtol":
							case "Basic_Dimension":
							case "Attribute_Note":
							case "Composite_Gtol":
							case "Bundle_Dressing_Note":
							case "Cutting_Plane_Symbol":
							case "Circular_Runout_Gtol":
							case "Surface_Profile_Gtol":
							case "Centerline":
							{
								// These subtypes have no specific node type; outside PMI they
								// become generic non-semantic.
								if (ntype == NODETYPE.PMI || esDataType == ESDATATYPE.Pmi)
								{
									break;
								}
								ntype = NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY;
								break;
							}
						}
						break;
						// Unknown standard strings leave NOTSET; the value is used only when a PMI
						// node is created.
						case "esDataStandardType":
						propValue = currAttribute.Value;
						switch (propValue)
						{
							case "DRARINIX_PMI_STANDARD_NOTSET":
							esDataStandardType_ = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_NOTSET;
							break;
							case "DRARINIX_PMI_STANDARD_ISO":
							esDataStandardType_ = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_ISO;
							break;
							case "DRARINIX_PMI_STANDARD_ANSI":
							esDataStandardType_ = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_ANSI;
							break;
							case "DRARINIX_PMI_STANDARD_JIS":
							esDataStandardType_ = DRARINIX_PMI_STANDARD.DRARINIX_PMI_STANDARD_JIS;
							break;
						}
						break;
						// FolderName refers to a folder by the same key as folder IDs, so it
						// reuses a folder built from folder data; an unknown name creates a plain
						// folder.
						case "FolderName":
						{
							string strTempRawData = currAttribute.Value;
							if (strTempRawData != null &&
									strTempRawData != string.Empty)
							{
								//Here recursively identify the parent and assign to them.
								//assign currNode to newly created FolderNode,
								//hence the hierachy is taken care within DRARINIX
								if (!folderItemNodeTable.ContainsKey(strTempRawData))
								{
									// A folder created here gets the name as its text and is added
									// to the table for later elements.
									bool isProcessed = false;
									currAssignedFolderItemNode_ = CreateNewNode(NODETYPE.FOLDERNODE, strTempRawData, ref isProcessed) as FolderItemNode;
									//Set the Folder nodes.
									currAssignedFolderItemNode_.Text = strTempRawData;
									folderItemNodeTable.Add(strTempRawData, currAssignedFolderItemNode_);
								}
								else
								{
									currAssignedFolderItemNode_ = folderItemNodeTable[strTempRawData];
								}

								//Assign the parent to childs belonging to this folder node.
								AssignParentToFolderNodes(ref parentNode, ref currAssignedFolderItemNode_, ref folderItemNodeTable);
							}
						}
						break;
						case "SheetName":
						{
							string strTempRawData = currAttribute.Value;
							// An empty SheetName is ignored.
							if (string.IsNullOrEmpty(strTempRawData))
							{
								// This continue acts on the attribute loop and moves to the next
								// attribute of the same element.
								continue;
							}

							//Here recursively identify the parent and assign to them.
							//assign currNode to newly created DrawingSheetNode,
							//hence the hierachy is taken care within DRARINIX
							if (sheetCollectionTable == null)
								sheetCollectionTable = new Dictionary<string, DrawingSheetNode>();
							// The first element naming a sheet creates it; later ones reuse it
							// from the table.
							if (!sheetCollectionTable.ContainsKey(strTempRawData))
							{
								bool isProcessed = false;
								currAssignedDrawingSheetNode = CreateNewNode(NODETYPE.DRAWING_SHEET, strTempRawData, ref isProcessed) as DrawingSheetNode;
								currAssignedDrawingSheetNode.Text = strTempRawData;
								sheetCollectionTable.Add(strTempRawData, currAssignedDrawingSheetNode);

							}
							else
							{
								currAssignedDrawingSheetNode = sheetCollectionTable[strTempRawData];
							}

							//Assign the parent to childs belonging to this folder node.
							DrawingItemNode temp = parentNode as DrawingItemNode;
							AssignParentToDrawingSheetNodes(ref temp, ref currAssignedDrawingSheetNode, ref sheetCollectionTable);
						}
						break;
						// Sets the PMI entity type directly, overriding whatever earlier
						// attributes chose.
						case "esDataPMIEntityType":
						{
							propValue = currAttribute.Value;
							switch (propValue)
							{
								case "Generic_Non_Semantic":
								ntype = NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY;
								break;
								case "Note":
								ntype = NODETYPE.PMI_NOTE;
								break;
								case "Datum_Target":
								ntype = NODETYPE.PMI_DATUM_TARGET;
								break;
								case "Datum_Feature":
								ntype = NODETYPE.PMI_DATUM_FEATURE;
								break;
								case "Roughness_Symbol":
								ntype = NODETYPE.PMI_ROUGHNESS_SYMBOL;
								break;
							}
						}
						break;
					}
				}

				bool isProcessed_ = false;
				ITreeNode newTreeNode = null;
				// Target container: a folder beats a sheet, and a sheet beats the file node
				// itself.
				if (currAssignedFolderItemNode_ != null)
				{
					newTreeNode = currAssignedFolderItemNode_;
				}
				else if (currAssignedDrawingSheetNode != null)
				{
					newTreeNode = currAssignedDrawingSheetNode;
				}
				else
				{
					newTreeNode = parentNode;
				}

				//set the next start id.
				esdataobj.SetNextID(esID_);
				// esID_ stays 0 when the element has no esId, and that 0 was just passed to
				// SetNextID.
				ITreeNode tNode = null;
				List<UltraTreeNode> utreeNodeList = null;
				switch (ntype)
				{
					// Entity nodes hold the PS tag from the XML, cast to uint; for example, -1
					// would become 4294967295.
					case NODETYPE.ENTITYNODE:
					tNode = CreateNewNode(ntype, strName, ref isProcessed_);
					int puniqueTag_ = esdataobj.GetPSTag(esDataXMLNode_);
					(tNode as IEntityItemNode).AddEntity((uint)puniqueTag_);

					break;
					case NODETYPE.PMI:
					tNode = CreateNewNode(ntype, strName, ref isProcessed_);
					(tNode as PMIItemNode).SetEsStandardtype(esDataStandardType_);
					break;
					case NODETYPE.REFERENCEENTITY_AXIS:
					case NODETYPE.REFERENCEENTITY_POINT:
					case NODETYPE.REFERENCEENTITY_COORDSYS:
					case NODETYPE.REFERENCEENTITY_PLANE:
					// Reference entities stored as PMI are first rewritten into the reference form
					// in the detail-info XML.
					if (esDataType == ESDATATYPE.Pmi)
					{
						XmlDocument detailinfo_ = esdataobj.GetDetailInfoXMLDocument();
						ConvertOldReferenceEntitiesToNewStorage(esDataXMLNode_, ntype, detailinfo_);
						// After conversion the element is retagged as ESDatum in the XML, so later
						// reads see it as a datum.
						esDataXMLNode_.Attributes["esDataType"].Value = ESDATATYPE.ESDatum.ToString();
					}

					tNode = CreateNewNode(ntype, strName, ref isProcessed_);
					break;
					case NODETYPE.POINTCLOUD:
					{
						tNode = CreateNewNode(ntype, strName, ref isProcessed_);
						string CachePath = esdataobj.GetPointCloudFilePath(esDataXMLNode_);
						(tNode as PointcloudItemNode).ReadPointCloudFile(CachePath, 1d, null);
					}
					break;
					case NODETYPE.GROUP:
					tNode = CreateNewNode(NODETYPE.GROUP, strName, ref isProcessed_);
					break;
					// Tessellations create no node here: tNode stays null, and the nodes come from
					// the interop Open call below.
					case NODETYPE.TESSELATION_FACESET:
					case NODETYPE.TESSELATION_LINESET:
					{
						string tessellationFilePath = esdataobj.GetTessellationFile(esDataXMLNode_);
						//code introduced to set the the object type and decide to show the progress bar or not 
						objInteropMgr.SetQuickViewAndModelNumberInfo(true, -1);

						//Assigning the parent node, the tesselate info data object needs parent.Hence checking whether
						//have attached new parent node.
						IFileItemNode parentFileItemNode = parentNode;
						List<string> existingKeys_ = null;
						// When the element targets a folder or sheet, the file node's child keys
						// are recorded so that nodes added by Open can be told apart afterwards.
						if (currAssignedFolderItemNode_ != null || currAssignedDrawingSheetNode != null)
						{
							existingKeys_ = new List<string>();
							foreach (UltraTreeNode currNode in parentNode.Nodes)
							{
								existingKeys_.Add(currNode.Key);
							}
						}
						//Progress bar
						if (progress != null && oldPSCount_ == 0)
						{
							// Advances progress once before each tessellation read, but only when
							// the total was computed.
							progress.CustomizeStatusMessage("Preparing for display", iCurrProgressIndex++, propTotalCount_ - 1);
						}
						// This object and the file node are passed to Open; whatever it adds lands
						// under the file node.
						objInteropMgr.Open(
							tessellationFilePath, -1,
							"JTReadEs.DLL", null, this, ref parentFileItemNode);
						//Resetting iCurrProgressindex.
						if (iCurrProgressIndex == oldESDataCount_)
						{
							// Wraps the counter when it reaches the ES-data count; with a PS count
							// above zero that count is 0 and the counter stays at 0.
							iCurrProgressIndex = 0;
						}
						// New children are those whose keys were not present before Open. For
						// example, keys {a, b} before and {a, b, c, d} after give c and d.
						if (currAssignedFolderItemNode_ != null || currAssignedDrawingSheetNode != null)
						{
							utreeNodeList = new List<UltraTreeNode>(parentNode.Nodes.Count);
							foreach (UltraTreeNode currNode in parentNode.Nodes)
							{
								if (!existingKeys_.Contains(currNode.Key))
								{
									utreeNodeList.Add(currNode);
								}
							}
							existingKeys_.Clear();
						}
						existingKeys_ = null;
					}
					break;

					case NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY:
					case NODETYPE.PMI_NOTE:
					case NODETYPE.PMI_DATUM_TARGET:
					case NODETYPE.PMI_DATUM_FEATURE:
					case NODETYPE.PMI_ROUGHNESS_SYMBOL:
					case NODETYPE.DRAWING_TEXT_DATA:
					tNode = CreateNewNode(ntype, strName, ref isProcessed_);
					break;
				}

				// A created node ticks progress, may collect features, is attached and gets its
				// XML data.
				if (tNode != null)
				{
					//Progress bar
					if (oldPSCount_ == 0)
					{
						if (progress != null)
						{
							progress.CustomizeStatusMessage("Preparing for display", iCurrProgressIndex++, propTotalCount_ - 1);
						}
						//Resetting iCurrProgressindex.
						if (iCurrProgressIndex == oldESDataCount_)
						{
							iCurrProgressIndex = 0;
						}
					}

					// For entity nodes, every pending feature whose face IDs include this
					// element's esId is hung under the entity.
					if (((tNode as DRARINIXTreeNode).GetNodeType() == NODETYPE.ENTITYNODE) && (featureCollection != null) && (featureCollection.Count > 0))
					{
						foreach (FeatureItemNode featureNode in featureCollection)
						{
							List<int> bodyIds = new List<int>();
							List<int> fcIds = new List<int>();
							featureNode.GetFaceAndBodyIDs(ref bodyIds, ref fcIds);

							// A thread feature with no face IDs falls back to thread body and face
							// IDs, then to its reference entity; the type is compared in lower
							// case.
							if ((fcIds.Count == 0) && (featureNode.GetFeatureType().ToLower() == "thread"))
							{
								featureNode.GetThreadFeatureBodyAndFaceIDs(ref bodyIds, ref fcIds);
								if (fcIds.Count == 0) featureNode.GetThreadFeatureRefEntity(ref fcIds);
							}

							// Features are matched by the element's esId against the feature's
							// face ID list.
							if (fcIds.Contains(esID_))
							{
								ITreeNode pCurrNode = featureNode;
								tNode.put_ChildItem(ref pCurrNode);
							}
						}

						DRARINIXTreeNode cNode = tNode as DRARINIXTreeNode;
						int nCount = cNode.GetChildCount();
						if (nCount > 0)
						{
							// Features just attached leave the pending list, so each feature goes
							// to the first matching entity only.
							for (int i1 = 0; i1 < nCount; i1++)
							{
								if (cNode.Nodes[i1] is FeatureItemNode)
								{
									featureCollection.Remove(cNode.Nodes[i1] as FeatureItemNode);
								}
							}
						}
					}
					//Add to the filenode
					newTreeNode.put_ChildItem(ref tNode);

					// The XML element is stored on the node's data object, and the object is
					// registered under its esId.
					DRARINIXTreeNode nodeTreeNode = tNode as DRARINIXTreeNode;
					DRARINIXDataObjects nodedataObject = (nodeTreeNode).OriginalDataObject as DRARINIXDataObjects;
					(nodedataObject as IDataObject).SetEsDataXMLNode(esDataXMLNode_);

					// The format version comes from the manager, so later reads of this data know
					// which layout it uses.
					nodedataObject.SetES3DMajorFormatVersion(xmlmanager.GetES3DMajorFormatVersion());
					esdataobj.AddToEsIdDatObjectsMap(esID_, nodedataObject);

					// Exclusion is applied per node as soon as it is attached.
					ProcessForExcludeNodes(nodeTreeNode);

				}
				else if (currAssignedFolderItemNode_ != null || currAssignedDrawingSheetNode != null)
				{
					// Tesselation data is found with "FolderName" tag.
					//This node has to be added to parent(filenodeitem).
					if (utreeNodeList != null && utreeNodeList.Count > 0)
					{
						// Tessellation nodes created under the file node are moved under the
						// assigned folder or sheet.
						foreach (UltraTreeNode currNode in utreeNodeList)
						{
							parentNode.Nodes.Remove(currNode);
							ITreeNode pCurrNode = currNode as ITreeNode;
							newTreeNode.put_ChildItem(ref pCurrNode);
						}
						utreeNodeList.Clear();
					}
				}
				utreeNodeList = null;
			}

			//In case no sketchnode is there, then also its needed for, drawing views he might create in teamcenter

			if ((count == 0) && (sheetCollectionTable != null) && (sheetCollectionTable.Count > 0))
			{
				// With no ES data at all, every sheet from the sheet data is still placed under
				// the drawing node.
				AssignParentToSheetNodesWithoutEsdata(parentNode, sheetCollectionTable);
			}

			// Unreferenced folders are placed and hidden only after all elements have been
			// handled.
			SetOrphanFolderNodesToTree(ref parentNode, ref folderItemNodeTable);
			// Called once per processed object, after its whole ES-data list.
			esdataobj.IncrementEsdataNextCount();

			folderItemNodeTable.Clear();
			folderItemNodeTable = null;

			if (sheetCollectionTable != null)
			{
				sheetCollectionTable.Clear();
				sheetCollectionTable = null;
			}

		}

		/// <summary>
		/// Places every sheet that has no original parent under the drawing node.
		/// </summary>
		private void AssignParentToSheetNodesWithoutEsdata(FileItemNode parentNode, Dictionary<string, DrawingSheetNode> sheetNodeTable)
		{
			// Null when parentNode is not a DrawingItemNode.
			DrawingItemNode temp = parentNode as DrawingItemNode;
			foreach (KeyValuePair<string, DrawingSheetNode> eachSheetNode in sheetNodeTable)
			{
				DrawingSheetNode node = eachSheetNode.Value;
				AssignParentToDrawingSheetNodes(ref temp, ref node, ref sheetNodeTable);
			}
		}

		/// <summary>
		/// Rewrites an old reference-entity child of the ES-data element into the new element form.
		/// The element must belong to detailinfoDoc, because XmlNode.ReplaceChild rejects a node
		/// created by another document.
		/// </summary>
		private void ConvertOldReferenceEntitiesToNewStorage(XmlNode EsDataNode, NODETYPE nodetype, XmlDocument detailinfoDoc)
		{
			XmlNode newReferenceNode = null;
			XmlNode oldReferenceNode = null;
			switch (nodetype)
			{
				// The CoordSys attributes are read by position: 0–2 location, 3–5 normal, 6–8
				// reference direction.
				case NODETYPE.REFERENCEENTITY_COORDSYS:
				//CSYS Conversion
				oldReferenceNode = EsDataNode.SelectSingleNode("Co-OrdinateSystem");
				XmlNode coordSysNode = oldReferenceNode.SelectSingleNode("CoordSys"); //THis is missing in some files.
				if (coordSysNode == null)
				{
					// Without CoordSys nothing is replaced, yet the caller still retags the
					// element as ESDatum.
					return;
				}
				newReferenceNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceCo-OrdinateSystem", null);
				XmlNode resultingLocation = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
				// Values are copied as their original strings, joined by single spaces.
				resultingLocation.InnerText = coordSysNode.Attributes[0].Value + " " + coordSysNode.Attributes[1].Value + " " + coordSysNode.Attributes[2].Value;
				newReferenceNode.AppendChild(resultingLocation);
				XmlNode refX = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
				refX.InnerText = coordSysNode.Attributes[3].Value + " " + coordSysNode.Attributes[4].Value + " " + coordSysNode.Attributes[5].Value;
				newReferenceNode.AppendChild(refX);
				XmlNode refY = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
				refY.InnerText = coordSysNode.Attributes[6].Value + " " + coordSysNode.Attributes[7].Value + " " + coordSysNode.Attributes[8].Value;
				newReferenceNode.AppendChild(refY);
				break;
				case NODETYPE.REFERENCEENTITY_AXIS:
				{
				//Axis Conversion
				oldReferenceNode = EsDataNode.SelectSingleNode("AttribReference");
				// The axis is taken from the first two polyline points.
				XmlNode axisPolyLineNode_ = oldReferenceNode.SelectSingleNode("POLYLINEDATANODE/POLYLINES");
				double[] axisCoords_ = new double[axisPolyLineNode_.Attributes.Count];
				for (int i_ = 0; i_ < axisPolyLineNode_.Attributes.Count; i_++)
				{
					axisCoords_[i_] = Convert.ToDouble(axisPolyLineNode_.Attributes[i_].Value);
				}
				newReferenceNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceAxis", null);
				EsPoint xAxisLocPoint_ = new EsPoint(axisCoords_[0], axisCoords_[1], axisCoords_[2]);
				// The direction is the unit vector from the first point to the second; for
				// example, (0,0,0) to (0,0,5) gives 0 0 1.
				EsVector xAxisDir = (new EsPoint(axisCoords_[3], axisCoords_[4], axisCoords_[5]) - xAxisLocPoint_).GetUnitVector();
				axisCoords_ = null;
				xAxisLocPoint_ = null;
				XmlNode locPoint_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
				// The location keeps the first point's original attribute text rather than
				// reformatted numbers.
				locPoint_.InnerText = axisPolyLineNode_.Attributes[0].Value + " " + axisPolyLineNode_.Attributes[1].Value + " " + axisPolyLineNode_.Attributes[2].Value;
				newReferenceNode.AppendChild(locPoint_);
				XmlNode dirPoint_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "Direction", null);
				dirPoint_.InnerText = xAxisDir.i.ToString() + " " + xAxisDir.j.ToString() + " " + xAxisDir.k.ToString();
				newReferenceNode.AppendChild(dirPoint_);
				xAxisDir = null;
				break;
				}
				case NODETYPE.REFERENCEENTITY_POINT:
				{
					//Point Conversion				
					oldReferenceNode = EsDataNode.SelectSingleNode("AttribReference");
					// A reference point uses only the first three polyline values as its location.
					XmlNode ptPolyLineNode_ = oldReferenceNode.SelectSingleNode("POLYLINEDATANODE/POLYLINES");
					newReferenceNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferencePoint", null);
					XmlNode locPointNode_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
					// The text is copied verbatim, separated by spaces.
					locPointNode_.InnerText = ptPolyLineNode_.Attributes[0].Value + " " + ptPolyLineNode_.Attributes[1].Value + " " + ptPolyLineNode_.Attributes[2].Value;
					newReferenceNode.AppendChild(locPointNode_);
					break;
				}
				case NODETYPE.REFERENCEENTITY_PLANE:
				{
					//Plane Conversion
					oldReferenceNode = EsDataNode.SelectSingleNode("AttribReference");
					XmlNode planePolyLineNode_ = oldReferenceNode.SelectSingleNode("POLYLINEDATANODE/POLYLINES");
					// All polyline values are parsed; the summing loop reads them in x, y, z
					// triples.
					double[] planeCoords_ = new double[planePolyLineNode_.Attributes.Count];
					for (int i_ = 0; i_ < planePolyLineNode_.Attributes.Count; i_++)
					{
						planeCoords_[i_] = Convert.ToDouble(planePolyLineNode_.Attributes[i_].Value);
					}
					newReferenceNode = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferencePlane", null);
					double[] locPlCoords_ = new double[3];
					for (int i_ = 0; i_ < planePolyLineNode_.Attributes.Count; i_ += 3)
					{
						locPlCoords_[0] += planeCoords_[i_];
						locPlCoords_[1] += planeCoords_[i_ + 1];
						locPlCoords_[2] += planeCoords_[i_ + 2];
					}
					//This is the middle point of the readily used coordinates.
					EsPoint planeLocPoint_ = new EsPoint(locPlCoords_[0] / 8, locPlCoords_[1] / 8, locPlCoords_[2] / 8);
					// The location is the summed coordinates divided by 8, which is their mean for
					// eight points; for example, eight points summing to (8,16,0) give (1,2,0).
					EsPoint axisCoordPoint1_ = new EsPoint(planeCoords_[0], planeCoords_[1], planeCoords_[2]);
					EsPoint axisCoordPoint2_ = new EsPoint(planeCoords_[3], planeCoords_[4], planeCoords_[5]);
					planeCoords_ = null;
					locPlCoords_ = null;
					// xPlaneDir points from the first point toward the location, and yPlaneDir
					// from the second point back to the first; the normal is the unit of their
					// EsUnitVector product.
					EsUnitVector xPlaneDir = (planeLocPoint_ - axisCoordPoint1_).GetUnitVector();
					EsUnitVector yPlaneDir = (axisCoordPoint1_ - axisCoordPoint2_).GetUnitVector();
					EsUnitVector zPlaneDir = ((xPlaneDir * yPlaneDir)).GetUnitVector();
					axisCoordPoint1_ = null;
					axisCoordPoint2_ = null;
					XmlNode locPoint_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "Location", null);
					locPoint_.InnerText = planeLocPoint_.X.ToString() + " " + planeLocPoint_.Y.ToString() + " " + planeLocPoint_.Z.ToString();
					newReferenceNode.AppendChild(locPoint_);
					XmlNode normalDPoint_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "NormalDirection", null);
					normalDPoint_.InnerText = zPlaneDir.i.ToString() + " " + zPlaneDir.j.ToString() + " " + zPlaneDir.k.ToString();
					newReferenceNode.AppendChild(normalDPoint_);
					XmlNode refDPoint_ = detailinfoDoc.CreateNode(XmlNodeType.Element, "ReferenceDirection", null);
					refDPoint_.InnerText = yPlaneDir.i.ToString() + " " + yPlaneDir.j.ToString() + " " + yPlaneDir.k.ToString();
					newReferenceNode.AppendChild(refDPoint_);
					planeLocPoint_ = null;
					yPlaneDir = null;
					zPlaneDir = null;
					break;
				}
			}
			// The new element takes the old child's place in the ES-data element.
			EsDataNode.ReplaceChild(newReferenceNode, oldReferenceNode);
		}

		///<summary>
		///	Processes the object tree of the selected variant
		///</summary>
		///
		public void ProcessObjectFromSelectedVariant(
			ref FileItemNode rootFileItemNode, CInteropMgr objInteropMgr, DRARINIXProgress progress, EsDataObject selectedEsObj, string startVar)
		{
			// Same flow as ProcessStartUpObject, but for a caller-chosen EsDataObject and document
			// key, with no progress message at the end.
			bool isdoc = false;
			iCurrProgressIndex = 0;


			// startVar serves as the document key in the map and as the file name of a new
			// FileItemObject.
			if (!ContainsDataObject(startVar))
			{
				FileItemObject newFileObjOrg = new FileItemObject(
					selectedEsObj.GetProductInfoXMLDocument(),
					selectedEsObj.GetFileItemObjectFolderPath(),
					selectedEsObj.GetFileItemObjectFolderName(),
					startVar);
				this.AddDataObject(startVar, newFileObjOrg);
			}
			// Reuses a processed instance when one with this EsDataObject exists.
			ITreeNode RootNodeBase = CreateNewFileNodeFromEsDataObject(startVar, selectedEsObj, ref isdoc);
			rootFileItemNode = RootNodeBase as FileItemNode;
			// A new root joins the variant named by the selected object's folder.
			if (!isdoc)
			{
				string variantName = selectedEsObj.GetVariantFolderName();
				FileItemObject fileOrginalObj = rootFileItemNode.OriginalDataObject as FileItemObject;
				fileOrginalObj.CreateVariant(variantName);

				rootFileItemNode.Variant = fileOrginalObj.GetVariant(variantName);
				rootFileItemNode.Variant.FileNodes.Add(rootFileItemNode);
			}

			// Unlike the startup path, failures propagate here, with a fixed message.
			try
			{
				ProcessObject(selectedEsObj, rootFileItemNode, objInteropMgr, progress);
			}
			catch
			{
				throw new System.Exception("ProcessObjectFromSelectedVariant failed.");
			}
			#region =======Re-Arrange es3d Tree==============

			// Groups gather their items once the selected variant's tree is complete.
			ProcessGroupNodeES3D(rootFileItemNode);

			#endregion

		}

		/// <summary>
		/// The interface call from the interop forwards to the public byte-pointer overload, which
		/// decodes and attaches.
		/// </summary>
		unsafe ITreeNode IDataExchange.CreateNewNode(ITreeNode ParentNode_in, NODETYPE NodeType, sbyte* NodeName, ref bool IsProcessed)
		{
			return this.CreateNewNode(ParentNode_in, NodeType, NodeName, ref IsProcessed);
		}

		/// <summary>
		/// The interface call forwards to the decoding overload; its IsVariantProcessed parameter
		/// reaches the IsProcessed output.
		/// </summary>
		unsafe ITreeNode IDataExchange.CreateNewFileNode(
			ITreeNode ParentNode_in, sbyte*  NodeName, sbyte* VariantName, ref bool IsVariantProcessed, ref bool IsDocumentProcessed)
		{
			return this.CreateNewFileNode(ParentNode_in, NodeName, VariantName, ref IsVariantProcessed, ref IsDocumentProcessed);
		}
		#endregion
	}
}
