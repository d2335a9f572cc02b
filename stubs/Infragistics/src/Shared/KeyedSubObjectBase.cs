// Stand-in for the Infragistics control library, built on WinForms: a sub-object that has a string Key.
namespace Infragistics.Shared
{
    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        private string key = string.Empty;

        protected KeyedSubObjectBase() { }

        protected KeyedSubObjectBase(string key) { this.key = key ?? string.Empty; }

        public virtual string Key
        {
            get { return key; }
            set { key = value ?? string.Empty; }
        }

        public override string ToString() { return Key; }
    }
}
