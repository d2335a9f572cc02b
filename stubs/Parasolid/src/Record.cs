// Stand-in for the Parasolid kernel binding: one record of the stand-in kernel. Bodies, faces, loops, edges, vertices,
// surfaces, curves, attributes and the rest are all kept in this one plain shape, and a part file is a list of them.
using System.Collections.Generic;

namespace PLMComponents.Parasolid.PK_.Unsafe
{
    internal sealed class Record
    {
        public int Tag;
        public CLASS_t Class;
        public int Partition;
        /// <summary>Body of a face, edge, vertex or region; face of a loop; entity of an attribute; face or edge
        /// of its surface or curve; 0 for an entity that stands alone.</summary>
        public int Owner;
        /// <summary>Surface of a face, curve of an edge, definition of an attribute.</summary>
        public int Geometry;
        /// <summary>Body type, loop type, face sense (1: the face normal runs along the surface normal), region
        /// solid flag, bulletin board status.</summary>
        public int Kind;
        /// <summary>Loops of a face, edges of a loop, vertices of an edge, parts of an assembly, faces of a shell.</summary>
        public List<int> Links = new List<int>();
        /// <summary>Geometry parameters, vertex position, face facets (per triangle three positions, then three
        /// normals), attribute values, transformation matrix.</summary>
        public double[] Data = new double[0];
        /// <summary>Attribute definition name, attribute string.</summary>
        public string Text = "";

        public Record Clone()
        {
            Record e = (Record)MemberwiseClone();
            e.Links = new List<int>(Links);
            e.Data = (double[])Data.Clone();
            return e;
        }
    }
}
