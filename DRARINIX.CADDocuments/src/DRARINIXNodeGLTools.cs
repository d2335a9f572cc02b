/*
 * Draws one tree node in an OpenGL pass, with one static helper for the normal pass and one for
 * the transparent pass. Both treat a hidden node as success and draw nothing. When asked, they
 * wrap the drawing in a PushName/PopName pair carrying the node key, so selection hits can be
 * mapped back to the node. Drawing goes to ITreeNodeInterface only for the listed topology and
 * attribute node types; any other node returns true without drawing.
 */
using System;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;

namespace DRARINIX.CADDocuments
{
    public class DRARINIXNodeGLTools
    {
        #region Rendering on the OpenGL Control
        public static bool RenderNodeData(DRARINIXTreeNode node, ENTITYTYPE type, float[] InstanceColor, bool bPushNodeID, bool bRenderTranspEnt)
        {
            // Returning true for hidden nodes lets a caller walking the tree carry on rather than
            // treat the skip as a failure.
            if (node.ISVISIBILE == (int)NODEVISIBILITY.HIDDEN)
                return true;

            bool status = true;
            // The key is converted before anything is pushed, so a conversion exception leaves the
            // GL name stack untouched.
            uint nodeKey = Convert.ToUInt32(node.Key);
            NODETYPE entType = node.GetNodeType();

            // The push here and the pop below use the same flag, so the name stack stays balanced
            // whenever the render call returns.
            if (bPushNodeID)
                OpenGL.gl.PushName(nodeKey);

            // Render different entity types
            switch (entType)
            {
                case NODETYPE.ATTRIBUTE:
                case NODETYPE.BODY:
                case NODETYPE.FACE:
                case NODETYPE.EDGE:
                case NODETYPE.LOOP:
                case NODETYPE.COEDGE:
                case NODETYPE.VERTEX:
                    // A node of these types that does not implement the interface leaves status at
                    // true.
                    if (node is ITreeNodeInterface attribute)
                        status = attribute.RenderNode(type, InstanceColor, bPushNodeID, bRenderTranspEnt);
                    break;
            }

            if (bPushNodeID)
                OpenGL.gl.PopName();

            return status;
        }


        /// <summary>
        /// Mirrors RenderNodeData for the transparent pass, with no transparency flag to forward.
        /// </summary>
        public static bool RenderTransparentEntities(DRARINIXTreeNode node, ENTITYTYPE type, float[] InstanceColor, bool bPushNodeID)
        {
            if (node.ISVISIBILE == (int)NODEVISIBILITY.HIDDEN)
                return true;

            bool status = true;
            uint nodeKey = Convert.ToUInt32(node.Key);
            NODETYPE entType = node.GetNodeType();

            if (bPushNodeID)
                OpenGL.gl.PushName(nodeKey);
            
            // Render different entity types
            switch (entType)
            {
                case NODETYPE.ATTRIBUTE:
                case NODETYPE.BODY:
                case NODETYPE.FACE:
                case NODETYPE.EDGE:
                case NODETYPE.LOOP:
                case NODETYPE.COEDGE:
                case NODETYPE.VERTEX:
                    if (node is ITreeNodeInterface attribute)
                        status = attribute.RenderTransparentEntities(type, InstanceColor, bPushNodeID);
                    break;
            }

            if (bPushNodeID)
                OpenGL.gl.PopName();

            return status;
        }
        #endregion
    }
}
