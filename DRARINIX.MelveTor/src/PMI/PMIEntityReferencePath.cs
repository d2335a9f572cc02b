/*
 * Exposes the reference id, parent id and instance path that are stored as attributes on one XML
 * node, through the IEntityReferencePath interface. Each getter returns an empty or zero result
 * when its attribute is missing. The instance path is a dot-separated list of ids, and the
 * explicit interface setters forward to the public setters.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using UnifiedInterop;
using DRARINIX.MelveTor;


namespace DRARINIX.MelveTor.PMI
{
	public class PMIEntityReferencePath : UnifiedInterop.IEntityReferencePath
	{
		public XmlNode EntityReferencePathNode = null;
		public PMIEntityReferencePath(XmlNode EntityReferencePathNode_in)
		{
			this.EntityReferencePathNode = EntityReferencePathNode_in;
		}

		public unsafe void SetReferenceId(sbyte* refId)
		{
		}

		public unsafe void SetParentId(sbyte* parentId)
		{
		}

		public unsafe void SetInstancePath(int PathIdsCount, uint* PathId_in)
		{
		}

		public string GetReferenceId()
		{
			string referenceId = string.Empty;
			XmlAttribute refIdAttribute = EntityReferencePathNode.Attributes["ReferenceId"];
			if (refIdAttribute != null)
			{
				referenceId = refIdAttribute.Value;
			}
			return referenceId;
		}

		public string GetParentId()
		{
			string parentId = string.Empty;
			XmlAttribute parentNodeIdAttribute = EntityReferencePathNode.Attributes["ParentId"];
			if (parentNodeIdAttribute != null)
			{
				parentId = parentNodeIdAttribute.Value;
			}
			return parentId;
		}

		public int GetInstancePathIdsCount()
		{
			int pathCount = 0;
			// The attribute name is spelled InStancePathIds here and in GetInstancePath. For
			// example, "3.7.12" gives 3, while an empty value still splits into one element and
			// gives 1.
			XmlAttribute instancePathIdsAttribute = EntityReferencePathNode.Attributes["InStancePathIds"];
			if (instancePathIdsAttribute != null)
			{
				string[] instancePath = instancePathIdsAttribute.Value.Split(new char[] { '.' });
				if (instancePath != null)
				{
					pathCount = instancePath.Length;
				}
			}
			return pathCount;
		}

		public unsafe void GetInstancePath(out uint* PathIds_out)
		{
			PathIds_out = null;
			XmlAttribute instancePathIdsAttribute = EntityReferencePathNode.Attributes["InStancePathIds"];
			if (instancePathIdsAttribute != null)
			{
				string[] instancePath = instancePathIdsAttribute.Value.Split(new char[] { '.' });
				// AllocHGlobal returns unmanaged memory, which the caller owns and must release
				// with Marshal.FreeHGlobal. When the attribute is missing, the pointer stays null.
				PathIds_out = (uint*)Marshal.AllocHGlobal(instancePath.Length * sizeof(uint));
				for (int i = 0; i < instancePath.Length; i++)
				{
					// Each segment is parsed as a uint, so "3.7.12" yields 3, 7 and 12. A
					// non-numeric or empty segment makes Convert throw FormatException after the
					// buffer has been allocated.
					PathIds_out[i] = System.Convert.ToUInt32(instancePath[i]);
				}
			}
		}
		unsafe void UnifiedInterop.IEntityReferencePath.SetReferenceId(sbyte* ReferenceId_in)
		{
			this.SetReferenceId(ReferenceId_in);
			return;
		}

		unsafe void UnifiedInterop.IEntityReferencePath.SetParentId(sbyte* ParentId_in)
		{
			this.SetParentId(ParentId_in);
			return;
		}
	}
}
