/*
 * Holds one grid row: a property name, its value, and the name text shown as the row's tooltip.
 */
namespace DRARINIX.LorlaLio
{
    public class PropertiesList
    {
        public string Name
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
        public string NameToolTip
        {
            get;
            set;
        }
    }
}
