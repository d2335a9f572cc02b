// Stand-in for the Infragistics control library, built on WinForms: the base of the library's sub-objects (tools, nodes, items), holding a Tag.
namespace Infragistics.Shared
{
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }
    }
}
