/*
 * Sets up the license wizard's buttons for whichever tab is current, shows pending status messages
 * when the form is activated, and rewrites visible text with the configured application name.
 * ChangeButtonsSettings selects the tab at m_tabIndex, resets the three buttons to stored
 * positions and shows them, then applies per-tab visibility, captions, default button and focus.
 * m_bStatusFlag is shared state: while it is true, ChangeButtonsSettings leaves the enabled states
 * alone, and OnActivated puts m_statusMessage into the current tab's label and then clears the
 * flag. Edit-box and radio handlers keep Next and Finish enabled in step with user input, and
 * ChangeApplicationName drives the label, link-label and radio-item rewrites through
 * ChangeObjectsText.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Windows.Forms;
using System.Linq;

namespace DRARINIX.DocumentManager
{
    partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
    {
        /// <summary>
        /// Rebuilds the button bar for tab m_tabIndex and should run after m_tabIndex changes,
        /// because it both switches the visible tab and resets all three buttons before the switch
        /// hides or relabels them. A tab with no matching case keeps the reset state: every button
        /// shown at its stored location with whatever caption it last had.
        /// </summary>
        public void ChangeButtonsSettings()
        {
            // Selecting the tab first means that later reads of SelectedTab.Index, as in
            // OnActivated, match m_tabIndex.
            this.drarinixTabControl1.SelectedTab = this.drarinixTabControl1.Tabs[m_tabIndex];
            // Cases 3, 10 and 43 move drarinixButtonPrev, so restoring all stored locations here
            // stops a moved button from staying moved on later tabs.
            this.drarinixButtonNext.Location = this.nextLoc;
            this.drarinixButtonPrev.Location = this.prevLoc;
            this.drarinixButtonFinish.Location = this.finishLoc;
            // Clearing AcceptButton means Enter only triggers a button on tabs whose case assigns
            // one again (2, the terminal group, 29, 28, 1 and 27/34/35).
            this.AcceptButton = null;

            this.drarinixButtonPrev.Show();
            this.drarinixButtonNext.Show();
            this.drarinixButtonFinish.Show();
            // While a status message is pending, enabled states are left as they were set
            // elsewhere, so a button disabled when the message was posted stays disabled until
            // OnActivated handles the message.
            if (m_bStatusFlag == false)
            {
                this.drarinixButtonFinish.Enabled = true;
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonPrev.Enabled = true;
            }

            // Tab indexes map to fixed layouts; several indexes share one case body through
            // fall-through, and 41, 44 and 46 keep the reset layout unchanged.
            switch (m_tabIndex)
            {
                //"Existing User Update Page1"
                case 2:
                    // Tab 2 leaves only Finish visible, captioned Close, set as the Enter default
                    // and focused; Next gets the plain caption "Next" even though it is hidden.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    drarinixButtonNext.Text = "Next";
                    this.drarinixButtonFinish.Text = "Close";
                    this.AcceptButton = drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    break;

                //"Existing User Update Page2"
                case 6:
                    //"user license reactivation failed"
                case 12:
                    //"user license reactivated successfully"
                case 16:
                    //"subscription license update progress"
                case 25:
                    //"user license conversion failed"
                case 31:
                    //"user license not converted"
                case 36:
                    //"subscription license update failed"
                case 37:
                    //"Product List Empty"
                case 47:
                    //"Product List Not found"
                case 48:
                    // Result and error pages in this group end the flow: only Finish remains, as
                    // Close, and Enter presses it.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.drarinixButtonFinish.Text = "Close";
                    this.AcceptButton = drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    break;

                case 38:
                //"FE44-01:Switch from User Maintenance Page1"
                case 45:
                    //"FE49:Subscription Maintenance Page1"
                    this.drarinixRadioButton1.CheckedIndex = 0;
                    // Both radio groups go back to their first item, which matches the
                    // Next-enabled, Finish-disabled state set just below and also set by the radio
                    // ValueChanged handlers for index 0.
                    this.drarinixRadioButton2.CheckedIndex = 0;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Show();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonFinish.Enabled = false;
                    this.drarinixButtonFinish.Text = "OK";
                    this.drarinixButtonNext.Text = "Next";

                    break;

                // "FE44-01:Switch from User Maintenance Connect timed out"
                case 43:
                    // Tab 43 hides Back and enables both remaining buttons, Next >> and Close.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonFinish.Enabled = true;
                    // The Y coordinate comes from Finish, which was just reset to finishLoc, so
                    // the point is (prevLoc.X, finishLoc.Y).
                    System.Drawing.Point finishLocation = new System.Drawing.Point(this.prevLoc.X, this.drarinixButtonFinish.Location.Y);
                    this.drarinixButtonPrev.Location = finishLocation;
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                //"FE49:Subscription Maintenance Result"	
                case 29:
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.drarinixButtonFinish.Text = "OK";
                    this.AcceptButton = this.drarinixButtonFinish;
                    break;

                //"Existing User Remote Installation Page4"
                case 3:
                    {
                        this.drarinixButtonNext.Hide();
                        // Next is hidden and Back takes its horizontal slot at (nextLoc.X,
                        // finishLoc.Y), so Back sits where Next would be, beside Close.
                        System.Drawing.Point location = new System.Drawing.Point(this.nextLoc.X, this.drarinixButtonFinish.Location.Y);
                        this.drarinixButtonPrev.Location = location;
                        this.drarinixButtonPrev.Text = "<< Back";
                        this.drarinixButtonFinish.Text = "Close";
                    }
                    break;

                //"Existing User Update Page5-Net1 product is not registered"
                case 4:
                //"Existing User Update Page5-Net2 is blocked"
                case 5:
                //"Existing User Update Page6-Duplicate Registration"
                case 7:
                //"Existing User Update Page8-Number of Users In Subscription Server and PC exceeds account's allotment Net2"
                case 8:
                //"Existing User Update Page8-Number of Users exceeds account's allotment Net2"
                case 9:
                //"Existing User Registration Page1-Registration ID not found Net2"
                case 18:
                //"Existing User Registration Page1-Network Error"
                case 19:
                //"Existing User Update Page5 - Registration ID accepted"
                case 24:
                    // Notice pages that keep all three buttons visible with Back, Next and Close
                    // captions.
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                //"Existing User Subscription Connectivity1 Net1"
                case 11:
                //"Existing User Registration Page3"
                case 13:
                //"Existing User Registration Page4"
                case 14:
                //"Existing User Registration Page5"
                case 15:
                //"FE15:Product List"
                case 17:
                //"Existing User Registration Page1-Registration ID not found Net1"
                case 20:
                //"Existing User Registration Page1-Removed access Net1"
                case 21:
                //"Existing User Registration Page1-Authentication Error Net1"
                case 22:
                    // Same three visible buttons as the group above, but Finish reads Cancel
                    // because these pages sit mid-flow.
                    this.drarinixButtonPrev.Text = "<< Back";
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                // "Register Existing User with Network Error doc mgr.cs"
                case 28:
                    // Confirmation page: Back hidden, Next becomes Confirm and is both the Enter
                    // default and focused, and Finish cancels.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Confirm";
                    this.AcceptButton = drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                //"Net3:Canceled"
                case 23:
                //"Net3Net:SubscriptionServerIPCoversionFailed"
                case 40:
                    // Back is hidden while Next >> and Close stay visible.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                case 27:
                case 34:
                case 35:
                    // Same outcome as the terminal group above; Finish is focused before its
                    // caption is set, which does not change the result.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Hide();
                    this.AcceptButton = this.drarinixButtonFinish;
                    this.drarinixButtonFinish.Focus();
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                case 30:
                case 32:
                    // Back hidden; Next reads Proceed and Finish reads Close.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Proceed";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                //"Existing User Update Page1"
                case 0:
                    // Tab 0 starts with Next disabled; OnActivated and
                    // drarinixRegistrationIDEditBox_ValueChanged enable it once the registration
                    // ID box holds text. Refresh repaints at once so the disabled state shows
                    // immediately.
                    this.drarinixButtonNext.Enabled = false;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    this.Refresh();
                    break;

                //"Existing User Subscription License Retrieval"
                //"FE44-0X:User Switch Offline Needed"
                case 26:
                case 33:
                    // Next starts disabled here; for tab 26, OnActivated and
                    // drarinixTab27RegIDEditBox_ValueChanged turn it on once
                    // drarinixTab27RegIDEditBox is non-empty.
                    this.drarinixButtonNext.Enabled = false;
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                //"Existing User Update Page2 - without saving license"	
                case 10:
                    {
                        // Same layout as tab 3: Next hidden, Back moved into Next's slot, Finish
                        // captioned Close.
                        this.drarinixButtonNext.Hide();
                        System.Drawing.Point location = new System.Drawing.Point(this.nextLoc.X, this.drarinixButtonFinish.Location.Y);
                        this.drarinixButtonPrev.Location = location;
                        this.drarinixButtonPrev.Text = "<< Back";
                        this.drarinixButtonFinish.Text = "Close";
                    }
                    break;

                //"Swtich from User Maintenance Page2 - user switch"
                case 1:
                    // Same confirmation layout as tab 28: Confirm is the focused Enter default and
                    // Cancel leaves.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Confirm";
                    this.AcceptButton = drarinixButtonNext;
                    this.drarinixButtonNext.Focus();
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                //"FE44:User Maintenance - Swtich successfull message"
                case 42:
                    // Next is forced enabled as Proceed, since while m_bStatusFlag is true it
                    // would otherwise keep a disabled state from an earlier tab.
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Enabled = true;
                    this.drarinixButtonNext.Text = "Proceed";
                    this.drarinixButtonFinish.Text = "Cancel";
                    break;

                //"Release User Maintenance1"
                case 39:
                    // Next stays visible (as Next >>) only when m_bIsNextRegInNotifyError is true;
                    // otherwise only Close remains.
                    if (this.m_bIsNextRegInNotifyError == false)
                    {
                        this.drarinixButtonNext.Hide();
                    }
                    this.drarinixButtonPrev.Hide();
                    this.drarinixButtonNext.Text = "Next >>";
                    this.drarinixButtonFinish.Text = "Close";
                    break;

                //"Release User Maintenance2"
                case 41:
                //"Register User from User Maintenance Page1"
                case 44:
                //"Register User from User Maintenance Page2 with Network Error"
                case 46:
                    // These tabs keep the reset layout: all three buttons visible at stored
                    // locations with their previous captions.
                    break;

            }
        }
        private void DRARINIXLicenseWizard_Activated(object sender, System.EventArgs e)
        {
            // Each activation of the form re-runs the status and button checks for the current
            // tab.
            OnActivated();
        }
        /// <summary>
        /// Only tabs 0, 2 and 26 react. A pending status (m_bStatusFlag true) is shown once and the
        /// flag cleared, so the next activation blanks the label and re-derives Next from the edit
        /// box. Example on tab 0: flag true with message "X" shows "X" and disables Next; the next
        /// activation sets the label to " " and enables Next only if the registration ID box has
        /// text.
        /// </summary>
        private void OnActivated()
        {
            if (this.drarinixTabControl1.SelectedTab.Index == 0)
            {
                if (this.m_bStatusFlag == true)
                {
                    // Next is disabled while the status shows, so the user cannot move on until a
                    // later activation or an edit to the ID box re-enables it.
                    this.drarinixThreadLabel1.Text = this.m_statusMessage;
                    this.drarinixButtonNext.Enabled = false;
                    this.m_bStatusFlag = false;
                }
                else
                {
                    // The label is blanked with a single space, and Next follows the edit box:
                    // empty text disables it, any text enables it.
                    this.drarinixThreadLabel1.Text = " ";
                    if (this.drarinixRegistrationIDEditBox.Text.Length == 0)
                        this.drarinixButtonNext.Enabled = false;
                    else
                        this.drarinixButtonNext.Enabled = true;
                }
            }
            // End of Tab 0

            // Tab 2 is "Existing User Update Page1 - network installation with move to subscription server type"
            if (this.drarinixTabControl1.SelectedTab.Index == 2)
            {
                if (this.m_bStatusFlag == true)
                {
                    // Tab 2 only shows the message; its buttons keep the Close-only layout from
                    // ChangeButtonsSettings.
                    this.drarinixTab3Label1.Text = this.m_statusMessage;
                    this.m_bStatusFlag = false;
                }
            }
            // End of Tab 2

            // Tab 26 is "Existing User Sub Network Recon"
            if (this.drarinixTabControl1.SelectedTab.Index == 26)
            {
                if (this.m_bStatusFlag == true)
                {
                    // Records "Next" in m_buttonString, the same value the button click handlers
                    // set before calling BtnClick.
                    this.m_buttonString = "Next";
                    this.drarinixThreadLabel2.Text = m_statusMessage;
                    this.drarinixButtonNext.Enabled = false;
                    this.m_bStatusFlag = false;
                }
                else
                {
                    // Without a pending status, Next is enabled exactly when
                    // drarinixTab27RegIDEditBox has text, as in its ValueChanged handler.
                    if (this.drarinixTab27RegIDEditBox.Text.Length == 0)
                        this.drarinixButtonNext.Enabled = false;
                    else
                        this.drarinixButtonNext.Enabled = true;
                    this.drarinixThreadLabel2.Text = " ";
                }
            }
            // Repaints the whole form after any label or button change, including when no watched
            // tab is selected.
            this.Refresh();
        } //OnActivated

        private void drarinixTab16ComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Both combo boxes share KeyPressEventinCombo, so their key filtering behaves the
            // same.
            this.KeyPressEventinCombo(sender, e);
        }

        private void drarinixTab25ComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.KeyPressEventinCombo(sender, e);
        }

        private void drarinixButton1_Click(object sender, System.EventArgs e)
        {
            //"New"
            this.m_ProductRegistrationDialogIndex = "New";
            // m_ProductRegistrationDialogIndex is set before BtnClick("Next") so that the step
            // which runs sees "New" as the chosen path.
            this.m_buttonString = "Next";
            this.BtnClick("Next");
        }

        private void drarinixButton2_Click(object sender, System.EventArgs e)
        {
            //"Existing"
            this.m_ProductRegistrationDialogIndex = "Existing";
            // Same as the New button but records "Existing" before advancing.
            this.m_buttonString = "Next";
            this.BtnClick("Next");
        }

        private void drarinixButton3_Click(object sender, System.EventArgs e)
        {
            //Page13-Next
            this.m_buttonString = "Next";
            // Advances like the Next button, without changing m_ProductRegistrationDialogIndex.
            this.BtnClick("Next");
        }

        private void drarinixRegistrationIDEditBox_ValueChanged(object sender, System.EventArgs e)
        {
            // Next is enabled whenever the box has any characters, spaces included; only an empty
            // box disables it.
            if (this.drarinixRegistrationIDEditBox.Text.Length == 0)
                this.drarinixButtonNext.Enabled = false;
            else
                this.drarinixButtonNext.Enabled = true;
        }

        private void drarinixRadioButton1_ValueChanged(object sender, System.EventArgs e)
        {
            // The first item enables Next and disables Finish; any other index does the reverse,
            // so exactly one of the two is enabled.
            if (this.drarinixRadioButton1.CheckedIndex == 0)
            {
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonFinish.Enabled = false;


            }

            else
            {
                this.drarinixButtonNext.Enabled = false;
                this.drarinixButtonFinish.Enabled = true;
            }
        }

        private void drarinixRadioButton2_ValueChanged(object sender, System.EventArgs e)
        {
            // Mirrors drarinixRadioButton1: index 0 enables Next only, and any other index enables
            // Finish only.
            if (this.drarinixRadioButton2.CheckedIndex == 0)
            {
                this.drarinixButtonNext.Enabled = true;
                this.drarinixButtonFinish.Enabled = false;
            }
            else
            {
                this.drarinixButtonNext.Enabled = false;
                this.drarinixButtonFinish.Enabled = true;
            }
        }

        private void drarinixLinkLabel7_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Hands m_appLicensePath to the shell through Process.Start, which opens it with its
            // associated program.
            System.Diagnostics.Process.Start(m_appLicensePath);
        }
        
        /// <summary>
        /// open license url in broweser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixTab5LinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Opens m_appLicMoveUrlPath the same way as the license link.
            System.Diagnostics.Process.Start(m_appLicMoveUrlPath);
        }

        /// <summary>
        /// open features url in broweser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drarinixTab15LinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // Opens m_appFeatureUrlPath the same way as the license link.
            System.Diagnostics.Process.Start(m_appFeatureUrlPath);
        }
        private void ChangeApplicationName()
        {
            // Returns when m_appName is null or equals the literal that ChangeObjectsText searches
            // for, since replacing that literal with itself would change nothing. Otherwise the
            // title becomes m_appName plus " License" (for example "Foo" gives "Foo License"), and
            // labels, link labels and radio items are rewritten in turn.
            if (this.m_appName == null)
                return;
            
            if (this.m_appName == "EnSuite")
                return;

            this.Text = m_appName + " License";

            ChangeLabelsText();
            ChangeLinkLabelsText();
            ChangeRadioButtonsText();
        }

        private void ChangeObjectsText(System.Collections.ArrayList objList)
        {
            // Each item is type-tested in turn against label, link label and value-list item;
            // continue stops at the first match, and items of any other type are skipped.
            // String.Replace is case-sensitive and swaps every occurrence.
            foreach (var item in objList)
            {
                var label = item as DRARINIX.LorlaLio.DRARINIXLabel;
                if (label != null)
                {
                    string txt = label.Text.Replace("EnSuite", m_appName);
                    label.Text = txt;
                    continue;
                }

                var linklabel = item as DRARINIX.LorlaLio.DRARINIXLinkLabel;
                if (linklabel != null)
                {
                    // Value is turned into a string before replacement, so the link label stores a
                    // string back even if Value held another type.
                    string txt = linklabel.Value.ToString().Replace("EnSuite", m_appName);
                    linklabel.Value = txt;
                    continue;
                }

                var valueListItem = item as Infragistics.Win.ValueListItem;
                if (valueListItem != null)
                {
                    string txt = valueListItem.DisplayText.Replace("EnSuite", m_appName);
                    valueListItem.DisplayText = txt;
                    continue;
                }
            }
        }

        private void ChangeLabelsText()
        {
            // The list mixes plain labels and link labels; ChangeObjectsText sends each to the
            // matching branch, so both kinds can share one list.
            var labelObjs = new System.Collections.ArrayList();
            labelObjs.Add(this.drarinixLabel31);
            labelObjs.Add(this.drarinixLinkLabelTab2);
            labelObjs.Add(this.drarinixTab8Label4);
            labelObjs.Add(this.drarinixTab10Label1);
            labelObjs.Add(this.drarinixTab11LinkLabel);
            labelObjs.Add(this.drarinixTab12noteLinkLabel);
            labelObjs.Add(this.drarinixTab14Label6);
            labelObjs.Add(this.drarinixTab14Label5);
            labelObjs.Add(this.drarinixTab16LinkLabel);
            labelObjs.Add(this.drarinixTab25noteLinkLabel);
            labelObjs.Add(this.drarinixTab27Label1);
            labelObjs.Add(this.drarinixTab28LinkLabel);
            labelObjs.Add(this.drarinixTab29Label1);
            labelObjs.Add(this.drarinixTab29Label2);
            labelObjs.Add(this.drarinixTab29LinkLabel);
            labelObjs.Add(this.drarinixTab30LinkLabel);
            labelObjs.Add(this.drarinixTab31Label4);
            labelObjs.Add(this.drarinixLabel115);
            labelObjs.Add(this.drarinixLabel113);
            labelObjs.Add(this.drarinixLabel129);
            labelObjs.Add(this.drarinixTab34LinkLabel);
            labelObjs.Add(this.drarinixLabel26);
            labelObjs.Add(this.drarinixLabel15);
            labelObjs.Add(this.drarinixLabel95);
            labelObjs.Add(this.drarinixLabel94);
            labelObjs.Add(this.drarinixLabel102);

            ChangeObjectsText(labelObjs);
        }

        private void ChangeLinkLabelsText()
        {
            // Unlike ChangeObjectsText, this replaces the whole Value, so earlier link text on
            // these labels is discarded. Example: m_appName "Foo" and m_appLicensePath "p" give:
            // For more information on Foo licensing, click <a href="p">here</a>. The path is
            // placed in the href as is, without escaping.
            string txt = "For more information on " + m_appName + " licensing, click <a href=\"" + m_appLicensePath + "\">here</a>";
            this.drarinixLinkLabel7.Value = txt;
            this.drarinixLinkLabel34.Value = txt;
            this.drarinixLinkLabel33.Value = txt;
            this.drarinixLinkLabel35.Value = txt;
            this.drarinixLinkLabel39.Value = txt;
            this.drarinixLinkLabel32.Value = txt;
            this.drarinixLinkLabel31.Value = txt;
            this.drarinixLinkLabel30.Value = txt;
            this.drarinixLinkLabel29.Value = txt;
            this.drarinixLinkLabel40.Value = txt;
            this.drarinixLinkLabel28.Value = txt;
            this.drarinixLinkLabel27.Value = txt;
            this.drarinixLinkLabel26.Value = txt;
            this.drarinixLinkLabel25.Value = txt;
            this.drarinixLinkLabel24.Value = txt;
            this.drarinixLinkLabel23.Value = txt;
            this.drarinixLinkLabel22.Value = txt;
            this.drarinixLinkLabel21.Value = txt;
            this.drarinixLinkLabel20.Value = txt;
            this.drarinixLinkLabel19.Value = txt;
            this.drarinixLinkLabel5.Value = txt;
            this.drarinixLinkLabel41.Value = txt;
            this.drarinixLinkLabel2.Value = txt;
            this.drarinixLinkLabel36.Value = txt;
            this.drarinixLinkLabel18.Value = txt;
            this.drarinixLinkLabel17.Value = txt;
            this.drarinixLinkLabel16.Value = txt;
            this.drarinixLinkLabel15.Value = txt;
            this.drarinixLinkLabel42.Value = txt;
            this.drarinixLinkLabel3.Value = txt;
            this.drarinixLinkLabel14.Value = txt;
            this.drarinixLinkLabel9.Value = txt;
            this.drarinixLinkLabel13.Value = txt;
            this.drarinixLinkLabel12.Value = txt;
            this.drarinixLinkLabel43.Value = txt;
            this.drarinixLinkLabel11.Value = txt;
            this.drarinixLinkLabel10.Value = txt;
            this.drarinixLinkLabel1.Value = txt;
            this.drarinixLinkLabel8.Value = txt;
            this.drarinixLinkLabel6.Value = txt;
            this.drarinixLinkLabel37.Value = txt;
            this.drarinixLinkLabel38.Value = txt;

            // drarinixLinkLabel44 gets its own sentence, still pointing at m_appLicensePath.
            txt = "Click <a href=\"" + m_appLicensePath + "\">License</a> to view " + m_appName + " subscription license and the procedure to place an order";
            this.drarinixLinkLabel44.Value = txt;

            // drarinixLinkLabelTab15 links to m_appFeatureUrlPath, the same target its click
            // handler opens.
            txt = "Click <a href=\"" + m_appFeatureUrlPath + "\">Features</a> to view the capabilities of " + m_appName + " and how it is useful for you";
            this.drarinixLinkLabelTab15.Value = txt;
        }

        private void ChangeRadioButtonsText()
        {
            
            // This list holds ValueListItem objects rather than controls, so ChangeObjectsText
            // rewrites their DisplayText through its third branch.
            var radioBtnObjs = new System.Collections.ArrayList();
            // Only these radio items contain the product name. For drarinixRadioButton1 and
            // drarinixRadioButton2, only item 1 is renamed. Each Items index must exist, or an
            // exception is thrown.
            radioBtnObjs.Add(this.drarinixTab8RadioButton.Items[0]);
            radioBtnObjs.Add(this.drarinixTab15RadioButton.Items[0]);
            radioBtnObjs.Add(this.drarinixTab15RadioButton.Items[1]);
            radioBtnObjs.Add(this.drarinixTab19RadioButton.Items[0]);
            radioBtnObjs.Add(this.drarinixTab19RadioButton.Items[1]);
            radioBtnObjs.Add(this.drarinixRadioButton1.Items[1]);
            radioBtnObjs.Add(this.drarinixRadioButton2.Items[1]);

            ChangeObjectsText(radioBtnObjs);
        }

        private void drarinixTab27RegIDEditBox_ValueChanged(object sender, System.EventArgs e)
        {
            // Same rule as the registration ID box on tab 0: any text enables Next and an empty
            // box disables it.
            if (this.drarinixTab27RegIDEditBox.Text.Length == 0)
                this.drarinixButtonNext.Enabled = false;
            else
                this.drarinixButtonNext.Enabled = true;
        }

        private void drarinixTab27RegIDEditBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter acts as a Next click only while Next is enabled, so an empty ID box ignores
            // Enter; the KeyEventArgs is passed on as the click's EventArgs.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.drarinixButtonNext.Enabled == true)
                    drarinixButtonNext_Click(this.drarinixButtonNext, e);
            }
        }



        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
           
            // The components container is disposed only on an explicit dispose, not during
            // finalization; base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }




    }
}
