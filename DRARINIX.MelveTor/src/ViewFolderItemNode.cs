/*
 * Provides the view-folder node type for the interop tree, taking its data handling from
 * FolderItemNode and exposing it through explicit ITreeNode members.
 */
using System;


namespace DRARINIX.MelveTor
{
    public class ViewFolderItemNode : FolderItemNode, UnifiedInterop.IViewFolderItemNode, UnifiedInterop.ITreeNode
    {
        public ViewFolderItemNode()
        {

        }

        /// <summary>
        /// Copy constructor; the copying itself is done by the base constructor.
        /// </summary>
        public ViewFolderItemNode(ViewFolderItemNode viewFolder)
            : base(viewFolder)
        {

        }

        /// <summary>
        /// Each ITreeNode member hands its raw byte-string pointers straight to the same-named base
        /// method.
        /// </summary>
        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in,UnifiedInterop. UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddMetaProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            this.AddInternalProperty(Property_in, Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            this.SetSourceID(SourceID_in);
        }

    }
}
