/*
 * Shows a floating, draggable panel that lists name/value pairs in a WPF data grid hosted inside a
 * Windows Forms user control, and lets the user print, save or copy them. DisplayInfo attaches the
 * control to a parent, sets the title and fills one shared observable collection. The on-screen
 * grid, the print grid and the copy handlers all read that collection. Plain nodes are listed as
 * given, with the "name" entry moved to the top. Feature nodes have their numbers rescaled and
 * rounded, their thread entries grouped under a header row, and Name and Hole Type moved to the
 * first two rows. The OK button and the close picture both detach the control from its parent and
 * dispose it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;

using DRARINIX.EnSuiteUIUtility;
using System.Text;

namespace DRARINIX.LorlaLio
{
    public class WPFInformationWindow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Input bundle for DisplayInfo; propertiesList supplies the rows, while bIsFeatureNode and
        /// the three conversion factors only matter on the feature-node path.
        /// </summary>
        public class treeNodeProperties
        {
            public System.Windows.Forms.Form parentForm;
            public System.Collections.SortedList propertiesList;
            public bool   bIsFeatureNode;
            public string strPropWndTitle = string.Empty;
            public string keyName     = "Name";
            public string ValueName   = "Value";
            /// <summary>
            /// Divisor applied to plain numeric feature values before DisplayLinearConvFactor
            /// multiplies them; hole position tokens are not divided by it.
            /// </summary>
            public double linearConvFactor;
            public double DisplayLinearConvFactor;
            /// <summary>
            /// Multiplier applied after an angle value has been converted from degrees to radians.
            /// </summary>
            public double DisplayAngularConvfactor;
        }

        //Declaration
        #region Declarations
        //To track mouse movement.
        private System.Drawing.Point MouseCurrrnetPos;
        /// <summary>
        /// Screen-coordinate mouse positions and control locations used while dragging; the anchor
        /// pair (MouseCurrrnetPos, formPos) only advances after a move that keeps both coordinates
        /// non-negative.
        /// </summary>
        private System.Drawing.Point MouseNewPos;
        private System.Drawing.Point formPos;
        private System.Drawing.Point formNewPos;

        /// <summary>
        /// True between a left-button press and release on the header label; the move handler does
        /// nothing while it is false.
        /// </summary>
        private bool  mouseDown;
        /// <summary>
        /// Decimal places used when rounding feature values; CustomizeForFeatureInfoDisplay
        /// overrides it.
        /// </summary>
        private int  docPrecision = 3;
        /// <summary>
        /// Single row store shared by the on-screen grid, the printed grid and the copy handlers;
        /// each fill clears and refills it rather than replacing it, so every binding to it stays
        /// current.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<PropertiesList> propertyCollection = new System.Collections.ObjectModel.ObservableCollection<PropertiesList>();
        #endregion Declaration


        //Constructor
        #region Constructor
        public WPFInformationWindow()
        {
            InitializeComponent();
            mouseDown       = false;
        }
        #endregion Constructor

        //Interface
        #region Interface
        /// <summary>
        /// Method to populate and display information
        /// </summary>
        /// <param name="tNodeproperties"></param>
        public void DisplayInfo(treeNodeProperties tNodeproperties)
        {
            // A null parentForm leaves the current parent unchanged.
            if (tNodeproperties.parentForm != null)
            {
                this.Parent = tNodeproperties.parentForm;
            }
            this.BringToFront();
            wpfHeaderLabel.Text = " " + tNodeproperties.strPropWndTitle;
            // Assigning the same collection on every call is harmless, because the fill below
            // clears and repopulates it.
            propertiesGrid.ItemsSource = propertyCollection;

            if (tNodeproperties.bIsFeatureNode)
            {
                FillDataGridForFeatureNode(tNodeproperties);
            }
            else
            {
                FillDataGrid(tNodeproperties.propertiesList);
            }
        }

        /// <summary>
        /// Fill the datagrid with the properties each time
        /// So that it will be refreshed
        /// </summary>
        /// <param name="m_infoMsg"></param>
        private void FillDataGrid(System.Collections.SortedList m_infoMsg)
        {
            // Rows follow the SortedList's enumeration order, except that keys equal to "name" in
            // any letter case are inserted at index 0; if several keys match, the last one
            // enumerated ends up on top.
            propertyCollection.Clear();
            foreach (System.Collections.DictionaryEntry dPair in m_infoMsg)
            {
                string name  = dPair.Key.ToString();
                string value = dPair.Value.ToString();
                if (name.ToLower() == "name")
                {
                    propertyCollection.Insert(0, new PropertiesList()
                    {
                        Name = name,
                        Value = value,
                        NameToolTip = name
                    });
                }
                else
                {
                    propertyCollection.Add(new PropertiesList()
                    {
                        Name = name,
                        Value = value,
                        NameToolTip = name
                    });
                }
            }
        }

        /// <summary>
        /// Converts each value before adding it, then rounds the result to docPrecision places.
        /// Keys containing "Hole Position" are split on spaces, and each numeric token is
        /// multiplied by DisplayLinearConvFactor. Other numeric values are divided by
        /// linearConvFactor and multiplied by DisplayLinearConvFactor. If the key contains "Angle",
        /// the value is instead turned from degrees into radians and multiplied by
        /// DisplayAngularConvfactor. Values that don't parse keep their text.
        /// </summary>
        private void FillDataGridForFeatureNode(treeNodeProperties tNodeproperties)
        {
            // Records which group headers have already been inserted during this fill, so each one
            // appears only once.
            System.Collections.ArrayList headersList = new System.Collections.ArrayList();
            propertyCollection.Clear();
            foreach (System.Collections.DictionaryEntry dPair in tNodeproperties.propertiesList)
            {
                string name  = dPair.Key.ToString();
                string value = dPair.Value.ToString();
                string[] tokenArray = null;
                if (name.Contains("Hole Position"))// X-Y-Z position
                {
                    tokenArray = value.Split(' ');
                }

                string valueToBeConverted = string.Empty;
                // Example with DisplayLinearConvFactor 1000: "0.1 0.2 x" splits into three tokens;
                // the result holds the rounded text of 100 and 200, each followed by two spaces,
                // and drops x. If no token parses, value keeps its original text.
                if (tokenArray != null && tokenArray.Length > 0)
                {
                    for (int i = 0; i < tokenArray.Length; i++)
                    {
                        double tokenValue;
                        if (double.TryParse(tokenArray[i], out tokenValue))
                        {
                            double resultValue = tokenValue * tNodeproperties.DisplayLinearConvFactor;
                            valueToBeConverted += UnitConvert.GetRoundedValueAsString(resultValue, docPrecision) + "  ";
                            // Reassigned after every parsed token, so value holds all converted
                            // tokens so far; TrimEnd below removes the trailing two spaces.
                            value = valueToBeConverted;
                        }
                    }
                }
                else
                {
                    double dblValue;
                    if (!name.Contains("Angle"))
                    {
                        if (double.TryParse(value, out dblValue))
                        {
                            // Example: 25.4 with linearConvFactor 1000 and DisplayLinearConvFactor
                            // 1 gives 0.0254 before rounding.
                            value = UnitConvert.GetRoundedValueAsString(dblValue / tNodeproperties.linearConvFactor * tNodeproperties.DisplayLinearConvFactor, docPrecision);
                        }
                    }
                    else
                    {
                        if (name.Contains("Angle") && double.TryParse(value, out dblValue))
                        {
                            // Example: 90 with DisplayAngularConvfactor 1 gives pi/2, about
                            // 1.5708, before rounding.
                            value = UnitConvert.GetRoundedValueAsString(dblValue * (Math.PI) / 180 * tNodeproperties.DisplayAngularConvfactor, docPrecision);
                        }
                    }
                }

                value = value.TrimEnd();
                // Called before the row is added, so a Thread header row lands directly above the
                // first thread entry; it may also rewrite name with an indent.
                AddPropertyHeaderForFeatureNode(ref name, headersList);
                propertyCollection.Add(new PropertiesList()
                {
                    Name = name,
                    Value = value,
                    NameToolTip = name.Trim()
                });
            }


            // Runs after all rows exist. Matching is by exact Name, so this places Name first and
            // then Hole Type second.
            ShowPropertyAtIndex("Name", 0);
            ShowPropertyAtIndex("Hole Type", 1);
        }

        /// <summary>
        /// Puts entries whose key starts with "Thread" under one "Thread" header row with an empty
        /// value. Example: "Thread Pitch" loses its first six characters, leaving " Pitch", and
        /// then gets an eight-space prefix as an indent; the tooltip later trims this back to
        /// "Pitch".
        /// </summary>
        private void AddPropertyHeaderForFeatureNode(ref string name, System.Collections.ArrayList headersList)
        {
            if (name.StartsWith("Thread"))
            {
                if (!headersList.Contains("Thread"))
                {
                    propertyCollection.Add(new PropertiesList()
                    {
                        Name = "Thread",
                        Value = "",
                        NameToolTip = "Thread"
                    });
                    headersList.Add("Thread");
                }
                string keyName = name.Remove(0, 6);
                name = "        " + keyName;
            }
        }

        /// <summary>
        /// Switches the grid to the feature layout: it hides the headers, fixes the first column at
        /// 150 and shows a note naming the units. The precision set here is only read by later
        /// feature fills, so this must run before DisplayInfo to affect rounding.
        /// </summary>
        protected void CustomizeForFeatureInfoDisplay(string linearUnit, string angularUnit, int precision)
        {
            this.docPrecision                     = precision;
            propertiesGrid.HeadersVisibility      = DataGridHeadersVisibility.None;
            GetAbbreviatedUnits(ref linearUnit, ref angularUnit);
            propertiesGrid.Columns[0].Width       = new DataGridLength(150);
            UnitsTextBlockforFeature.Text         = "Note: Linear units are in " + linearUnit + " and angular units are in " + angularUnit;
            UnitsTextBlockforFeature.Visibility   = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Replaces each short unit code, compared case-insensitively, with its full English name;
        /// any unrecognised linear code becomes "meters" and any unrecognised angular code becomes
        /// "degrees".
        /// </summary>
        private void GetAbbreviatedUnits(ref string linearUnit, ref string angularUnit)
        {
            switch (linearUnit.ToLower())
            {
                case "mm":
                    linearUnit = "millimeters";
                    break;
                case "cm":
                    linearUnit = "centimeters";
                    break;
                case "inch":
                    linearUnit = "inches";
                    break;
                case "m":
                default:
                    linearUnit = "meters";
                    break;
            }
            switch (angularUnit.ToLower())
            {
                case "rad":
                    angularUnit = "radians";
                    break;
                case "deg":
                default:
                    angularUnit = "degrees";
                    break;
            }

        }

        /// <summary>
        /// Moves the first row whose Name equals strPropKey exactly to position idx, rebuilding it
        /// with its tooltip reset to the key; if no row matches, nothing changes. The loop breaks
        /// right after Remove, so enumeration never continues over the modified collection.
        /// </summary>
        protected void ShowPropertyAtIndex(string strPropKey, int idx)
        {
            bool   bRmvdProp = false;
            string strValue = string.Empty;
            foreach (PropertiesList item in propertyCollection)
            {
                if (item.Name == strPropKey)
                {
                    strValue = item.Value;
                    propertyCollection.Remove(item);
                    bRmvdProp = true;
                    break;
                }
            }
            if (bRmvdProp)
            {
                PropertiesList propItem = new PropertiesList()
                {
                    Name = strPropKey,
                    Value = strValue,
                    NameToolTip = strPropKey
                };
                // idx is counted after the removal and must not exceed the remaining row count, or
                // Insert throws.
                propertyCollection.Insert(idx, propItem);
            }
        }
        #endregion Interface

        //Events
        #region Events
        private void WpfOkButton_Click(object sender, EventArgs e)
        {
            // Also wired to the close picture's click; the control is removed from its parent
            // before it is disposed.
            if (this.Parent != null && this.Parent.Controls.Count > 0)
            {
                this.Parent.Controls.Remove(this);
            }
            this.Dispose();
        }

        private void WpfPrintButton_Click(object sender, EventArgs e)
        {
            PrintPreview   ptWnd  = new PrintPreview();
            FixedDocument  doc    = GenerateFixedDocument();
            ptWnd.Document  = doc;
            ptWnd.ShowDialog();
        }

        /// <summary>
        /// Builds a one-page fixed document. Its canvas holds a new grid with Name and Value text
        /// columns bound to the same row collection, and it reuses the on-screen grid's column
        /// header style.
        /// </summary>
        public FixedDocument GenerateFixedDocument()
        {
            FixedDocument doc = new FixedDocument();
            PageContent pageContent = new PageContent();

            doc.Pages.Add(pageContent);
            FixedPage fixedPage = new FixedPage();
            ((IAddChild)pageContent).AddChild(fixedPage);

            Canvas canvas = new Canvas();
            fixedPage.Children.Add(canvas);

            WPFDataGrid dataGrid              = new WPFDataGrid();
            dataGrid.MinRowHeight             = 20.5;
            dataGrid.MinColumnWidth           = 140;
            dataGrid.ColumnHeaderStyle        = propertiesGrid.ColumnHeaderStyle;
            dataGrid.HeadersVisibility        = DataGridHeadersVisibility.Column;
            dataGrid.CanUserAddRows           = false;
            // Columns are declared explicitly so only Name and Value appear, not NameToolTip.
            dataGrid.AutoGenerateColumns      = false;

            DataGridTextColumn column1        = new DataGridTextColumn();
            column1.Header                    = "Name";
            column1.Binding                   = new System.Windows.Data.Binding("Name");
            
            DataGridTextColumn column2        = new DataGridTextColumn();
            column2.Header                    = "Value";
            column2.Binding                   = new System.Windows.Data.Binding("Value");

            dataGrid.Columns.Add(column1);
            dataGrid.Columns.Add(column2);
            dataGrid.ItemsSource              = propertyCollection;
            
            canvas.Children.Add(dataGrid);

            return doc;
        }

        /// <summary>
        /// Saves the grid as text by copying all cells, headers included, through the system
        /// clipboard and then writing the clipboard's string data to the file; this replaces
        /// whatever the clipboard held before.
        /// </summary>
        private void WpfSaveButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveDialog    = new System.Windows.Forms.SaveFileDialog();
            saveDialog.Filter            = "CSV files (*.csv)|*.csv";
            saveDialog.FilterIndex       = 0;
            saveDialog.Title             = "Save Information";
            saveDialog.RestoreDirectory  = true;
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = saveDialog.FileName;
                if (fileName != null && fileName != string.Empty)
                {
                    // Selection and header mode must be set before the Copy command runs, because
                    // the command copies the current selection.
                    this.propertiesGrid.SelectAllCells();
                    this.propertiesGrid.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
                    System.Windows.Input.ApplicationCommands.Copy.Execute(null, this.propertiesGrid);
                    this.propertiesGrid.UnselectAllCells();
                    string result = (string)System.Windows.Forms.Clipboard.GetData(System.Windows.Forms.DataFormats.StringFormat);

                    // Passing false overwrites an existing file instead of appending to it.
                    System.IO.StreamWriter file = new System.IO.StreamWriter(fileName, false);
                    file.WriteLine(result);
                    file.Close();
                }
            }
            saveDialog.Dispose();
            saveDialog  = null;
        }

        private void WPFInformationWindow_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mouseDown = false;
            }
        }

        /// <summary>
        /// Moves the control by the mouse delta since the last accepted position. Example: with
        /// formPos (100, 50), anchor mouse (400, 300) and new mouse (410, 290), the new location is
        /// (110, 40).
        /// </summary>
        private void WPFInformationWindow_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mouseDown)
            {
                MouseNewPos = System.Windows.Forms.Control.MousePosition;
                formNewPos.X = MouseNewPos.X - MouseCurrrnetPos.X + formPos.X;
                formNewPos.Y = MouseNewPos.Y - MouseCurrrnetPos.Y + formPos.Y;
                // If either coordinate would go negative, the negative one is pinned to 1 and the
                // other keeps its last accepted value. The anchors are not advanced, so later
                // moves still measure from the last accepted point. Example: from (5, 40), a delta
                // of (-10, 0) gives (-5, 40), which is shown as (1, 40).
                if (formNewPos.X < 0 || formNewPos.Y < 0)
                {
                    if (formNewPos.X < 0)
                    {
                        formNewPos.X = 1;
                    }
                    else
                    {
                        formNewPos.X = formPos.X;
                    }

                    if (formNewPos.Y < 0)
                    {
                        formNewPos.Y = 1;
                    }
                    else
                    {
                        formNewPos.Y = formPos.Y;
                    }

                    this.Location = formNewPos;

                    return;
                }
                else
                {
                    this.Location = formNewPos;
                }
                formPos = formNewPos;
                MouseCurrrnetPos = MouseNewPos;
            }
        }

        /// <summary>
        /// Wired to the header label's mouse events, so dragging the title moves the whole control;
        /// stores the screen mouse position and the current location as drag anchors.
        /// </summary>
        private void WPFInformationWindow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mouseDown = true;
                MouseCurrrnetPos = System.Windows.Forms.Control.MousePosition;
                formPos = this.Location;
            }
        }

        /// <summary>
        /// Builds a new context menu with Copy and Copy All on every right-button press, with
        /// handlers attached to the new items each time.
        /// </summary>
        private void PropertiesGrid_PreviewMouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            propertiesGrid.ContextMenu = new System.Windows.Controls.ContextMenu();
            MenuItem copyMI = new MenuItem();
            copyMI.Header = "Copy";
            copyMI.Click += new System.Windows.RoutedEventHandler(CopyToolStripMenuItem_Click);
            MenuItem copyAllMenuItem = new MenuItem();
            copyAllMenuItem.Header = "Copy All";
            copyAllMenuItem.Click += new System.Windows.RoutedEventHandler(CopyAllToolStripMenuItem_Click);

            propertiesGrid.ContextMenu.Items.Add(copyMI);
            propertiesGrid.ContextMenu.Items.Add(copyAllMenuItem);
        }

        private void CopyToolStripMenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Uses the grid's SelectedItem, so only one row is copied as "Name : Value"; nothing
            // happens when no row is selected.
            PropertiesList selectedItem = propertiesGrid.SelectedItem as PropertiesList;
            if (selectedItem != null)
            {
                System.Windows.Forms.Clipboard.SetText(string.Format("{0} : {1}", selectedItem.Name, selectedItem.Value), System.Windows.Forms.TextDataFormat.Text);
            }
        }

        private void CopyAllToolStripMenuItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Walks the grid's Items in item order and writes one "Name : Value" line per row.
            ItemCollection items = propertiesGrid.Items;
            if (items != null && items.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < items.Count; i++)
                {
                    PropertiesList item = items[i] as PropertiesList;
                    if (item != null)
                    {
                        string s = string.Format("{0} : {1}", item.Name, item.Value);
                        sb.AppendLine(s);
                    }
                }

                // Skips the clipboard when no row produced any text.
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    System.Windows.Forms.Clipboard.SetText(sb.ToString(), System.Windows.Forms.TextDataFormat.Text);
                }
            }
        }

        private void ClosePicBox_MouseEnter(object sender, EventArgs e)
        {
            // A new ToolTip is created on every hover.
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            closePicBox.BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            toolTip.SetToolTip(closePicBox, "Close");
        }

        private void ClosePicBox_MouseLeave(object sender, EventArgs e)
        {
            closePicBox.BackColor = System.Drawing.Color.LightGray;
        }
        
        /// <summary>
        /// Disposes the designer components, then the base control, and finally drops the button
        /// references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
            wpfSaveButton       = null;
            wpfPrintButton      = null;
            wpfOkButton         = null;
        }
        #endregion Events

        #region Windows Form Designer generated code
        
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer                components;
        private System.Windows.Forms.Integration.ElementHost    elementHost1;
        /// <summary>
        /// Hosted in elementHost1; InitializeComponent takes the grid, the note text block and the
        /// three buttons from it, so those fields refer to its parts.
        /// </summary>
        private WPFProperties                                   wpfsample;
        protected WPFButton                                     wpfSaveButton;
        protected WPFButton                                     wpfPrintButton;
        protected WPFButton                                     wpfOkButton;
        /// <summary>
        /// Reassigned in InitializeComponent to the hosted control's grid, which replaces the
        /// instance created just before.
        /// </summary>
        public WPFDataGrid                                      propertiesGrid;
        private DRARINIXGroupBox                                     wpfInfoWindowGroupBox;
        private WPFTextBlock                                    UnitsTextBlockforFeature;
        private System.Windows.Forms.Panel                      panel;
        /// <summary>
        /// Title text is set by DisplayInfo with a leading space; the label also serves as the drag
        /// handle.
        /// </summary>
        private System.Windows.Forms.Label                      wpfHeaderLabel;
        /// <summary>
        /// Close button placed to the right of the title; clicking it runs the same handler as OK.
        /// </summary>
        private System.Windows.Forms.PictureBox                 closePicBox;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //Add resource file
            System.ComponentModel.ComponentResourceManager resources    = new System.ComponentModel.ComponentResourceManager(typeof(WPFInformationWindow));
            this.elementHost1                       = new System.Windows.Forms.Integration.ElementHost();
            this.wpfsample                          = new WPFProperties();
            this.panel                              = new System.Windows.Forms.Panel();
            this.wpfHeaderLabel                     = new System.Windows.Forms.Label();
            this.propertiesGrid                     = new WPFDataGrid();
            this.UnitsTextBlockforFeature           = new WPFTextBlock();
            this.wpfSaveButton                      = new WPFButton();
            this.wpfPrintButton                     = new WPFButton();
            this.wpfOkButton                        = new WPFButton();
            this.wpfInfoWindowGroupBox              = new DRARINIXGroupBox();
            this.closePicBox                        = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.wpfHeaderLabel);
            this.panel.Controls.Add(this.closePicBox);
            this.panel.Controls.Add(this.elementHost1);
            this.panel.Dock     = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name     = "panel";
            this.panel.AutoSize = true;
            this.panel.TabIndex = 0;
            // 
            // wpfHeaderLabel
            // 
            this.wpfHeaderLabel.Font                    = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wpfHeaderLabel.BackColor               = System.Drawing.Color.LightGray;
            this.wpfHeaderLabel.ForeColor               = System.Drawing.Color.Black;
            this.wpfHeaderLabel.Location                = new System.Drawing.Point(0, 0);
            this.wpfHeaderLabel.TextAlign               = System.Drawing.ContentAlignment.MiddleLeft;
            this.wpfHeaderLabel.Name                    = "WPFHeaderLabel";
            this.wpfHeaderLabel.Size                    = new System.Drawing.Size(320, 30);
            this.wpfHeaderLabel.TabIndex                = 0;
            this.wpfHeaderLabel.MouseDown               += new System.Windows.Forms.MouseEventHandler(this.WPFInformationWindow_MouseDown);
            this.wpfHeaderLabel.MouseMove               += new System.Windows.Forms.MouseEventHandler(this.WPFInformationWindow_MouseMove);
            this.wpfHeaderLabel.MouseUp                 += new System.Windows.Forms.MouseEventHandler(this.WPFInformationWindow_MouseUp);
            // 
            // closePicBox
            // 
            this.closePicBox.Location                   = new System.Drawing.Point(320, 0);
            this.closePicBox.Size                       = new System.Drawing.Size(30, 30);
            this.closePicBox.Image                      = DRARINIX.LorlaLio.Properties.Resources.Close;
            this.closePicBox.BackColor                  = System.Drawing.Color.LightGray;
            this.closePicBox.SizeMode                   = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closePicBox.Cursor                     = System.Windows.Forms.Cursors.Default;
            this.closePicBox.MouseEnter                 += new EventHandler(this.ClosePicBox_MouseEnter);
            this.closePicBox.MouseLeave                 += new EventHandler(this.ClosePicBox_MouseLeave);
            this.closePicBox.Click                      += new System.EventHandler(this.WpfOkButton_Click);

            //
            // elementHost1
            //
            this.elementHost1.Location = new System.Drawing.Point(0, 30);
            this.elementHost1.Name     = "elementHost1";
            this.elementHost1.AutoSize = true;
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text     = "elementHost1";
            this.elementHost1.Child    = this.wpfsample;

            //
            //datagrid
            //
            propertiesGrid              = this.wpfsample.propertiesGrid;
            propertiesGrid.PreviewMouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.PropertiesGrid_PreviewMouseRightButtonDown);
            //
            //UnitsTextBlockforFeature
            //
            UnitsTextBlockforFeature = this.wpfsample.UnitsTextBlockforFeature; 
            //
            //wpfSaveButton
            //
            wpfSaveButton               = this.wpfsample.SaveButton;
            wpfSaveButton.Click        += new System.Windows.RoutedEventHandler(this.WpfSaveButton_Click);

            //
            //wpfPrintButton
            //            
            wpfPrintButton              = this.wpfsample.PrintButton;
            wpfPrintButton.Click       += new System.Windows.RoutedEventHandler(this.WpfPrintButton_Click);

            //
            //wpfOkButton
            //
            wpfOkButton                 = this.wpfsample.OkButton;
            wpfOkButton.Click          += new System.Windows.RoutedEventHandler(this.WpfOkButton_Click);

            // 
            // WPFInformationWindow
            //
            this.AutoScaleDimensions    = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode           = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor              = System.Drawing.Color.White;
            this.Controls.Add(this.panel);
            this.Font                   = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name                   = "WPFInformationWindow";
            this.AutoSize               = true;
            //
            //Resume Layout.
            //
            this.ResumeLayout(false);
        }
        #endregion
    }
}
