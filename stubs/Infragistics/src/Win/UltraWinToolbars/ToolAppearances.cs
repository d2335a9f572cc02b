// Stand-in for the Infragistics control library, built on WinForms: the appearances of a tool (its image and colours) at one size.
namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolAppearances
    {
        private readonly SharedProps owner;
        private Appearance appearance, hotTrackAppearance;

        internal ToolAppearances(SharedProps owner) { this.owner = owner; }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                    Appearance = new Appearance();
                return appearance;
            }
            set
            {
                if (appearance != null)
                    appearance.Changed -= OnChanged;
                appearance = value;
                if (appearance != null)
                    appearance.Changed += OnChanged;
                owner.OnChanged(null);
            }
        }

        public Appearance HotTrackAppearance
        {
            get { return hotTrackAppearance ?? (hotTrackAppearance = new Appearance()); }
            set { hotTrackAppearance = value; }
        }

        internal bool HasAppearance { get { return appearance != null; } }

        private void OnChanged(object sender, System.EventArgs e) { owner.OnChanged(null); }
    }
}
