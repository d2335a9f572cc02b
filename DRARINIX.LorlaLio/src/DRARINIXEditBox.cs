using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXEdit.
	/// </summary>
	public class DRARINIXEditBox:UltraTextEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool isNumeric = false;
        [ Category("Behavior"),
            Description("Gets/sets whether the control supports numeric texts"),
          Browsable(true)]
        public bool IsNumeric
        {
            get{ return isNumeric; }
            set{isNumeric=value; }
        }

		public DRARINIXEditBox()
		{
			InitializeComponent();
		}

        /// <summary>
        /// In numeric mode digits, backspace, '.' and '-' pass and all else is dropped. Count and
        /// position are not checked, so "1.-2.3" can be typed. Only keystrokes are filtered.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // In numeric mode base.OnKeyPress is skipped, so KeyPress subscribers are not raised.
            if (isNumeric)
            {
                char c = e.KeyChar;
                // Char.IsNumber also accepts Unicode numerals other than 0-9.
                if (Char.IsNumber(c))
                {
                }
                else if (c == 8)//Back Key
                {
                    e.Handled = false;
                }
                else if (c == '.')
                {
                    e.Handled = false;
                }
                else if (c == '-')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                base.OnKeyPress(e);
            }
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
