// Stand-in for the Infragistics control library, built on WinForms: the look of a control's scroll bars; WinForms draws its own, so the values are kept only.
namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }

        public Appearance Appearance { get; set; }

        public Appearance ThumbAppearance { get; set; }

        public Appearance TrackAppearance { get; set; }

        public Appearance ButtonAppearance { get; set; }
    }
}
