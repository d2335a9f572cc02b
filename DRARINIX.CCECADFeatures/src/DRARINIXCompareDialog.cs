using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using DRARINIX.CADDocuments;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.LorlaLio;
using DRARINIX.MelveTor;

namespace DRARINIX.CCECADFeatures
{
    /// <summary>
    /// The compare tool of a 3D, tessellated or point-cloud document: the second model (another open CAD
    /// document, unless the caller names it), the compare method and the point density; Compare opens a model
    /// compare document of the two. Created by the document's feature tool with no arguments, by the compare
    /// of two chosen files with (document, second file, its model number), and by the command line with
    /// (first document, second document, true), which compares at once. Two assemblies open the assembly compare
    /// document instead.
    /// </summary>
    public class DRARINIXCompareDialog : FeatureBase
    {
        private IDocument m_SecondDocument;
        private readonly string m_SecondFile;
        private readonly int m_SecondModelNumber = -1;
        private readonly bool m_CompareNow;

        private DRARINIXLabel secondLabel;
        private DRARINIXComboBox secondComboBox;
        private DRARINIXLabel methodLabel;
        private DRARINIXComboBox methodComboBox;
        private DRARINIXLabel densityLabel;
        private DRARINIXComboBox densityComboBox;
        private DRARINIXButton compareButton;

        public DRARINIXCompareDialog()
        {
            InitializeComponent();
        }

        public DRARINIXCompareDialog(IDocument sourceDocument, string secondFile, int secondModelNumber)
            : this()
        {
            Document = sourceDocument;
            m_SecondFile = secondFile;
            m_SecondModelNumber = secondModelNumber;
        }

        public DRARINIXCompareDialog(IDocument firstDocument, IDocument secondDocument, bool compareNow)
            : this()
        {
            Document = firstDocument;
            m_SecondDocument = secondDocument;
            m_CompareNow = compareNow;
        }

        public override string GetFeatureName()
        {
            return "DRARINIXCompareDialog";
        }

        public override string GetDisplayTitle()
        {
            return "Compare";
        }

        private IAppInterface MainApplication
        {
            get { return (Document as DocumentBase).MainApplication; }
        }

        /// <summary>
        /// Lists the open CAD documents the model can be compared with; a named second file is opened first.
        /// </summary>
        public override void Initialize()
        {
            if (m_SecondDocument == null && !string.IsNullOrEmpty(m_SecondFile))
                m_SecondDocument = OpenSecondFile();

            secondComboBox.Items.Clear();
            foreach (object item in MainApplication.GetDocumentsList())
            {
                CADDocumentBase document = item as CADDocumentBase;
                if (document != null && document != Document && document.GetTree().Nodes.Count > 0)
                    secondComboBox.Items.Add(document, (document as IDocument).DocumentName);
            }
            for (int i = 0; i < secondComboBox.Items.Count; i++)
            {
                if (secondComboBox.Items[i].DataValue == m_SecondDocument)
                    secondComboBox.SelectedIndex = i;
            }
            if (secondComboBox.SelectedIndex < 0 && secondComboBox.Items.Count > 0)
                secondComboBox.SelectedIndex = 0;

            if (m_CompareNow)
                Compare();
        }

        /// <summary>
        /// The document of the second file: the one open in the given model, else the file opened now.
        /// </summary>
        private IDocument OpenSecondFile()
        {
            ArrayList openedDocuments = new ArrayList();
            if (!MainApplication.IsDocumentOpened(m_SecondFile, openedDocuments))
            {
                MainApplication.ViewFile(new string[] { m_SecondFile }, false, new ArrayList());
                MainApplication.IsDocumentOpened(m_SecondFile, openedDocuments);
            }
            IDocument document = null;
            if (m_SecondModelNumber >= 0)
                GeneralUtility.IsModelOpened(m_SecondFile, m_SecondModelNumber, openedDocuments, ref document);
            if (document == null && openedDocuments.Count > 0)
                document = openedDocuments[0] as IDocument;
            return document;
        }

