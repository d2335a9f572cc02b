/*
 * Declares the state and control fields of an internal wizard form that derives from
 * DRARINIXWizard. A small block of private object, int, bool, string and Point fields holds wizard
 * state, and a long run of Infragistics tab page controls and DRARINIX controls follows, grouped
 * roughly by tab number. No constructor, method or initializer appears here, so every field keeps
 * its type's default (null, 0, false or (0,0)) until other code assigns it. Tab pages 1 through 41
 * each come with a content label, header label, picture box and title label of the same number,
 * plus controls of their own. Past tab 41 the naming and the picture box numbering no longer
 * follow that pattern.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Win.FormattedLinkLabel;
using DRARINIX.LorlaLio;

namespace DRARINIX.DocumentManager
{
	internal partial class DRARINIXLicenseWizard : DRARINIX.LorlaLio.DRARINIXWizard
	{
		/// <summary>
		/// Starts at 0 until assigned, so it holds a valid-looking value before any page has set
		/// it.
		/// </summary>
		private int m_tabIndex;
        /// <summary>
        /// Declared as object, not string. It starts as null, so any read before assignment has to
        /// handle null, and a cast is needed to use it as text.
        /// </summary>
        private object m_buttonString;    
        /// <summary>
        /// Declared as object and null until assigned. Reads have to allow for both null and a
        /// value of any runtime type.
        /// </summary>
        private object m_NewRegID;
        /// <summary>
        /// Declared as object and null until assigned, the same as m_NewRegID. Keep the two
        /// consistent when changing how either one is read.
        /// </summary>
        private object m_InterimRegID;
        /// <summary>
        /// Starts at 0. Zero is not distinguishable here from an explicitly stored zero.
        /// </summary>
        private int m_NewUserIndex;
        /// <summary>
        /// Like m_NewUserIndex, this int starts at 0 and has no separate marker for "not set". A
        /// stored 0 and a field that was never written read the same.
        /// </summary>
        private int m_QuoteContactIndex;
        /// <summary>
        /// The m_newUser* fields are object-typed and start as null. Each one has to be
        /// null-checked or cast before use as text.
        /// </summary>
        private object m_newUserName;
        private object m_newUserCompany;
        private object m_newUserPhNum;
        private object m_newUsermail;
        /// <summary>
        /// m_newUserSubPeriod is a separate field from m_subPeriod further down. Writing one leaves
        /// the other unchanged, so code that reads a period has to use the same field that was
        /// written.
        /// </summary>
        private object m_newUserSubPeriod;
        /// <summary>
        /// m_ProductInfoDetails, m_subPeriod, m_paymentDetails and m_licenseMoveReason are
        /// object-typed and start as null as well. They do not carry the m_newUser prefix, so the
        /// note above does not cover them, but they need the same null check or cast before use as
        /// text.
        /// </summary>
        private object m_ProductInfoDetails;
        private object m_subPeriod;
        private object m_paymentDetails;
        private object m_licenseMoveReason;
        /// <summary>
        /// The index fields m_demoExpiredIndex through m_subExpiredIndex all start at 0. None of
        /// them has a separate "unset" value.
        /// </summary>
        private int m_demoExpiredIndex;        
        private int m_newReleasedIndex;        
        private int m_licenseMoveIndex;
        /// <summary>
        /// m_licenseMoveCase1Index and m_licenseMoveIndex are independent ints. Setting one does
        /// not change the other, and both read 0 until assigned.
        /// </summary>
        private int m_licenseMoveCase1Index;
        private int m_existingCustomerIndex;
        private int m_subExpiredIndex;        
        /// <summary>
        /// Starts false, so the flag reads as "not available" until code sets it.
        /// </summary>
        private bool m_bNewRegIDAvaliable;        
        /// <summary>
        /// Starts as null, not as an empty string. A null check and an empty check are different
        /// tests here.
        /// </summary>
        private string m_statusMessage;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool m_bIsNextRegInNotifyError;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool m_bStatusFlag;
        /// <summary>
        /// Despite the Index suffix, this is object-typed and starts as null, unlike the int index
        /// fields above it.
        /// </summary>
        private object m_ProductRegistrationDialogIndex;
		/// <summary>
		/// Starts false. It is a bool, not an int like the other Index fields.
		/// </summary>
		private bool m_bNotifyIndex;

		/// <summary>
		/// The three Point fields start at (0,0), the same as Point.Empty, until assigned.
		/// </summary>
		private System.Drawing.Point prevLoc;
		/// <summary>
		/// prevLoc, nextLoc and finishLoc are System.Drawing.Point values, which are structs.
		/// Assigning one to another copies the coordinates, so a later change to one Point never
		/// moves the others.
		/// </summary>
		private System.Drawing.Point nextLoc;
		private System.Drawing.Point finishLoc;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The UltraTabPageControl fields from here through ultraTabPageControl50 are only declared
		/// here. Each one is null until it is created and assigned.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		/// <summary>
		/// For tabs 1 to 13, all thirteen page fields are declared first as one block and their
		/// labels follow afterwards. From tab 14 on, each page field instead opens its own block of
		/// controls.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
		/// <summary>
		/// Tabs 1 through 13 declare their content and header labels as interleaved pairs in tab
		/// order, with the content label first in each pair.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel7;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel7;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel8;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel8;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel9;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel9;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel10;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel10;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel11;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel11;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel12;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel12;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel13;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel13;
		/// <summary>
		/// Page-specific controls are named drarinixTab{n}{Kind}{m}, and the m numbers are not
		/// continuous within a tab. For example, tab 1 has Label1 and Label3 but no Label2, so a
		/// gap in the numbering does not point to another field.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab1Label3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab3Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab4Label1;
		/// <summary>
		/// Radio buttons are declared one per tab for tabs 5, 8, 9, 14, 15, 19, 20, 31 and 41, plus
		/// drarinixRadioButton1 and drarinixRadioButton2 further down. WinForms groups radio
		/// buttons by parent container, so the declarations alone say nothing about which buttons
		/// exclude each other.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab5RadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab5Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab6Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab7Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab7Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab8Label5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab8Label3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab8Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab8Label1;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab8RadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab8Label4;
		/// <summary>
		/// One of five DRARINIXButton fields declared here. The others are
		/// drarinixCloseLicenseButton and drarinixButton1 to drarinixButton3.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXButton drarinixTab8Button1;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab9RadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab9Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab10Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab11Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab11Label7;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab12Label1;
		/// <summary>
		/// Rich text box names carry a trailing 1 on tabs 12 and 18 but none on tabs 23, 25 and 38.
		/// drarinixRichTextBox1 has no tab number at all, so match each name exactly when referring
		/// to it.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixTab12RichTextBox1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab13Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab13Label1;
		/// <summary>
		/// The title labels for tabs 1 to 13 are declared as one block, in order except
		/// drarinixTitleLabel2, which comes last in the block.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel7;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel8;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel9;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel10;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel11;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel12;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel13;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel2;
		/// <summary>
		/// drarinixTab11LinkLabel1 and the drarinixTab11LinkLabel field declared much later are two
		/// distinct fields whose names differ only by the trailing 1. The same naming risk applies
		/// to the tab 8 and tab 9 link labels here.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab8LinkLabel1;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab9LinkLabel1;
		private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab11LinkLabel1;
        /// <summary>
        /// Every picture box in this class is a standard System.Windows.Forms.PictureBox rather
        /// than a DRARINIX.LorlaLio type, unlike the labels, buttons and edit boxes around it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        /// <summary>
        /// Declaration order does not follow tab number from here on. Tab 14 controls appear after
        /// pictureBox13, so search by name rather than position.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
		/// <summary>
		/// From tab 14 on, each block starts with the tab page and holds that page's content,
		/// header, picture box and title fields, in an order that changes from tab to tab.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel14;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel14;
		private System.Windows.Forms.PictureBox pictureBox14;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel14;
		/// <summary>
		/// Tab 14 label numbers appear as 7, 6, 5, 2, 1 and 4, with no Label3. Do not assume a
		/// field exists from the sequence.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label5;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label1;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab14RadioButton;
        /// <summary>
        /// Tab 14 declares drarinixTab14LinkLabel2 but no drarinixTab14LinkLabel1 under that name.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab14LinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab14Label4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel15;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab15RadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel15;
		private System.Windows.Forms.PictureBox pictureBox15;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel15;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel16;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label10;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label6;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label5;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab16Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel16;
		private System.Windows.Forms.PictureBox pictureBox16;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel16;
		/// <summary>
		/// The four tab 16 edit boxes are DRARINIXEditBox fields. Tab 16 also has
		/// drarinixTab16ComboBox, which is declared much further down next to the tab 25 combo box,
		/// so a search by tab number has to cover both places.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab16TelEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab16CompanyEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab16EmailEditBox;
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab16NameEditBox;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel17;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab17Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab17Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel17;
		private System.Windows.Forms.PictureBox pictureBox17;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel17;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel18;
		private System.Windows.Forms.PictureBox pictureBox18;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel18;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab18Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel18;
		/// <summary>
		/// Like drarinixTab12RichTextBox1, this name ends in 1 even though it is the only rich text
		/// box declared for its tab.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixTab18RichTextBox1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel19;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab19RadioButton;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab19Label1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel19;
        private System.Windows.Forms.PictureBox pictureBox19;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel19;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel20;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab20LinkLabel1;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab20RadioButton;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab20Label1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel20;
        private System.Windows.Forms.PictureBox pictureBox20;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel20;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel21;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab21Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel21;
		private System.Windows.Forms.PictureBox pictureBox21;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel21;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel22;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab22Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel22;
		private System.Windows.Forms.PictureBox pictureBox22;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel22;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel23;
		/// <summary>
		/// This tab 23 rich text box has no numeric suffix, unlike the ones on tabs 12 and 18.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixTab23RichTextBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab23Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel23;
		private System.Windows.Forms.PictureBox pictureBox23;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel23;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel24;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab24Label7;
		/// <summary>
		/// Expiry date labels are spelled two ways: ExpiredDateLabel on tabs 24, 31 and 41, and
		/// ExpireDateLabel on tabs 28, 35 and 36. A search for these fields has to use both
		/// spellings.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab24ExpiredDateLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab24Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab24Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel24;
		private System.Windows.Forms.PictureBox pictureBox24;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel24;
		/// <summary>
		/// drarinixTab24CheckBox is the only DRARINIXCheckBox field in the class.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXCheckBox drarinixTab24CheckBox;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel25;
        private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixTab25RichTextBox;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel25;
        private System.Windows.Forms.PictureBox pictureBox25;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel25;
        /// <summary>
        /// Tab 25 declares only Label6 and Label5 among its numbered labels, in that order. Its
        /// combo box, drarinixTab25ComboBox, is declared further down.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab25Label6;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab25Label5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl26;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel26;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab26Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab26Label1;
        private System.Windows.Forms.PictureBox pictureBox26;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel26;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel26;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl27;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel27;
		/// <summary>
		/// One of three registration ID edit boxes. drarinixTab30RegIDEditBox is declared after the
		/// tab 30 title label, and the third has no tab number.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab27RegIDEditBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab27Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel27;
		private System.Windows.Forms.PictureBox pictureBox27;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel27;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl28;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel28;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab28ExpireDateLabel;
		private System.Windows.Forms.PictureBox pictureBox28;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel28;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab28Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel28;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl29;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel29;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab29Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab29Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel29;
		private System.Windows.Forms.PictureBox pictureBox29;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel29;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl30;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel30;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab30Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab30Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel30;
		private System.Windows.Forms.PictureBox pictureBox30;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel30;
        /// <summary>
        /// Declared after drarinixTitleLabel30, so it is the last field of the tab 30 block rather
        /// than sitting next to the other tab 30 labels.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXEditBox drarinixTab30RegIDEditBox;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl31;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel31;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31ExpiredDateLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31Label3;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31Label4;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab31Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel31;
		private System.Windows.Forms.PictureBox pictureBox31;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel31;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab31RadioButton;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl32;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel32;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab32Label2;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab32Label1;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel32;
		private System.Windows.Forms.PictureBox pictureBox32;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel32;
        /// <summary>
        /// Declared among the tab 32 and 33 fields, but the name refers to tab 4.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab4RegistrationIDLabel;
        /// <summary>
        /// These two labels carry no tab number and are declared between the tab 32 and tab 33
        /// blocks. Their position in the declarations does not tie them to either page.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixThreadLabel1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixThreadLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl33;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel33;
        /// <summary>
        /// From tab 33 on, many page-specific labels use generic drarinixLabel{n} names. Their
        /// numbers (113, 115, 108, 129 and so on) are not tab numbers and do not rise in
        /// declaration order.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel113;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel115;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel33;
		private System.Windows.Forms.PictureBox pictureBox33;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel33;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl34;
        /// <summary>
        /// drarinixLabel108 is declared before drarinixTabContentLabel34, so within tab 34 the
        /// generic label comes ahead of the content label.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel108;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel34;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel129;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel34;
        private System.Windows.Forms.PictureBox pictureBox34;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel34;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl35;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel35;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab35ExpireDateLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel142;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel35;
		private System.Windows.Forms.PictureBox pictureBox35;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel35;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl36;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel36;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab36ExpireDateLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel159;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel36;
		private System.Windows.Forms.PictureBox pictureBox36;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel36;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl37;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel37;
		/// <summary>
		/// drarinixLabel170 to drarinixLabel174 are the only run of five consecutively numbered
		/// generic labels, all declared in the tab 37 block.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel170;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel171;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel172;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel173;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel174;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel37;
		private System.Windows.Forms.PictureBox pictureBox37;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel37;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl38;
        /// <summary>
        /// ultraTabPageControl39 is declared next to 38, ahead of the tab 38 labels. Its own labels
        /// follow after them.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl39;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel38;
		/// <summary>
		/// The tab 38 rich text box has no numeric suffix, the same as on tabs 23 and 25.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixTab38RichTextBox;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel183;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel184;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel186;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel38;
		private System.Windows.Forms.PictureBox pictureBox38;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel38;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel39;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel39;
		private System.Windows.Forms.PictureBox pictureBox39;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel39;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl40;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel40;
		/// <summary>
		/// The 19 in this name does not match the tab number 40 of the block it sits in. Refer to
		/// it by its full name.
		/// </summary>
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab40NotifyErrorLabel19;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel40;
		private System.Windows.Forms.PictureBox pictureBox40;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel40;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl41;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel41;
		private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixTab41RadioButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTab41ExpiredDateLabel;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel219;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabHeaderLabel41;
		private System.Windows.Forms.PictureBox pictureBox41;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel41;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl42;
        /// <summary>
        /// Tab 42 is the last page with a drarinixTabContentLabel{n} field, and no header label,
        /// picture box or title label is numbered 42. drarinixCloseLicenseButton and
        /// drarinixLicNotifyLabel follow it in declaration order.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTabContentLabel42;
		private DRARINIX.LorlaLio.DRARINIXButton drarinixCloseLicenseButton;
		private DRARINIX.LorlaLio.DRARINIXLabel drarinixLicNotifyLabel;

        /// <summary>
        /// drarinixLicenseMoveTermsLabel and drarinixLicenseLabel have no tab number. They are
        /// declared between the tab 42 controls and the combo boxes.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLicenseMoveTermsLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLicenseLabel;
         /// <summary>
         /// Holds a registration ID edit box with no tab number in its name. It is separate from
         /// drarinixTab27RegIDEditBox and drarinixTab30RegIDEditBox.
         /// </summary>
         private DRARINIX.LorlaLio.DRARINIXEditBox drarinixRegistrationIDEditBox;
        /// <summary>
        /// drarinixTab16ComboBox and drarinixTab25ComboBox are the only DRARINIXComboBox fields.
        /// They are declared together here, away from their tabs' blocks.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixTab16ComboBox;
        private DRARINIX.LorlaLio.DRARINIXComboBox drarinixTab25ComboBox;
        /// <summary>
        /// Tab 43 drops the Tab part of the label names and uses drarinixContentLabel43 and
        /// drarinixHeaderLabel43 instead of drarinixTabContentLabel43 and drarinixTabHeaderLabel43.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl43;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixContentLabel43;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel15;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel16;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel17;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel18;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixHeaderLabel43;
        private System.Windows.Forms.PictureBox pictureBox43;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel43;
        /// <summary>
        /// Tab 44 has drarinixHeaderLabel44 but no content label numbered 44. drarinixLabel21 is
        /// declared after drarinixTitleLabel44, at the end of this block.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl44;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel8;
        private DRARINIX.LorlaLio.DRARINIXRichTextBox drarinixRichTextBox1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel12;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixHeaderLabel44;
        private System.Windows.Forms.PictureBox pictureBox44;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel44;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel21;
        /// <summary>
        /// The tab 45 block holds the largest set of controls in this run, including
        /// drarinixButton1 to drarinixButton3, drarinixRadioButton1 and drarinixLinkLabel7. No
        /// content or header label is numbered 45.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl45;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel27;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel26;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixRegIDLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixEMailIDLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel7;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel31;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel30;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel33;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel32;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixButton2;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixButton1;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel37;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel42;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel43;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel49;
        private DRARINIX.LorlaLio.DRARINIXButton drarinixButton3;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel50;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel44;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixResolveLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixReasonLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel56;
        /// <summary>
        /// From here on, picture box numbers lag behind title numbers: pictureBox42 sits with title
        /// 45, pictureBox45 with 46, pictureBox46 with 47, pictureBox47 with 48 and pictureBox48
        /// with 49. Match a picture box to its page by position, not by number.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox42;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel45;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixRadioButton1;
        /// <summary>
        /// The tab 46 block contains drarinixRadioButton2, the second radio button without a tab
        /// number, together with three generic labels and pictureBox45.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl46;
        private DRARINIX.LorlaLio.DRARINIXRadioButton drarinixRadioButton2;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel52;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel53;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel54;
        private System.Windows.Forms.PictureBox pictureBox45;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel46;
        /// <summary>
        /// The tab 47 block holds drarinixLinkLabel34 and generic labels 48 and 94 to 96, plus
        /// pictureBox46 and drarinixTitleLabel47.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl47;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel34;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel48;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel94;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel95;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel96;
        private System.Windows.Forms.PictureBox pictureBox46;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel47;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl48;
        /// <summary>
        /// ultraTabPageControl49 is declared next to 48, ahead of the controls that follow, in the
        /// same way as 38 and 39.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl49;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel97;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel102;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel103;
        private System.Windows.Forms.PictureBox pictureBox47;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel48;
        /// <summary>
        /// drarinixLabel100 through drarinixTitleLabel49 follow drarinixTitleLabel48 in declaration
        /// order. Declaration order alone does not set which tab page is their parent.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel100;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixRequestCompletedLabel;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel104;
        private System.Windows.Forms.PictureBox pictureBox48;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixTitleLabel49;
        /// <summary>
        /// No title label, header label or picture box is numbered 50. The DRARINIXLinkLabel fields
        /// after this page are numbered out of order (33, 35, 39, 32 and so on), and
        /// drarinixLinkLabel4, 7, 34 and 46 are declared elsewhere in the class.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl50;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel33;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel35;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel39;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel32;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel31;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel30;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel29;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel40;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel28;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel27;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel26;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel25;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel24;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel23;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel22;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel21;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel20;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel19;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel5;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel41;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel36;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel18;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel17;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel16;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel15;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel42;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel3;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel14;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel9;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel13;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel12;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel43;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel11;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel10;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel1;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel8;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel6;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel37;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel38;
        /// <summary>
        /// drarinixLinkLabelTab2 and drarinixLinkLabelTab15 put the tab number after LinkLabel, the
        /// reverse of the drarinixTab{n}LinkLabel pattern below. A search by one pattern will not
        /// find the other.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabelTab2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabelTab15;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel44;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel45;
        /// <summary>
        /// These two fields use the Infragistics UltraFormattedLinkLabel type directly, not the
        /// DRARINIXLinkLabel type used by the other link labels.
        /// </summary>
        private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel2;
         /// <summary>
         /// The run of drarinixTab{n}LinkLabel fields mostly has one field per tab. Tab 12 has a
         /// second one (drarinixTab12noteLinkLabel) and tab 30 has drarinixTab30LinkLabel2,
         /// declared after the tab 33 link label.
         /// </summary>
         private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab4LinkLabel;      
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab6LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab10LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab11LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab12LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab12noteLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab16LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab18LinkLabel;
        /// <summary>
        /// Uses the ccelic prefix instead of drarinix. References have to use the name exactly as
        /// written.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLinkLabel ccelicTab21LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab22LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab24LinkLabel;
        /// <summary>
        /// drarinixLinkLabel46 uses the generic name pattern even though it sits inside the run of
        /// tab-numbered link labels, between tabs 24 and 25.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel46;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab25noteLinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab28LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab29LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab30LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab33LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab30LinkLabel2;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab34LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab35LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab36LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab41LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab43LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab44LinkLabel;
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixTab47LinkLabel;
        /// <summary>
        /// lblPostDateRId is a DRARINIXLabel with a lbl prefix and no drarinix part. References
        /// have to match its mixed-case spelling exactly.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel lblPostDateRId;
        /// <summary>
        /// Uses the ccelbl prefix instead of drarinix. References have to use the name exactly as
        /// written.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLabel ccelblMLStatus;
        /// <summary>
        /// The class ends with drarinixLinkLabel4 and drarinixLabel2, both generic names with no
        /// tab number. drarinixLabel2 has the lowest number of any drarinixLabel{n} field, and its
        /// position gives no sign of which page holds it.
        /// </summary>
        private DRARINIX.LorlaLio.DRARINIXLinkLabel drarinixLinkLabel4;
        private DRARINIX.LorlaLio.DRARINIXLabel drarinixLabel2;
	}
}
