// Stand-in for the Parasolid kernel binding: the order in which graphical output of a combined curve comes.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    public enum TOPOL_ORDER
    {
        old,
        current
    }
}
