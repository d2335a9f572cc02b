// Stand-in for the Parasolid kernel binding: the bodies and faces a section hands back, in front of and behind the tool.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct section_r_t
    {
        public BODY.array_t front_bodies;
        public BODY.array_t back_bodies;
        public FACE.array_t front_faces;
        public FACE.array_t back_faces;
    }
}
