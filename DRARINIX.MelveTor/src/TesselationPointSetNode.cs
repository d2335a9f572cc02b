/*
 * Tessellation node for point sets: the default constructor sets the point-set node type, and the
 * copy constructor leaves all copying to the base constructor.
 */
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
    public class TesselationPointSetNode : TesselationItemNode, ITesselationPointSet
    {
        public TesselationPointSetNode() 
        {
            TessNodeType = NODETYPE.TESSELATION_POINTSET;
        }

        public TesselationPointSetNode(TesselationPointSetNode tesselationPointNode):base (tesselationPointNode) 
        { 
            
        }
    }
}
