// Stand-in for the Infragistics control library, built on WinForms: gives controls tool tips, on a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>
    /// Keeps one UltraToolTipInfo per control and hands its DisplayText to a single WinForms
    /// ToolTip, applying it again whenever that info raises Changed. Unlike Infragistics, which
    /// draws its own tips with appearances and formatted text, this stub shows plain text with an
    /// optional title. ContainingControl, ToolTipTextStyle and Appearance are stored but never
    /// read.
    /// </summary>
    public class UltraToolTipManager : Component
    {
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private Control shownOn;

        public UltraToolTipManager() { }

        public UltraToolTipManager(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public Control ContainingControl { get; set; }

        public ToolTipDisplayStyle DisplayStyle
        {
            get { return tip.IsBalloon ? ToolTipDisplayStyle.BalloonTip : ToolTipDisplayStyle.Standard; }
            set { tip.IsBalloon = value == ToolTipDisplayStyle.BalloonTip; }
        }

        public ToolTipTextStyle ToolTipTextStyle { get; set; }

        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }

        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }

        public Appearance Appearance { get; set; }

        /// <summary>Gives the control the tool tip; null removes it.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (control == null)
                return;
            UltraToolTipInfo old;
            if (infos.TryGetValue(control, out old))
                old.Changed -= OnInfoChanged;
            if (info == null)
            {
                infos.Remove(control);
                tip.SetToolTip(control, null);
                return;
            }
            infos[control] = info;
            info.Changed += OnInfoChanged;
            Apply(control, info);
        }

        /// <summary>The control's tool tip, made (empty) when it has none.</summary>
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo info;
            if (!infos.TryGetValue(control, out info))
            {
                info = new UltraToolTipInfo();
                SetUltraToolTip(control, info);
            }
            return info;
        }

        public void ShowToolTip(Control control, Point screenLocation) { ShowToolTip(control, false, screenLocation); }

        /// <summary>Shows the control's tool tip now, at the mouse or at the given point of the screen.</summary>
        public void ShowToolTip(Control control, bool atMousePosition, Point screenLocation)
        {
            UltraToolTipInfo info;
            if (control == null || !infos.TryGetValue(control, out info) || string.IsNullOrEmpty(info.DisplayText))
                return;
            Point point = control.PointToClient(atMousePosition ? Control.MousePosition : screenLocation);
            tip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            tip.Show(info.DisplayText, control, point);
            shownOn = control;
        }

        public void HideToolTip()
        {
            if (shownOn != null && !shownOn.IsDisposed)
                tip.Hide(shownOn);
            shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                tip.Dispose();
            base.Dispose(disposing);
        }

        private void OnInfoChanged(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Control, UltraToolTipInfo> pair in infos)
                if (pair.Value == sender)
                {
                    Apply(pair.Key, pair.Value);
                    return;
                }
        }

        private void Apply(Control control, UltraToolTipInfo info)
        {
            tip.SetToolTip(control, info.DisplayText);
        }
    }
}
