/*
 * Pairs a caption with a DialogResult, the unit of the custom button lists passed to
 * GeneralUI.CustomizedMsgWnd.
 */
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
    public class CustomButton
    {
        public DialogResult DlgResult;
        public CustomButton(string BtnText, DialogResult res)
        {
            strButtonText = BtnText;
            DlgResult = res;
        }

        public string strButtonText =string.Empty;

    }
}
