/*
 * Decides whether a list of Pair objects already holds an entry equivalent to a given pair. It
 * compares the tree nodes stored in each pair's Second and, for some node kinds, the integer held
 * in First. The one static method walks the list in order and returns on the first match.
 */
using UnifiedInterop;
using Infragistics.Win.UltraWinTree;
using System.Collections.Generic;
using DRARINIX.MelveTor;
using System.Web.UI;

namespace DRARINIX.DisplayComponent
{ 
    class DRARINIXPair
    {
        /// <summary>
        /// Private, so the class is only used through its static method.
        /// </summary>
        private DRARINIXPair() 
        {
        }

        /// <summary>
        /// 列表中是否包含pair对象
        /// </summary>
        /// <param name="list">Pair列表</param>
        /// <param name="pairObj">要检查的Pair对象</param>
        /// <returns>是否包含Pair对象</returns>
        public static bool Contains(List<Pair> list, Pair pairObj)
        {
            // An empty list returns false before pairObj is examined, and a null pairObj also ends
            // in false below.
            if (list.Count < 1)
            {
                return false;
            }
            if (pairObj != null)
            {
                // Second of every pair, including the list items, must be a DRARINIXTreeNode.
                var node1 = pairObj.Second as DRARINIXTreeNode;
                var type1 = node1.GetNodeType();
                for (var i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    var node2 = item.Second as DRARINIXTreeNode;
                    var type2 = node2.GetNodeType();
                    // Only nodes of the same NODETYPE can match, and node types not listed in the
                    // switch never match, even with equal keys.
                    if (type1 == type2)
                    {
                        switch (type1)
                        {
                            case NODETYPE.UG_SKETCH:
                            case NODETYPE.ENTITYNODE:
                            case NODETYPE.UG_BODIES:
                            case NODETYPE.TESSELATION_FACESET:
                            case NODETYPE.TESSELATION_LINESET:
                                // These node kinds need both the same Key and the same First, read
                                // as an integer. With equal keys, a pair whose First is 2 matches
                                // a list item whose First is 2 but not one whose First is 5.
                                if (node1.Key == node2.Key)
                                { 
                                    var i1 = System.Convert.ToInt32(item.First);
                                    var i2 = System.Convert.ToInt32(pairObj.First);
                                    if (i1 == i2)
                                    {
                                        return true;
                                    }
                                }
                                break;

                            case NODETYPE.FILENODE:
                            case NODETYPE.UG_COMPONENT:
                            case NODETYPE.FEATURENODE:
                            case NODETYPE.UG_WAVE_FEATUTRE:
                            case NODETYPE.UG_WAVE_CURVE_FEATUTRE:
                            case NODETYPE.UG_WAVE_REGION_FEATUTRE:
                            case NODETYPE.UG_WAVE_BODY_FEATUTRE:
                            case NODETYPE.UG_WAVE_FACE_FEATUTRE:
                            case NODETYPE.UG_WAVE_EDGE_FEATUTRE:
                            case NODETYPE.UG_WAVE_OBJECT_FEATUTRE:
                            case NODETYPE.UG_WAVE_SKETCH_FEATUTRE:
                            case NODETYPE.UG_WAVE_DATUM_FEATUTRE:
                                // File, component, feature and wave feature nodes match on Key
                                // alone, whatever First holds.
                                if (node1.Key == node2.Key)
                                {
                                    return true;
                                }
                                break; 
                        }
                    }
                }
            }

            return false;
        }



    }


}
