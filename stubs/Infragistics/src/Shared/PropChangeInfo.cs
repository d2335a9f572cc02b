// Stand-in for the Infragistics control library, built on WinForms: which property of which object changed, and the change that triggered it.
namespace Infragistics.Shared
{
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, object propId, PropChangeInfo trigger)
        {
            Source = source;
            PropId = propId;
            Trigger = trigger;
        }

        public object Source { get; }

        public object PropId { get; }

        public PropChangeInfo Trigger { get; }

        /// <summary>The change at the start of the chain, or the first one whose source is the given object.</summary>
        public PropChangeInfo FindTrigger(object source)
        {
            PropChangeInfo info = this;
            while (info.Trigger != null && (source == null || info.Source != source))
                info = info.Trigger;
            return info;
        }
    }
}
