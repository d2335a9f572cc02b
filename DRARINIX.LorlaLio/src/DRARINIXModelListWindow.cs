using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinListView;

namespace DRARINIX.LorlaLio
{
    /// <summary>
    /// Asks which model (configuration, sheet or view) of a CAD file to open, or which files of a
    /// zip file. One item is chosen from a model list; several can be chosen from a zip file's
    /// list. After Display, GetModelNumber is the chosen item's index and GetSelectedItems the
    /// chosen items' texts.
    /// </summary>
    public class DRARINIXModelListWindow : DRARINIXMessageWindow
    {
        private System.ComponentModel.IContainer components;
        private DRARINIXLabel promptLabel;
        private DRARINIXListView modelListView;
        private string fileName = string.Empty;
        private int listViewConfigDetail;

        public DRARINIXModelListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Where the file's models come from (FILEINFO.ITEMDATAFROM: 1 configurations, 2 sheets,
        /// 3 views; other values: models). It names the list's column.
        /// </summary>
        public int LISTVIEWCONFIGDETAIL
        {
            get { return listViewConfigDetail; }
            set
            {
                listViewConfigDetail = value;
                switch (value)
                {
                    case 1:
                        modelListView.MainColumn.Text = "Configurations";
                        break;
                    case 2:
                        modelListView.MainColumn.Text = "Sheets";
                        break;
                    case 3:
                        modelListView.MainColumn.Text = "Views";
                        break;
                    default:
                        modelListView.MainColumn.Text = "Models";
                        break;
                }
                SetPrompt();
            }
        }

        /// <summary>
        /// Index of the chosen item, 0 when none is chosen.
        /// </summary>
        public int GetModelNumber
        {
            get
            {
                if (modelListView.SelectedItems.Count == 0)
                {
                    return 0;
                }
                return modelListView.Items.IndexOf(modelListView.SelectedItems[0]);
            }
        }

        /// <summary>
        /// The CAD file whose models are listed.
        /// </summary>
        public void SetDefaultConfiguration(string cadFile)
        {
            fileName = Path.GetFileName(cadFile);
            SetPrompt();
        }

        /// <summary>
        /// Lists the files of a zip file; several of them can be chosen.
        /// </summary>
        public void SetZipfileInfo(string zipFile)
        {
            fileName = Path.GetFileName(zipFile);
            modelListView.MainColumn.Text = "Files";
            modelListView.ItemSettings.SelectionType = SelectionType.Extended;
            promptLabel.Text = "Select the files of " + fileName + " to open:";
        }

        public void SetListViewModelItems(string[] items)
        {
            modelListView.Items.Clear();
            foreach (string item in items)
            {
                modelListView.Items.Add(null, item);
            }
            if (modelListView.Items.Count > 0)
            {
                modelListView.SelectedItems.Add(modelListView.Items[0]);
            }
        }

        /// <summary>
        /// Chooses the item at index; with allowSelection false the choice is fixed.
        /// </summary>
        public void SetActiveItem(int index, bool allowSelection)
        {
            if (index >= 0 && index < modelListView.Items.Count)
            {
                foreach (UltraListViewItem item in modelListView.Items)
                {
                    modelListView.SelectedItems.Remove(item);
                }
                modelListView.SelectedItems.Add(modelListView.Items[index]);
                modelListView.ActiveItem = modelListView.Items[index];
            }
            modelListView.Enabled = allowSelection;
        }

        public string[] GetSelectedItems()
        {
            List<string> selected = new List<string>();
            foreach (UltraListViewItem item in modelListView.SelectedItems)
            {
                selected.Add(item.Text);
            }
            return selected.ToArray();
        }

        private void SetPrompt()
        {
            promptLabel.Text = "Select the " + modelListView.MainColumn.Text.ToLower().TrimEnd('s') + " of " + fileName + " to open:";
        }

        private void modelListView_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            if (modelListView.ItemSettings.SelectionType == SelectionType.Single && this.AcceptButton != null)
            {
                this.AcceptButton.PerformClick();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.promptLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.modelListView = new DRARINIX.LorlaLio.DRARINIXListView();
            ((System.ComponentModel.ISupportInitialize)(this.modelListView)).BeginInit();
            this.SuspendLayout();
            // 
            // promptLabel
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextVAlignAsString = "Middle";
            this.promptLabel.Appearance = appearance1;
            this.promptLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.promptLabel.Location = new System.Drawing.Point(16, 12);
            this.promptLabel.Name = "promptLabel";
            this.promptLabel.Size = new System.Drawing.Size(388, 34);
            this.promptLabel.TabIndex = 0;
            this.promptLabel.UseAppStyling = false;
            // 
            // modelListView
            // 
            this.modelListView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modelListView.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.modelListView.Location = new System.Drawing.Point(16, 50);
            this.modelListView.MainColumn.Text = "Models";
            this.modelListView.MainColumn.Width = 360;
            this.modelListView.Name = "modelListView";
            this.modelListView.Size = new System.Drawing.Size(388, 190);
            this.modelListView.TabIndex = 1;
            this.modelListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.modelListView.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.modelListView_ItemDoubleClick);
            // 
            // DRARINIXModelListWindow
            // 
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.modelListView);
            this.Name = "DRARINIXModelListWindow";
            ((System.ComponentModel.ISupportInitialize)(this.modelListView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
