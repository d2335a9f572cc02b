// Stand-in for the Infragistics control library, built on WinForms: a set of columns whose cells the nodes of a tree show.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeColumnSet
    {
        private readonly UltraTreeNodeColumnsCollection columns;

        public UltraTreeColumnSet() : this(null) { }

        internal UltraTreeColumnSet(UltraTree tree) { columns = new UltraTreeNodeColumnsCollection(tree); }

        public UltraTreeNodeColumnsCollection Columns { get { return columns; } }
    }
}
