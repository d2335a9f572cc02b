// Stand-in for the part of the vendor's shared library that this fragment uses, written from its callers: the customizer of the fragment's display texts, created once per assembly.
namespace Infragistics.Shared
{
    internal class ResourceCustomizer
    {
    }
}
