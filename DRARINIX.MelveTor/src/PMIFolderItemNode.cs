/*
 * Tree node for a PMI folder item that builds on FolderItemNode and meets ITreeNode by forwarding
 * its pointer-based property and source-ID calls to inherited methods.
 */
using System;

using UnifiedInterop;
using DraveTia;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.UltraWinTree;

namespace DRARINIX.MelveTor
{
    public class PMIFolderItemNode : FolderItemNode, UnifiedInterop.IPMIFolderItemNode, ITreeNode
    {
        #region Constructors

        public PMIFolderItemNode()
            : base()
        {          
        }

        /// <summary>
        /// Passes the existing node to the FolderItemNode constructor that takes a node.
        /// </summary>
        public PMIFolderItemNode(PMIFolderItemNode pmiFolderNode)
            : base(pmiFolderNode)
        {
        }

        #endregion Constructors

        #region IEntity Members

        /// <summary>
        /// These explicit implementations are reachable only through an ITreeNode reference. The
        /// unqualified calls resolve to the inherited members, not back to these methods, so they
        /// do not recurse.
        /// </summary>
        unsafe void UnifiedInterop.ITreeNode.AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddMetaProperty(Property_in,Value_in, ValueUnits_in, ValueType);
        }

        unsafe void UnifiedInterop.ITreeNode.AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType)
        {
            AddInternalProperty(Property_in,Value_in, ValueUnits_in, ValueType);
        }



        unsafe void UnifiedInterop.ITreeNode.SetSourceID(sbyte* SourceID_in)
        {
            SetSourceID(SourceID_in);
        }
    }
    #endregion IEntity Members

}
