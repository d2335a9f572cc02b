/*
 * Shows a bracketed unit string such as [mm] or [deg] in a WPF label and keeps every loaded label
 * in step when units change. The linear and angular units and the last unit string are static, so
 * SetUnit changes them for all instances at once and raises the static PropertyChanged event. Each
 * label subscribes on Loaded and unsubscribes on Unloaded. Its handler rebuilds Content from its
 * own UnitType and raises LabelUnitChanged. OnRender also rebuilds Content, so a redraw shows the
 * current units.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRARINIX.LorlaLio
{
    #region WPF Label Class
    public class WPFUnitLabel : System.Windows.Controls.Label
    {
        /// <summary>
        /// Static and initialised with an empty delegate, so every label instance shares one
        /// subscription list, and raising it with no labels loaded does nothing.
        /// </summary>
        public static event PropertyChangedEventHandler PropertyChanged = delegate { };
        /// <summary>
        /// Per-instance choice of which shared unit this label shows; None shows a single space.
        /// </summary>
        private UnitType m_UnitType;
        private static LinearUnits m_LinearUnits = LinearUnits.m;
        private static AngularUnits m_AngularUnits = AngularUnits.deg;
        /// <summary>
        /// Unit string from the most recent SetUnit call, linear or angular; it stays empty until
        /// SetUnit has run.
        /// </summary>
        private static string m_strUnit = string.Empty;

        public WPFUnitLabel()
            : base()
        {
            this.Unloaded += DRARINIXUnitLabel2_Unloaded;
            this.Loaded += DRARINIXUnitLabel2_loaded;
        }


        [Category("_SetUnit")]
        [Description("Set the Control's Unit Type")]
        [Browsable(true)]
        public UnitType UnitType
        {
            get
            {
                return m_UnitType;
            }
            set
            {
                m_UnitType = value;
                this.InvalidateVisual();
            }
        }

        [Category("_SetUnit")]
        [Description("Set the LinearUnit's Type")]
        [Browsable(true)]
        public LinearUnits LinearUnits
        {
            get
            {
                return m_LinearUnits;
            }
            set
            {
                m_LinearUnits = value;
                this.InvalidateVisual();
            }
        }
        [Category("_SetUnit")]
        [Description("Set the Angular Unit's Type")]
        [Browsable(true)]
        public AngularUnits AngularUnits
        {
            get
            {
                return m_AngularUnits;
            }
            set
            {
                m_AngularUnits = value;
                this.InvalidateVisual();
            }
        }

        protected override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            // Content is recomputed on each render from the current static units, so a unit change
            // reaches the label once it is redrawn.
            string strUnit = GetUnitsFromUnitType(UnitType);
            this.Content = strUnit;
            base.OnRender(dc);
        }

        public event System.EventHandler LabelUnitChanged;
        public static void SetUnit(LinearUnits linearUnit)
        {
            m_LinearUnits = linearUnit;
            // The new unit text is passed as the property name, so SetUnit(LinearUnits.mm) raises
            // "[mm]". Handlers ignore that name and recompute from their own UnitType.
            m_strUnit = GetUnitsFromUnitType(UnitType.LinearUnits);
            OnUnitPropertyChanged(m_strUnit);
        }

        public static void SetUnit(AngularUnits angularUnit)
        {
            m_AngularUnits = angularUnit;
            m_strUnit = GetUnitsFromUnitType(UnitType.AngularUnits);
            OnUnitPropertyChanged(m_strUnit);
        }

        #region private methods
        /// <summary>
        /// Reads the static units, so the result depends on the last SetUnit call or property
        /// setter. An enum value with no case returns an empty string.
        /// </summary>
        private static string GetUnitsFromUnitType(UnitType unitType)
        {
            string strUnit = string.Empty;
            switch (unitType)
            {
                case UnitType.None:
                    {
                        strUnit = " ";
                        break;
                    }
                case UnitType.LinearUnits:
                    {
                        switch (m_LinearUnits)
                        {
                            case LinearUnits.m:
                                strUnit = "[m]";
                                break;
                            case LinearUnits.mm:
                                strUnit = "[mm]";
                                break;
                            case LinearUnits.cm:
                                strUnit = "[cm]";
                                break;
                            case LinearUnits.inch:
                                strUnit = "[inch]";
                                break;
                        }
                        break;
                    }
                case UnitType.AngularUnits:
                    {
                        switch (m_AngularUnits)
                        {
                            case AngularUnits.deg:
                                strUnit = "[deg]";
                                break;
                            case AngularUnits.rad:
                                strUnit = "[rad]";
                                break;
                        }
                        break;
                    }
            }
            return strUnit;
        }
        private static void OnUnitPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(typeof(WPFUnitLabel), new PropertyChangedEventArgs(propertyName));
            }
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A label showing angular units recomputes its own text here even when the event came
            // from a linear SetUnit call.
            string strUnit = GetUnitsFromUnitType(UnitType);
            this.Content = strUnit;
            if (LabelUnitChanged != null)
            {
                LabelUnitChanged(this, EventArgs.Empty);
            }
        }

        private void DRARINIXUnitLabel2_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            UnSubscribeEvents();
        }

        private void DRARINIXUnitLabel2_loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            PropertyChanged += HandlePropertyChanged;
            // Replaying the last unit string lets a newly loaded label pick up units set before it
            // loaded. Because the event is static, every other subscribed label handles it again
            // too.
            if (!string.IsNullOrEmpty(m_strUnit))
            {
                OnUnitPropertyChanged(m_strUnit);
            }
        }

        public void UnSubscribeEvents()
        {
            if (PropertyChanged != null)
            {
                PropertyChanged -= HandlePropertyChanged;
            }
        }
        #endregion
    }

    #endregion
}
