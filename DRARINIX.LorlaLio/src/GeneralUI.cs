/*
 * Static helpers wrap DRARINIXNotificationMsgWindow so that callers can show an error,
 * information, warning or custom-button message with a single call. The icon passed to
 * SetErrorWndIcon decides the kind of message, while every call gives NoIcon as Display's own icon
 * argument. The variants differ only in icon, in button set (OK, YesNo, OKCANCEL or a caller's
 * list) and in whether a checkbox is shown and its state passed back through an out parameter.
 * Each call builds a fresh window, so no state is shared between calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows;


namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Each helper builds a new DRARINIXNotificationMsgWindow, sets title, message and icon, then calls
    /// Display. IsChecked and DialogResult are read only after Display returns, so they hold the
    /// user's answer.
    /// </summary>
    public class GeneralUI
    {    
        /// <summary>
        /// Error icon with OK only; nothing is returned, so the caller cannot tell how the window
        /// was closed.
        /// </summary>
        public static void ActivateErrorMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Error);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
        }
        /// <summary>
        /// Same as the error version but with the Information icon; errTitle still supplies the
        /// inner title.
        /// </summary>
        public static void ActivateInfoMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Information);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
        }

        /// <summary>
        /// showAgain goes to SetErrorWndCheckBox, and isChecked reports the checkbox as the user
        /// left it.
        /// </summary>
        public static void ActivateInfoMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg,bool showAgain,out bool isChecked)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Information);
            ErrorMsgWnd.SetErrorWndCheckBox(showAgain);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            isChecked = ErrorMsgWnd.IsChecked;
        }

        /// <summary>
        /// Warning icon with OK only and no return value.
        /// </summary>
        public static void ActivateWarningMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Warning);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
        }

        /// <summary>
        /// Warning counterpart of the checkbox overload above, with the same out-parameter
        /// behaviour.
        /// </summary>
        public static void ActivateWarningMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg,bool showAgain,out bool isChecked)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Warning);
            ErrorMsgWnd.SetErrorWndCheckBox(showAgain);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OK, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            isChecked = ErrorMsgWnd.IsChecked;
        }

        /// <summary>
        /// The buttons come from CustBtnsList, each a caption paired with a DialogResult; the
        /// Information icon is fixed, and the method returns whatever DialogResult the window holds
        /// after Display.
        /// </summary>
        public static DialogResult CustomizedMsgWnd(Form parent, string wndTitle, string errTitle, string errMsg, List<CustomButton> CustBtnsList)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Information);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowIcon.NoIcon, CustBtnsList);
            return ErrorMsgWnd.DialogResult;
        }

        /// <summary>
        /// Error icon with Yes and No buttons; the caller branches on the returned DialogResult.
        /// </summary>
        public static DialogResult ActivateErrorMsgWndWithYesNo(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Error);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.YesNo, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            return ErrorMsgWnd.DialogResult;
        }

        /// <summary>
        /// Warning icon with Yes and No buttons.
        /// </summary>
        public static DialogResult ActivateWarningMsgWndWithYesNo(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Warning);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.YesNo, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            return ErrorMsgWnd.DialogResult;
        }

        /// <summary>
        /// Combines YesNo buttons with the checkbox, and both outputs are read only after Display.
        /// </summary>
        public static DialogResult ActivateWarningMsgWndWithYesNo(Form parent, string wndTitle, string errTitle, string errMsg,bool showAgain,out bool isChecked)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Warning);
            ErrorMsgWnd.SetErrorWndCheckBox(showAgain);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.YesNo, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            isChecked = ErrorMsgWnd.IsChecked;
            return ErrorMsgWnd.DialogResult;
        }

        /// <summary>
        /// Error icon with OK and Cancel buttons; the returned DialogResult tells which one was
        /// chosen.
        /// </summary>
        public static DialogResult ActivateErrorMsgWndWithOkCancel(Form parent, string wndTitle, string errTitle, string errMsg)
        {
            DRARINIXNotificationMsgWindow ErrorMsgWnd = new DRARINIXNotificationMsgWindow();
            ErrorMsgWnd.SetErrorWndTilte(errTitle);
            ErrorMsgWnd.SetErrorWndMessage(errMsg);
            ErrorMsgWnd.SetErrorWndIcon(DRARINIXMessageWindow.DynaWindowIcon.Error);
            ErrorMsgWnd.Display(parent, wndTitle, DRARINIXMessageWindow.DynaWindowButtons.OKCANCEL, DRARINIXMessageWindow.DynaWindowIcon.NoIcon);
            return ErrorMsgWnd.DialogResult;
        }
    }
}