        /// <summary>
        /// Opens the model compare document of this document and the chosen one.
        /// </summary>
        public void Compare()
        {
            CADDocumentBase first = Document as CADDocumentBase;
            CADDocumentBase second = secondComboBox.SelectedItem != null ? secondComboBox.SelectedItem.DataValue as CADDocumentBase : m_SecondDocument as CADDocumentBase;
            if (first == null || second == null)
            {
                GeneralUI.ActivateWarningMsgWnd(null, MainApplication.GetApplicationName(), "Compare", "Open the model to compare with first.");
                return;
            }
            if (first.IsAssembly() && second.IsAssembly())
            {
                CompareAssemblies(first, second);
                return;
            }
            object[] arguments = { first, second, methodComboBox.SelectedIndex, densityComboBox.SelectedIndex };
            IDocument compareDocument = MainApplication.CreateDocument(DOCUMENTTYPE.MODELCOMPARE, arguments);
            if (compareDocument != null)
                MainApplication.AddDocument(compareDocument);
        }

        /// <summary>
        /// Opens the assembly compare document of two assemblies: their components side by side, from the indented
        /// BOMs of their model trees.
        /// </summary>
        private void CompareAssemblies(CADDocumentBase first, CADDocumentBase second)
        {
            List<BOMStruct> firstBOM = new List<BOMStruct>(), secondBOM = new List<BOMStruct>();
            CCECADDocumentUtilities.GetIndentedBOMStructure(first.GetTree().Nodes[0] as DRARINIXTreeNode, 1, firstBOM);
            CCECADDocumentUtilities.GetIndentedBOMStructure(second.GetTree().Nodes[0] as DRARINIXTreeNode, 1, secondBOM);
            AssemblyCompare compareDocument = MainApplication.CreateDocument(DOCUMENTTYPE.ASSEMBLYCOMPARE, null) as AssemblyCompare;
            if (compareDocument == null)
                return;
            compareDocument.SetCompareDocFilePath(first.SourceFileName, second.SourceFileName);
            MainApplication.AddDocument(compareDocument);
            compareDocument.ShowAssemblyComparision(firstBOM, secondBOM);
        }

        private void compareButton_Click(object sender, EventArgs e)
        {
            Compare();
        }

        // Laid out for the document's 160-pixel right pane: each label above its choice, the button below.
        private void InitializeComponent()
        {
            secondLabel = new DRARINIXLabel();
            secondComboBox = new DRARINIXComboBox();
            methodLabel = new DRARINIXLabel();
            methodComboBox = new DRARINIXComboBox();
            densityLabel = new DRARINIXLabel();
            densityComboBox = new DRARINIXComboBox();
            compareButton = new DRARINIXButton();
            SuspendLayout();

            secondLabel.Location = new Point(8, 8);
            secondLabel.Size = new Size(134, 18);
            secondLabel.Text = "Compare with";
            secondComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            secondComboBox.Location = new Point(8, 26);
            secondComboBox.Size = new Size(134, 21);

            methodLabel.Location = new Point(8, 54);
            methodLabel.Size = new Size(134, 18);
            methodLabel.Text = "Compare method";
            methodComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            methodComboBox.Location = new Point(8, 72);
            methodComboBox.Size = new Size(134, 21);
            methodComboBox.Items.Add(DRARINIXPartsCompare.AllGeometry, "Both models");
            methodComboBox.Items.Add(DRARINIXPartsCompare.DifferencesOnly, "Differences only");
            methodComboBox.SelectedIndex = DRARINIXPartsCompare.AllGeometry;

            densityLabel.Location = new Point(8, 100);
            densityLabel.Size = new Size(134, 18);
            densityLabel.Text = "Point density";
            densityComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            densityComboBox.Location = new Point(8, 118);
            densityComboBox.Size = new Size(134, 21);
            densityComboBox.Items.Add(DRARINIXCloudPntDensity.CLOUD_STANDARD, "Standard");
            densityComboBox.Items.Add(DRARINIXCloudPntDensity.CLOUD_COARSE, "Coarse");
            densityComboBox.Items.Add(DRARINIXCloudPntDensity.CLOUD_MEDIUN, "Medium");
            densityComboBox.Items.Add(DRARINIXCloudPntDensity.CLOUD_DENSE, "Fine");
            densityComboBox.SelectedIndex = (int)DRARINIXCloudPntDensity.CLOUD_STANDARD;

            compareButton.Location = new Point(62, 150);
            compareButton.Size = new Size(80, 24);
            compareButton.Text = "Compare";
            compareButton.Click += new EventHandler(compareButton_Click);

            Controls.Add(secondLabel);
            Controls.Add(secondComboBox);
            Controls.Add(methodLabel);
            Controls.Add(methodComboBox);
            Controls.Add(densityLabel);
            Controls.Add(densityComboBox);
            Controls.Add(compareButton);
            Name = "DRARINIXCompareDialog";
            Size = new Size(150, 182);
            ResumeLayout(false);
        }
    }
}
