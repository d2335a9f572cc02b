// Stand-in for the Parasolid kernel binding: the classes of entity a bulletin board records creation, deletion (deleet) and change of.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public unsafe struct BB_sf_t
    {
        public class_array_t create;
        public class_array_t deleet;
        public class_array_t change;

        public struct class_array_t
        {
            public int length;
            public CLASS_t* array;
        }
    }
}
