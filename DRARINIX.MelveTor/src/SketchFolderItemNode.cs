/*
 * Tree node for a sketch folder. It accepts reference plane data through the interop interface but
 * discards it. Its explicit ITreeNode members pass each call unchanged to the member of the same
 * name available on the class.
 */
#region Imports
using System;
using DRARINIX.MathUtil;

using UnifiedInterop;
#endregion

namespace DRARINIX.MelveTor
{
    public class SketchFolderItemNode : FolderItemNode, ISketchFolderItemNode, ITreeNode
    {
        public SketchFolderItemNode()
        {

        }
        public SketchFolderItemNode(SketchFolderItemNode sketchFolder): base(sketchFolder)
        {

        }

        /// <summary>
        /// Discards all three inputs; the body is only an empty statement, so a sketch folder keeps
        /// no plane data.
        /// </summary>
        public unsafe void SetReferencePlaneData(double* Location_in, double* ReferenceDirection_in, double* NormalDirection_in)
        {
            ;
        }

        /// <summary>
        /// SetReferencePlaneData stores nothing, so the caller's buffers are left as they are.
        /// </summary>
        public unsafe void GetReferencePlaneData(ref double* Location_out, ref double* ReferenceDirection_out, ref double* NormalDirection_out)
        {
        }

        /// <summary>
        /// Explicit interface implementation; it passes the pointers, units and value type straight
        /// through.
        /// </summary>
        unsafe void ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.AddInternalProperty(PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnits_in, VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }
    }
}
