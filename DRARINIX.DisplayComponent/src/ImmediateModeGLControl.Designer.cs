using System.Web.UI;
using System.ComponentModel;
using System.Windows.Forms;
using DRARINIX.MelveTor;
using DRARINIX.EnSuiteUIUtility;
using UnifiedInterop;
using DRARINIX.LorlaLio;
using Infragistics.Win.UltraWinToolbars;
using DRARINIX.OpenGL;
using DRARINIX.DisplayUtility;
using DRARINIX.MathUtil;
using System.Collections;
using Infragistics.Win.UltraWinTree;

namespace DRARINIX.DisplayComponent
{
    partial class ImmediateModeGLControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;        
        protected int m_iIsolateFaceList = 0;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            disposeGlList();
            m_SelBuff = null;
            base.Dispose(disposing);
        }
        #region ControlProperties

        System.Collections.ArrayList IDisplayControlBase.SharedControls
        {
            get
            {
                return base.SharedControls;
            }
        }

        #endregion
    }
}
