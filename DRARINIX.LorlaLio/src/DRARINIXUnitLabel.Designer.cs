using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win;
using System.ComponentModel;

namespace DRARINIX.LorlaLio
{
    public class DRARINIXUnitLabel : UltraLabel
    {
        private static LinearUnits m_LinearUnits = LinearUnits.m;
        private static AngularUnits m_AngularUnits = AngularUnits.deg;
        private UnitType m_UnitType;
        private System.ComponentModel.IContainer components = null;

        public DRARINIXUnitLabel()
            : base()
        {
            InitializeComponent();
        }

        #region public interfaces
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
                this.Invalidate();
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
                this.Invalidate();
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
                this.Invalidate();
            }
        }
        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs pe)
        {

            switch (m_UnitType)
            {
                case UnitType.None:
                    {
                        base.Text = " ";
                        break;
                    }
                case UnitType.LinearUnits:
                    {
                        switch (m_LinearUnits)
                        {
                            case LinearUnits.m:
                                base.Text = "[m]";
                                break;
                            case LinearUnits.mm:
                                base.Text = "[mm]";
                                break;
                            case LinearUnits.cm:
                                base.Text = "[cm]";
                                break;
                            case LinearUnits.inch:
                                base.Text = "[inch]";
                                break;
                        }
                        break;
                    }
                case UnitType.AngularUnits:
                    {
                        switch (m_AngularUnits)
                        {
                            case AngularUnits.deg:
                                base.Text = "[deg]";
                                break;
                            case AngularUnits.rad:
                                base.Text = "[rad]";
                                break;
                        }
                        break;
                    }
            }
            this.AutoSize = true;
            base.OnPaint(pe);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }


        public static void SetUnit(LinearUnits linearUnit)
        {
            m_LinearUnits = linearUnit;
        }
        public static void SetUnit(AngularUnits angularUnit)
        {
            m_AngularUnits = angularUnit;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
