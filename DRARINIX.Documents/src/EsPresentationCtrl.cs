/*
 * Edits one page on a WinForms surface and converts it to and from a WPF FixedPage. The page is
 * one of five template tab pages holding rich text boxes and picture boxes. The user adds boxes by
 * dragging a rectangle while an insert feature of the publishing parent is active, by dropping
 * files, or by pasting a box kept by Cut or Copy. Entering a box stores it in focusedRTBox or
 * focusedPictureBox and loads the font or picture toolbar, whose clicks and value changes then act
 * on that stored box. Each box keeps an EsResizeCtrl in its Tag, and the ChildControl links of
 * those objects chain the boxes; creation appends to the chain, deletion unlinks from it, and
 * every edit ends in SetDirty, which raises ModifyControl. GetFixedPageContent writes the selected
 * page scaled by 1/0.75, and SetFixedPageContent clears a page and rebuilds it with the inverse
 * scale.
 */
using DRARINIX.LorlaLio;
using DRARINIX.EnSuiteUIUtility;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Appearance = Infragistics.Win.Appearance;
using Border = System.Windows.Controls.Border;
using Color = System.Drawing.Color;
using Control = System.Windows.Forms.Control;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using FontStyle = System.Drawing.FontStyle;
using Menu = System.Windows.Forms.Menu;
using MenuItem = System.Windows.Forms.MenuItem;
using Panel = System.Windows.Forms.Panel;
using Point = System.Drawing.Point;
using RichTextBox = System.Windows.Forms.RichTextBox;
using Size = System.Drawing.Size;
using TextAlignment = System.Windows.TextAlignment;
using UIElement = System.Windows.UIElement;
using UserControl = System.Windows.Forms.UserControl;

namespace DRARINIX.Documents
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox. Drag-to-insert, the dotted
    /// rectangle and the toolbar handlers all read PublishingParent, casting it to
    /// EsPublicationCtrl and its Parent to EsPublicationDocument. It must therefore be set to such
    /// a control before those paths run.
    /// </summary>
    [ToolboxItem(false)]
    public class EsPresentationCtrl : UserControl
    {
        /// <summary>
        /// This is the outer host for toolbarContainerPanel, built in the constructor rather than
        /// in InitializeComponent. GetFontToolbarManager hands it out so the owner can place the
        /// toolbar outside the page, and its Resize recentres the inner panel.
        /// </summary>
        private Panel m_toolbarPanelContainer;
        /// <summary>
        /// This is the empty template. Until SelectedTemplate is assigned, built-in boxes have no
        /// resize handles.
        /// </summary>
        private TEMPLATES m_selectedTemplate = TEMPLATES.TEMPLATE_5;
        /// <summary>
        /// This is the text box that toolbar actions target, written only by _Enter. Whenever it is
        /// set, focusedPictureBox is null, and the tool handlers test it for null before acting on
        /// a text box.
        /// </summary>
        private DRARINIXRichTextBox focusedRTBox;
        /// <summary>
        /// This is the picture box that picture tools target, also written only by _Enter. Rotate,
        /// Clear and Paste read and replace its Image directly.
        /// </summary>
        private EsPictureBox focusedPictureBox;
        /// <summary>
        /// This is a zero-based page number used only for naming. Saved element names carry
        /// PageIndex + 1, so PageIndex 0 gives the suffix "_Page1". Loading ignores it, because
        /// SetTextBlock and SetImageBlock drop everything from the first "_".
        /// </summary>
        private int m_pageIndex;
        /// <summary>
        /// This holds the font toolbar's width and height, read once in the constructor. It stays
        /// 0x0 when the toolbar is missing, and PositionToolbarContainerPanel then makes the panel
        /// 15x1.
        /// </summary>
        private Size fontToolbarSize;
        /// <summary>
        /// This is the same measurement for the picture toolbar. It is used when a picture box is
        /// entered, or when the outer panel resizes while one is focused.
        /// </summary>
        private Size pictureToolbarSize;
        /// <summary>
        /// This is the path of the last PNG written by GetImageBlock; it is empty until one is
        /// written.
        /// </summary>
        private string tempImagePath = string.Empty;
        /// <summary>
        /// This is the box context menu, created in the constructor with the themed style.
        /// ctrl_MouseClick empties it on a right click, and addContextMenuItem adds entries wired
        /// to menuItem_Click.
        /// </summary>
        private IGContextMenu contextMenu;
        /// <summary>
        /// These are the corners of the insert drag rectangle in tab page coordinates. Both are
        /// reset to (0,0) after a control is created.
        /// </summary>
        private Point m_startPoint;
        private Point m_endPoint;
        /// <summary>
        /// These counters are incremented before use, so the first created text box or picture box
        /// is numbered 1. They number new controls and also supply their TabIndex.
        /// </summary>
        private int udTBCount;
        private int udPBCount;
        /// <summary>
        /// This is read through the PublishingParent property. SetUserDefinedControl,
        /// templateTabCtrl_Paint and the three mouse handlers return early while it is null.
        /// </summary>
        private Control publishingParent;
        /// <summary>
        /// This holds the control reference kept by Cut or Copy; it is separate from the system
        /// clipboard.
        /// </summary>
        private Control clipboardCtrl;
        /// <summary>
        /// This container owns fontToolbarsManager, which receives it in InitializeComponent, and
        /// it is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel modelPaperPanel;
        private Panel designPanel;
        private DRARINIXLabel shadowLabel;
        /// <summary>
        /// This tab control has hidden navigation. Its five tabs, keyed "template1" to "template5",
        /// each carry one template page. The same keys are used by SelectedTemplate, GetTabPageCtrl
        /// and SetFixedPageContent, so all of them must stay in step.
        /// </summary>
        private DRARINIXTabControl templateTabCtrl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private OpenFileDialog openFileDialog;
        private UltraToolbarsManager fontToolbarsManager;
        private Panel toolbarContainerPanel;
        private UltraToolbarsDockArea _toolbarContainerPanel_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _toolbarContainerPanel_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _toolbarContainerPanel_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _toolbarContainerPanel_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// These are the built-in text boxes of templates 1 to 4. Their designer names contain no
        /// "_", so they pass the save name rule, and SelectedTemplate attaches EsResizeCtrl objects
        /// to them.
        /// </summary>
        private DRARINIXRichTextBox t1DescriptionTextBox;
        private DRARINIXRichTextBox t2DescriptionTextBox;
        private DRARINIXRichTextBox t1HeadingTextBox;
        private DRARINIXRichTextBox t2HeadingTextBox;
        private DRARINIXRichTextBox t3HeadingTextBox;
        private DRARINIXRichTextBox t3DescriptionTextBox;
        private UltraTabPageControl ultraTabPageControl4;
        private DRARINIXRichTextBox t4DescriptionTextBox;
        private UltraTabPageControl ultraTabPageControl5;
        /// <summary>
        /// These are the built-in picture boxes of templates 1 and 2. They start with a resource
        /// background image and no Image, so saving them untouched writes no PNG.
        /// </summary>
        private EsPictureBox t1PictureBox;
        private EsPictureBox t2PictureBox;

        /// <summary>
        /// SetDirty raises this with no arguments. Text, size and location changes of wired boxes,
        /// additions and removals on any template page, and completed tool actions all raise it,
        /// including those made during SetFixedPageContent.
        /// </summary>
        public event EsPresentationCtrl.ModifiedEventHandler ModifyControl;

        /// <summary>
        /// InitializeComponent must run first, because the lines after it read fontToolbarsManager
        /// and move toolbarContainerPanel, both of which it creates.
        /// </summary>
        public EsPresentationCtrl()
        {
            InitializeComponent();
            // The menu is not part of InitializeComponent. It starts empty, and entries come only
            // from addContextMenuItem.
            contextMenu = new IGContextMenu();
            contextMenu.Style = MenuStyle.ThemedMenu;
            // The toolbar sizes are captured once at construction. PositionToolbarContainerPanel
            // uses them every time a box takes focus.
            UltraToolbar fontToolbar = fontToolbarsManager.Toolbars["FontToolbar"];
            // The null check leaves the stored size at 0x0 when the lookup yields no toolbar,
            // instead of dereferencing it.
            if (fontToolbar != null)
                fontToolbarSize = new Size(fontToolbar.Width, fontToolbar.Height);
            UltraToolbar pictureToolbar = fontToolbarsManager.Toolbars["PictureToolbar"];
            if (pictureToolbar != null)
                pictureToolbarSize = new Size(pictureToolbar.Width, pictureToolbar.Height);
            m_toolbarPanelContainer = new Panel();
            m_toolbarPanelContainer.BackColor = Color.WhiteSmoke;
            m_toolbarPanelContainer.Name = nameof(m_toolbarPanelContainer);
            // The 600x50 starting size matters only until the host resizes the panel. Each Resize
            // then recentres the inner panel against the new width.
            m_toolbarPanelContainer.Size = new Size(600, 50);
            m_toolbarPanelContainer.Resize += new EventHandler(m_toolbarPanelContainer_Resize);
            // Adding the panel here takes it off ultraTabPageControl1, since a control has only
            // one parent. Clearing template 1 during a load therefore cannot remove the toolbar.
            m_toolbarPanelContainer.Controls.Add((Control)toolbarContainerPanel);
        }

        /// <summary>
        /// This recentres the toolbar for whichever kind of box is focused. With neither focused,
        /// nothing moves.
        /// </summary>
        private void m_toolbarPanelContainer_Resize(object sender, EventArgs e)
        {
            if (focusedRTBox != null)
            {
                PositionToolbarContainerPanel(fontToolbarSize);
            }
            else
            {
                if (focusedPictureBox == null)
                    return;
                PositionToolbarContainerPanel(pictureToolbarSize);
            }
        }

        /// <summary>
        /// Setting this changes only the page suffix written by the next GetFixedPageContent.
        /// Nothing shown on screen depends on it.
        /// </summary>
        public int PageIndex
        {
            get => m_pageIndex;
            set => m_pageIndex = value;
        }

        /// <summary>
        /// Reading returns m_selectedTemplate, which GetTabPageCtrl also writes during
        /// SetFixedPageContent. After a load, the getter therefore reports the loaded template even
        /// though this setter never ran. GetControlName reads it to choose the "t1" to "t5" prefix.
        /// </summary>
        public TEMPLATES SelectedTemplate
        {
            get => m_selectedTemplate;
            set
            {
                m_selectedTemplate = value;
                // Every assignment creates new resize handles for the template's built-in boxes.
                // The instances are not kept here; other methods look for an EsResizeCtrl in the
                // control's Tag.
                switch (m_selectedTemplate)
                {
                    case TEMPLATES.TEMPLATE_1:
                        new EsResizeCtrl((Control)t1HeadingTextBox, true, true);
                        new EsResizeCtrl((Control)t1DescriptionTextBox, true, true);
                        new EsResizeCtrl((Control)t1PictureBox, true, true);
                        // The tab key strings in these cases must match the keys given to
                        // ultraTab1 to ultraTab5 in InitializeComponent and the cases in
                        // GetTabPageCtrl.
                        templateTabCtrl.SelectedTab = templateTabCtrl.Tabs["template1"];
                        break;
                    case TEMPLATES.TEMPLATE_2:
                        new EsResizeCtrl((Control)t2HeadingTextBox, true, true);
                        new EsResizeCtrl((Control)t2DescriptionTextBox, true, true);
                        new EsResizeCtrl((Control)t2PictureBox, true, true);
                        templateTabCtrl.SelectedTab = templateTabCtrl.Tabs["template2"];
                        break;
                    case TEMPLATES.TEMPLATE_3:
                        new EsResizeCtrl((Control)t3HeadingTextBox, true, true);
                        new EsResizeCtrl((Control)t3DescriptionTextBox, true, true);
                        templateTabCtrl.SelectedTab = templateTabCtrl.Tabs["template3"];
                        break;
                    case TEMPLATES.TEMPLATE_4:
                        new EsResizeCtrl((Control)t4DescriptionTextBox, true, true);
                        templateTabCtrl.SelectedTab = templateTabCtrl.Tabs["template4"];
                        break;
                    // Template 5 has no built-in boxes, so only the tab changes.
                    case TEMPLATES.TEMPLATE_5:
                        templateTabCtrl.SelectedTab = templateTabCtrl.Tabs["template5"];
                        break;
                }
            }
        }

        public Control PublishingParent
        {
            get => publishingParent;
            set => publishingParent = value;
        }

        /// <summary>
        /// This returns the outer toolbar panel, not the UltraToolbarsManager. The host adds the
        /// panel to its own layout, while the tool handlers stay wired inside this control.
        /// </summary>
        public Panel GetFontToolbarManager() => m_toolbarPanelContainer;

        /// <summary>
        /// This serialises the selected template page into a new FixedPage. Each rich text box
        /// becomes a TextBlock from GetTextBlock, and each picture box becomes a Border from
        /// GetImageBlock, both placed with FixedPage attached edges scaled by 1/0.75. A picture box
        /// holding an image also gets a PNG written to the temp folder, which the returned page
        /// references by file URI.
        /// </summary>
        public FixedPage GetFixedPageContent()
        {
            FixedPage fixedPage = new FixedPage();
            // The tab key becomes the page name; SetFixedPageContent uses it to pick the template
            // back.
            fixedPage.Name = templateTabCtrl.SelectedTab.Key;
            UltraTabPageControl tabPage = templateTabCtrl.SelectedTab.TabPage;
            if (tabPage != null)
            {
                // Only rich text boxes and picture boxes are saved, in the page's Controls order.
                // Other child controls are ignored.
                foreach (Control control in tabPage.Controls)
                {
                    if (control is DRARINIXRichTextBox)
                    {
                        // A text box showing its placeholder is saved with an empty Run, so it
                        // reloads showing the "Click to add text" placeholder.
                        TextBlock textBlock = GetTextBlock((DRARINIXRichTextBox)control);
                        fixedPage.Children.Add((UIElement)textBlock);
                    }
                    else if (control is EsPictureBox)
                    {
                        // For a picture box with an image, this also writes a new PNG to the temp
                        // folder and records its path in tempImagePath.
                        Border imageBlock = GetImageBlock((EsPictureBox)control);
                        fixedPage.Children.Add((UIElement)imageBlock);
                    }
                }
            }
            return fixedPage;
        }

        /// <summary>
        /// Rebuilding a page relies on fixedPage.Name being a tab key ("template1" to "template5")
        /// as written by GetFixedPageContent. An unknown name gives a null page, so nothing is
        /// cleared or created.
        /// </summary>
        public void SetFixedPageContent(FixedPage fixedPage)
        {
            templateTabCtrl.SelectedTab = templateTabCtrl.Tabs[fixedPage.Name];
            // GetTabPageCtrl sets m_selectedTemplate directly and does not go through the
            // SelectedTemplate setter. Because of that, no resize handles are attached to the
            // template's built-in boxes here.
            UltraTabPageControl tabPageCtrl = GetTabPageCtrl(fixedPage.Name);
            // The children are read by index from the FixedPage. Nothing in the loop adds to or
            // removes from that collection, so the captured count stays valid throughout.
            UIElementCollection children = fixedPage.Children;
            int count = children.Count;
            // All controls on the page are removed before rebuilding, so every saved element comes
            // back as a newly created box. Each removal and addition fires ControlRemoved or
            // ControlAdded, which raises ModifyControl.
            ClearExistingCtls(tabPageCtrl);
            for (int index = 0; index < count; ++index)
            {
                UIElement uiElement = children[index];
                // Only TextBlock and Border children are restored; any other element type is
                // skipped.
                switch (uiElement.GetType().Name)
                {
                    // Matching on GetType().Name accepts only exact TextBlock and Border
                    // instances. A class derived from either has a different Name and falls
                    // through, even though the is test inside would accept it.
                    case nameof(TextBlock):
                        if (uiElement is TextBlock)
                        {
                            TextBlock textBlock = (TextBlock)uiElement;
                            SetTextBlock(tabPageCtrl, textBlock);
                            break;
                        }
                        break;
                    case "Border":
                        if (uiElement is Border)
                        {
                            Border border = (Border)uiElement;
                            SetImageBlock(tabPageCtrl, border);
                            break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This removes every child of the page, including the designer's built-in boxes; a box
        /// comes back only if the FixedPage lists it. It returns false for a null page, and
        /// SetFixedPageContent does not read the result.
        /// </summary>
        private bool ClearExistingCtls(UltraTabPageControl tabPageCtrl)
        {
            if (tabPageCtrl == null)
                return false;
            tabPageCtrl.Controls.Clear();
            return true;
        }

        /// <summary>
        /// This returns the path of the last temp PNG and does not change it.
        /// </summary>
        public string ClearTempPath() => tempImagePath;

        /// <summary>
        /// This hides the toolbars when focus leaves a box, unless one of the three font value
        /// tools is active. It is called from _Leave.
        /// </summary>
        public void InitializeToolbarIfAny()
        {
            UltraToolbar toolbar = fontToolbarsManager.Toolbars["FontToolbar"];
            // The toolbar stays up while the Font list, Font Size box or Color picker is in use.
            // Those tools take focus from the text box, which runs _Leave and this method.
            if (toolbar != null && (toolbar.Tools["Font"].IsActiveTool || toolbar.Tools["Font Size"].IsActiveTool || toolbar.Tools["Color"].IsActiveTool))
                return;
            // The enumerator hides both the font toolbar and the picture toolbar. The container
            // panel's own Visible property is not changed here.
            using (ToolbarsCollection.ToolbarEnumerator enumerator = fontToolbarsManager.Toolbars.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.Visible = false;
            }
        }

        /// <summary>
        /// This converts one rich text box into a TextBlock that holds its text in a single Run.
        /// The geometry is scaled by 1/0.75, and font, colour, wrapping and alignment are copied.
        /// SetTextBoxProperty reads exactly this shape back.
        /// </summary>
        private TextBlock GetTextBlock(DRARINIXRichTextBox editBox)
        {
            TextBlock textBlock = new TextBlock();
            // PageIndex is zero-based, so the suffix starts at 1.
            int pageNumber = m_pageIndex + 1;
            // The saved name is the control name plus "_Page" and PageIndex + 1, e.g.
            // "t1HeadingTextBox_Page3". SetTextBlock cuts the name at the first "_", so control
            // names must never contain an underscore.
            textBlock.Name = ((Control)editBox).Name + "_Page" + pageNumber.ToString();
            // FixedPage units are the control's pixels divided by 0.75, so each value grows by a
            // third. For example, a box at Top 75 is written at 100, and the 612x792 tab page maps
            // to 816x1056. SetTextBoxProperty multiplies by the same 0.75 to reverse this, so the
            // two scales must stay equal.
            float scale = 0.75f;
            // All four edges are written, but SetTextBoxProperty restores only Top and Left plus
            // Width and Height, so Right and Bottom carry nothing on reload. For example, a box at
            // Left 75 with Width 462 has Right 537, which is written as 716.
            FixedPage.SetTop((UIElement)textBlock, (double)(((Control)editBox).Top / scale));
            FixedPage.SetLeft((UIElement)textBlock, (double)(((Control)editBox).Left / scale));
            FixedPage.SetRight((UIElement)textBlock, (double)(((Control)editBox).Right / scale));
            FixedPage.SetBottom((UIElement)textBlock, (double)(((Control)editBox).Bottom / scale));
            textBlock.Width = (double)(((Control)editBox).Width / scale);
            textBlock.Height = (double)(((Control)editBox).Height / scale);
            // Wrap is always written, so every text box restored from a page saved here ends up
            // with WordWrap on.
            textBlock.TextWrapping = TextWrapping.Wrap;
            // An alignment outside these four leaves the TextBlock at its default alignment, Left.
            switch (editBox.SelectionAlignment)
            {
                case DRARINIXRichTextBox.TextAlign.Left:
                    textBlock.TextAlignment = TextAlignment.Left;
                    break;
                case DRARINIXRichTextBox.TextAlign.Center:
                    textBlock.TextAlignment = TextAlignment.Center;
                    break;
                case DRARINIXRichTextBox.TextAlign.Right:
                    textBlock.TextAlignment = TextAlignment.Right;
                    break;
                case DRARINIXRichTextBox.TextAlign.Justify:
                    textBlock.TextAlignment = TextAlignment.Justify;
                    break;
            }
            // Only Font.Name is written as the family; no font file travels with the page.
            textBlock.FontFamily = new System.Windows.Media.FontFamily(((Control)editBox).Font.Name);
            // The size is written as the raw Font.Size number with no 0.75 scaling, unlike the
            // geometry. A 14 pt box is saved as FontSize 14 and reloads as 14.
            textBlock.FontSize = (double)((Control)editBox).Font.Size;
            // Only Bold and Italic are carried over; Underline and Strikeout are dropped.
            if (((Control)editBox).Font.Bold)
                textBlock.FontWeight = System.Windows.FontWeights.Bold;
            if (((Control)editBox).Font.Italic)
                textBlock.FontStyle = System.Windows.FontStyles.Italic;
            // All four channels are copied, including alpha, so transparency survives the round
            // trip through SetTextBoxProperty.
            System.Windows.Media.Color color = default(System.Windows.Media.Color);
            color.R = ((Control)editBox).ForeColor.R;
            color.G = ((Control)editBox).ForeColor.G;
            color.B = ((Control)editBox).ForeColor.B;
            color.A = ((Control)editBox).ForeColor.A;
            System.Windows.Media.SolidColorBrush solidColorBrush = new System.Windows.Media.SolidColorBrush();
            solidColorBrush.Color = color;
            textBlock.Foreground = (System.Windows.Media.Brush)solidColorBrush;
            // When the placeholder is showing, an empty Run is saved, so placeholder text is never
            // stored as content.
            Run run = new Run(editBox.ShowNullText ? string.Empty : ((Control)editBox).Text);
            textBlock.Inlines.Add((Inline)run);
            return textBlock;
        }

        /// <summary>
        /// This converts one picture box into a Border whose child is a WPF Image showing a frozen
        /// DrawingImage. The bitmap is not embedded; it is referenced by the path of a PNG written
        /// to the temp folder. The Border gets the box geometry scaled by 1/0.75, matching text
        /// boxes.
        /// </summary>
        private Border GetImageBlock(EsPictureBox pictureBox)
        {
            // These start as the box's position and size in page pixels. GetImagePathData then
            // replaces some of them with the fitted image rectangle.
            float x = (float)pictureBox.Left;
            float y = (float)pictureBox.Top;
            float width = (float)pictureBox.Width;
            float height = (float)pictureBox.Height;

            // tempImagePath is a field, so when this box has no image it still holds the last PNG
            // written for another box. The check before setting ImageSource also requires an
            // Image, so that earlier file is not attached here.
            if (pictureBox.Image != null)
            {
                // The stamp is year, month, day, hour, minute and second joined without padding.
                // Only uniqueness on disk matters here, and the loop below guarantees that.
                string now = DateTime.Now.Year.ToString()+ DateTime.Now.Month.ToString()+DateTime.Now.Day.ToString()+DateTime.Now.Hour.ToString()
                    +DateTime.Now.Minute.ToString() +DateTime.Now.Second.ToString();
                // GetTempPath returns the folder with a trailing separator, so plain concatenation
                // forms a full file path.
                string tempPath = System.IO.Path.GetTempPath();
                tempImagePath = tempPath + now + ".png";
                int index = 0;
                // If "<stamp>.png" already exists, the loop tries "<stamp>_1.png", then
                // "<stamp>_2.png", and so on until a free name is found.
                while (File.Exists(tempImagePath))
                {
                    ++index;
                    tempImagePath = tempPath + now;
                    tempImagePath = tempImagePath + "_" + index.ToString();
                    tempImagePath += ".png";
                }
                // The image is always written as PNG, whatever its source format. The saved page
                // then points at this file in the user's temp folder.
                pictureBox.Image.Save(tempImagePath, System.Drawing.Imaging.ImageFormat.Png);
            }
            if (File.Exists(tempImagePath))
                GetImagePathData(ref x, ref y, ref width, ref height, pictureBox);
            else
                GetImagePathData(ref x, ref y, ref width, ref height, pictureBox);
            x /= 0.7f;
            y /= 0.7f;
            width /= 0.75f;
            height /= 0.75f;
            // A group with exactly one ImageDrawing is built even without an image.
            // SetPictureBoxProperty therefore always finds Children[0], and only the ImageSource
            // may be null.
            DrawingGroup dGrp = new DrawingGroup();
            ImageDrawing imageDrawing = new ImageDrawing();
            imageDrawing.Rect = new System.Windows.Rect((double)x, (double)y, (double)width, (double)height);
            if (pictureBox.Image != null && File.Exists(tempImagePath))
                imageDrawing.ImageSource = (ImageSource)new BitmapImage(new Uri(tempImagePath, UriKind.Absolute));
            dGrp.Children.Add(imageDrawing);
            System.Windows.Media.DrawingImage drawingImage = new System.Windows.Media.DrawingImage((System.Windows.Media.Drawing)dGrp);
            // Freezing makes the DrawingImage unmodifiable, so the saved FixedPage holds a fixed
            // snapshot.
            drawingImage.Freeze();
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            // This mapping must mirror the one in SetPictureBoxProperty. Size modes not listed
            // here, such as AutoSize and CenterImage, leave the WPF Image at its default Stretch.
            switch (pictureBox.SizeMode)
            {
                case System.Windows.Forms.PictureBoxSizeMode.Normal:
                    image.Stretch = System.Windows.Media.Stretch.None;
                    break;
                case System.Windows.Forms.PictureBoxSizeMode.StretchImage:
                    image.Stretch = System.Windows.Media.Stretch.Fill;
                    break;
                case System.Windows.Forms.PictureBoxSizeMode.Zoom:
                    image.Stretch = System.Windows.Media.Stretch.Uniform;
                    break;
            }
            image.Source = (ImageSource)drawingImage;
            // The border is transparent and 1 unit thick with no margin, so it adds no visible
            // frame.
            Border border = new Border();
            int pageNumber = m_pageIndex + 1;
            // This follows the same naming rule as GetTextBlock: the box name, then "_Page", then
            // PageIndex + 1, for example "t1PictureBox_Page1".
            border.Name = pictureBox.Name + "_Page" + pageNumber.ToString();
            border.BorderBrush = (System.Windows.Media.Brush)System.Windows.Media.Brushes.Transparent;
            border.BorderThickness = new System.Windows.Thickness(1.0);
            border.Margin = new System.Windows.Thickness(0.0);
            // The Border takes the picture box size and position on the same 1/0.75 scale as text
            // boxes. For example, 462x292 becomes 616x389.33.
            border.Width = (double)pictureBox.Width / 0.75;
            border.Height = (double)pictureBox.Height / 0.75;
            border.Child = (UIElement)image;
            FixedPage.SetTop((UIElement)border, (double)pictureBox.Top / 0.75);
            FixedPage.SetLeft((UIElement)border, (double)pictureBox.Left / 0.75);
            // SetPictureBoxProperty reads only Top, Left, Width and Height, so Right and Bottom do
            // not affect reloading.
            FixedPage.SetRight((UIElement)border, (double)pictureBox.Right / 0.75);
            FixedPage.SetBottom((UIElement)border, (double)pictureBox.Bottom / 0.75);
            return border;
        }

        /// <summary>
        /// This fits the image into the box along its longer side and centres the other side,
        /// writing the result through the ref arguments. With an 800x400 image in a 462x292 box:
        /// height = 292, width = 292 / 400 * 800 = 584, x = (462 - 584) / 2 = -61, and y keeps the
        /// value passed in.
        /// </summary>
        private void GetImagePathData(
          ref float x,
          ref float y,
          ref float width,
          ref float height,
          EsPictureBox pictureBox)
        {
            float imageWidth = 0.0f;
            float imageHeight = 0.0f;
            float boxWidth = (float)pictureBox.Width;
            float boxHeight = (float)pictureBox.Height;
            if (pictureBox.Image != null)
            {
                imageWidth = (float)pictureBox.Image.Width;
                imageHeight = (float)pictureBox.Image.Height;
            }
            // The landscape branch fixes the height and centres horizontally. The portrait branch
            // does the mirror image: a 400x800 image in a 462x292 box gives width 462, height 924
            // and y = (292 - 924) / 2 = -316, with x left as passed in.
            if ((double)imageWidth > (double)imageHeight)
            {
                height = boxHeight;
                width = (float)((double)height / (double)imageHeight * (double)imageWidth);
                x = (float)(((double)boxWidth - (double)width) / 2.0);
            }
            else if ((double)imageHeight > (double)imageWidth)
            {
                width = boxWidth;
                height = (float)((double)width / (double)imageWidth * (double)imageHeight);
                y = (float)(((double)boxHeight - (double)height) / 2.0);
            }
            else
            {
                // Square images, and a null image (both sizes 0), use the image's own size,
                // centred. A 100x100 image in a 462x292 box lands at x 181, y 96. A null image
                // yields a zero-size rect at the box centre.
                height = imageHeight;
                width = imageWidth;
                x = (float)(((double)boxWidth - (double)width) / 2.0);
                y = (float)(((double)boxHeight - (double)height) / 2.0);
            }
        }

        /// <summary>
        /// This maps a tab key to its page, stores the key in that page's Tag, and sets
        /// m_selectedTemplate. An unknown key returns null and leaves every page Tag and
        /// m_selectedTemplate unchanged. Nothing in this class reads the page Tag back.
        /// </summary>
        private UltraTabPageControl GetTabPageCtrl(string template)
        {
            UltraTabPageControl tabPageCtrl = (UltraTabPageControl)null;
            switch (template)
            {
                case "template1":
                    tabPageCtrl = ultraTabPageControl1;
                    ((Control)tabPageCtrl).Tag = (object)template;
                    m_selectedTemplate = TEMPLATES.TEMPLATE_1;
                    break;
                case "template2":
                    tabPageCtrl = ultraTabPageControl2;
                    ((Control)tabPageCtrl).Tag = (object)template;
                    m_selectedTemplate = TEMPLATES.TEMPLATE_2;
                    break;
                case "template3":
                    tabPageCtrl = ultraTabPageControl3;
                    ((Control)tabPageCtrl).Tag = (object)template;
                    m_selectedTemplate = TEMPLATES.TEMPLATE_3;
                    break;
                case "template4":
                    tabPageCtrl = ultraTabPageControl4;
                    ((Control)tabPageCtrl).Tag = (object)template;
                    m_selectedTemplate = TEMPLATES.TEMPLATE_4;
                    break;
                case "template5":
                    tabPageCtrl = ultraTabPageControl5;
                    ((Control)tabPageCtrl).Tag = (object)template;
                    m_selectedTemplate = TEMPLATES.TEMPLATE_5;
                    break;
            }
            return tabPageCtrl;
        }

        /// <summary>
        /// This builds a blank rich text box with the defaults shared by every created box: no
        /// border or scroll bars, Times New Roman 14, justified, and no URL detection. In
        /// CreateTextBox the TabIndex equals the number in the name, so "t1TextBox3" gets 3. Boxes
        /// restored by SetTextBlock take whatever value the counter currently holds.
        /// </summary>
        private DRARINIXRichTextBox GetTextBoxCtrl(string name)
        {
            // ZoomFactor 0.75 matches the 0.75 page scale. SizeChanged, TextChanged and
            // LocationChanged are not wired here; each caller adds them.
            DRARINIXRichTextBox textBoxCtrl = new DRARINIXRichTextBox();
            ((RichTextBox)textBoxCtrl).BorderStyle = BorderStyle.None;
            ((RichTextBox)textBoxCtrl).DetectUrls = false;
            ((Control)textBoxCtrl).Font = new Font("Times New Roman", 14f, FontStyle.Regular);
            ((Control)textBoxCtrl).TabIndex = udTBCount;
            ((Control)textBoxCtrl).Name = name;
            ((RichTextBox)textBoxCtrl).ScrollBars = RichTextBoxScrollBars.None;
            textBoxCtrl.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Justify;
            ((RichTextBox)textBoxCtrl).ZoomFactor = 0.75f;
            ((Control)textBoxCtrl).Enter += new EventHandler(_Enter);
            ((Control)textBoxCtrl).Leave += new EventHandler(_Leave);
            ((Control)textBoxCtrl).MouseClick += new MouseEventHandler(ctrl_MouseClick);
            ((Control)textBoxCtrl).KeyDown += new KeyEventHandler(textBox_KeyDown);
            return textBoxCtrl;
        }

        /// <summary>
        /// This builds a blank picture box with Zoom size mode, an arrow cursor and no border.
        /// TabStop is off, so the Tab key skips it; a left click focuses it through ctrl_MouseClick
        /// instead. TabIndex mirrors udPBCount in the same way as for text boxes.
        /// </summary>
        private EsPictureBox GetPictureBoxCtrl(string name)
        {
            EsPictureBox pictureBoxCtrl = new EsPictureBox();
            ((PictureBox)pictureBoxCtrl).BorderStyle = BorderStyle.None;
            ((Control)pictureBoxCtrl).Cursor = Cursors.Arrow;
            ((Control)pictureBoxCtrl).TabIndex = udPBCount;
            ((Control)pictureBoxCtrl).Name = name;
            ((PictureBox)pictureBoxCtrl).SizeMode = PictureBoxSizeMode.Zoom;
            ((Control)pictureBoxCtrl).TabStop = false;
            // PreviewKeyDown carries Ctrl+V for picture boxes. Change handlers are left to the
            // callers, as for text boxes.
            pictureBoxCtrl.MouseDoubleClick += new MouseEventHandler(PictureBox_MouseDoubleClick);
            ((Control)pictureBoxCtrl).Leave += new EventHandler(_Leave);
            ((Control)pictureBoxCtrl).Enter += new EventHandler(_Enter);
            ((Control)pictureBoxCtrl).MouseClick += new MouseEventHandler(ctrl_MouseClick);
            ((Control)pictureBoxCtrl).PreviewKeyDown += new PreviewKeyDownEventHandler(ctrl_PreviewKeyDown);
            return pictureBoxCtrl;
        }

        /// <summary>
        /// This builds names such as "t2TextBox3" (template 2, third text box). They contain no
        /// "_", which saving and loading rely on. An unknown controlType leaves the middle part
        /// empty, e.g. "t2" followed by the count.
        /// </summary>
        private string GetControlName(UTILTIY controlType, int count)
        {
            string prefix = string.Empty;
            string empl = string.Empty;
            // The prefix follows SelectedTemplate, which after a load is the loaded template. A
            // box inserted on a loaded template 2 page is therefore named "t2...".
            switch (SelectedTemplate)
            {
                case TEMPLATES.TEMPLATE_1:
                    prefix = "t1";
                    break;
                case TEMPLATES.TEMPLATE_2:
                    prefix = "t2";
                    break;
                case TEMPLATES.TEMPLATE_3:
                    prefix = "t3";
                    break;
                case TEMPLATES.TEMPLATE_4:
                    prefix = "t4";
                    break;
                case TEMPLATES.TEMPLATE_5:
                    prefix = "t5";
                    break;
            }
            if (controlType == UTILTIY.TEXTBOX)
                empl = "TextBox";
            else if (controlType == UTILTIY.PICTUREBOX)
                empl = "PictureBox";
            return string.Format("{0}{1}{2}", (object)prefix, (object)empl, (object)count);
        }

        /// <summary>
        /// This restores one text box from a TextBlock written by GetTextBlock; for example,
        /// "t1HeadingTextBox_Page3" gives the control name "t1HeadingTextBox". Because
        /// SetFixedPageContent has just cleared the page, an existing box is found only when two
        /// blocks in one FixedPage share a name. The later block is then applied to that same box.
        /// </summary>
        private void SetTextBlock(
          UltraTabPageControl tabPageCtrl,
          TextBlock textBlock)
        {
            if (tabPageCtrl == null)
                return;
            // This keeps everything before the first "_", the control name that GetTextBlock
            // wrote. A name with no "_" gives IndexOf -1, and Remove(-1) throws
            // ArgumentOutOfRangeException.
            int length = textBlock.Name.IndexOf("_");
            string name = textBlock.Name.Remove(length);
            DRARINIXRichTextBox control = (DRARINIXRichTextBox)((Control.ControlCollection)tabPageCtrl.Controls)[name];
            if (control == null || !((Control.ControlCollection)tabPageCtrl.Controls).Contains((Control)control))
            {
                // A new box gets the loaded name, not a generated one, and the counters are left
                // alone. CreateTextBox's ContainsKey loop later steps past any restored
                // "t1TextBox" numbers.
                control = GetTextBoxCtrl(name);
                ((Control.ControlCollection)tabPageCtrl.Controls).Add((Control)control);
            }
            // Properties are set before the resize handle is attached and before the change
            // handlers are hooked, so restoring position and size does not raise ModifyControl
            // through those handlers.
            SetTextBoxProperty(control, textBlock);
            new EsResizeCtrl((Control)control, true, true);
            ((Control)control).SizeChanged += new EventHandler(control_SizeChanged);
            ((Control)control).TextChanged += new EventHandler(textBox_TextChanged);
            ((Control)control).LocationChanged += new EventHandler(control_LocationChanged);
        }

        /// <summary>
        /// This restores one picture box from a Border written by GetImageBlock, using the same
        /// name split and reuse rule as SetTextBlock. Picture boxes get no TextChanged handler, so
        /// afterwards only size and location changes mark the page dirty.
        /// </summary>
        private void SetImageBlock(UltraTabPageControl tabPageCtrl, Border imageBorder)
        {
            if (tabPageCtrl == null)
                return;
            // This uses the same name rule as SetTextBlock: the part before the first "_" is the
            // picture box name. A Border name without "_" makes Remove throw.
            int length = imageBorder.Name.IndexOf("_");
            string name = imageBorder.Name.Remove(length);
            EsPictureBox control = (EsPictureBox)((Control.ControlCollection)tabPageCtrl.Controls)[name];
            if (control == null || !((Control.ControlCollection)tabPageCtrl.Controls).Contains((Control)control))
            {
                control = GetPictureBoxCtrl(name);
                ((Control.ControlCollection)tabPageCtrl.Controls).Add((Control)control);
            }
            // This follows the same order as SetTextBlock: set the properties first, then attach
            // the resize handle and the change handlers.
            SetPictureBoxProperty(control, imageBorder);
            new EsResizeCtrl((Control)control, true, true);
            ((Control)control).SizeChanged += new EventHandler(control_SizeChanged);
            ((Control)control).LocationChanged += new EventHandler(control_LocationChanged);
        }

        /// <summary>
        /// This applies a saved TextBlock to a box: text or placeholder, font, geometry multiplied
        /// by 0.75, colour, wrapping and alignment. Geometry is truncated to whole pixels; for
        /// example, a saved Top of 101 gives 75.75, which becomes 75.
        /// </summary>
        private void SetTextBoxProperty(DRARINIXRichTextBox editBox, TextBlock textBlock)
        {
            InlineCollection inlines = textBlock.Inlines;
            float scale = 0.75f;
            // A TextBlock with no inlines is treated like empty text and shows the placeholder.
            if (inlines.FirstInline != null)
            {
                // This reads the single Run that GetTextBlock writes. Any other inline type as the
                // first inline makes the cast throw.
                Run firstInline = (Run)inlines.FirstInline;
                ((Control)editBox).Text = firstInline.Text;
                if (((Control)editBox).Text == string.Empty)
                {
                    editBox.ShowNullText = true;
                    // The placeholder is always "Click to add text". A restored empty heading box
                    // therefore shows this text instead of the "Click to add title" that the
                    // designer gave it.
                    editBox.NullText = "Click to add text";
                }
                else
                {
                    // A box built by GetTextBoxCtrl starts at ZoomFactor 0.75, so a box loaded
                    // with text ends at 0.75 / 0.75 = 1.0. An empty box stays at 0.75 and shows
                    // its placeholder.
                    editBox.ShowNullText = false;
                    ((RichTextBox)editBox).ZoomFactor = ((RichTextBox)editBox).ZoomFactor / scale;
                }
            }
            else
            {
                editBox.ShowNullText = true;
                editBox.NullText = "Click to add text";
            }
            // GetFontfromTrueTypeFont builds a pixel-unit Font. The Font created from it on the
            // next line uses the default point unit with the same number, so the size value
            // carries over unchanged.
            Font trueTypeFont = GetFontfromTrueTypeFont(textBlock);
            ((Control)editBox).Font = new Font(trueTypeFont.FontFamily, trueTypeFont.Size, trueTypeFont.Style);
            ((Control)editBox).Top = (int)((double)FixedPage.GetTop((UIElement)textBlock) * (double)scale);
            ((Control)editBox).Left = (int)((double)FixedPage.GetLeft((UIElement)textBlock) * (double)scale);
            ((Control)editBox).Width = (int)(textBlock.Width * (double)scale);
            ((Control)editBox).Height = (int)(textBlock.Height * (double)scale);
            // GetTextBlock always writes a SolidColorBrush; any other brush makes this cast throw.
            SolidColorBrush solidColorBrush = (SolidColorBrush)textBlock.Foreground;
            ((Control)editBox).ForeColor = System.Drawing.Color.FromArgb((int)solidColorBrush.Color.A, (int)solidColorBrush.Color.R, (int)solidColorBrush.Color.G, (int)solidColorBrush.Color.B);
            // Any TextWrapping other than Wrap turns WordWrap off. Pages written by GetTextBlock
            // always use Wrap.
            if (textBlock.TextWrapping == System.Windows.TextWrapping.Wrap)
                ((RichTextBox)editBox).WordWrap = true;
            else
                ((RichTextBox)editBox).WordWrap = false;
            switch (textBlock.TextAlignment)
            {
                case System.Windows.TextAlignment.Left:
                    editBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Left;
                    break;
                case System.Windows.TextAlignment.Center:
                    editBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Center;
                    break;
                case System.Windows.TextAlignment.Right:
                    editBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Right;
                    break;
                case System.Windows.TextAlignment.Justify:
                    editBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Justify;
                    break;
            }
        }

        /// <summary>
        /// This applies a saved Border to a picture box. The image is reloaded from the temp PNG
        /// path kept in the ImageSource, the WPF Stretch is mapped back to a size mode, and the
        /// geometry is scaled back by 0.75.
        /// </summary>
        private void SetPictureBoxProperty(EsPictureBox pictureBox, Border imageBorder)
        {
            System.Windows.Controls.Image child = (System.Windows.Controls.Image)imageBorder.Child;
            // This assumes the exact structure GetImageBlock writes: Border, then Image, then
            // DrawingImage, then DrawingGroup, with one ImageDrawing at index 0. Any other shape
            // makes these casts throw.
            ImageDrawing children = (ImageDrawing)((DrawingGroup)((System.Windows.Media.DrawingImage)child.Source).Drawing).Children[0];
            Bitmap bitmap;
            // Without an image source, neither the image nor the size mode is restored. The box
            // keeps the Zoom mode set by GetPictureBoxCtrl.
            if (children.ImageSource != null)
            {
                string str = children.ImageSource.ToString();
                if (str.Contains("file:///"))
                    str = str.Remove(0, 8);
                // The file is copied into a second Bitmap before it is assigned to the box.
                bitmap = new Bitmap((System.Drawing.Image)new Bitmap(str));
                pictureBox.Image = (System.Drawing.Image)bitmap;
                bitmap = (Bitmap)null;
                // Stretch.UniformToFill has no case here, so it keeps the Zoom mode set by
                // GetPictureBoxCtrl.
                switch (child.Stretch)
                {
                    case System.Windows.Media.Stretch.None:
                        pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
                        break;
                    case System.Windows.Media.Stretch.Fill:
                        pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        break;
                    case System.Windows.Media.Stretch.Uniform:
                        pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                        break;
                }
            }
            // This reverses the 1/0.75 scale of GetImageBlock and truncates to whole pixels. For
            // example, a saved Top of 100 becomes 75.
            pictureBox.Top = (int)(FixedPage.GetTop((UIElement)imageBorder) * 0.75);
            pictureBox.Left = (int)(FixedPage.GetLeft((UIElement)imageBorder) * 0.75);
            pictureBox.Width = (int)(imageBorder.Width * 0.75);
            pictureBox.Height = (int)(imageBorder.Height * 0.75);
        }

        /// <summary>
        /// Only tab pages create controls. The tab control is also wired to MouseUp, but there the
        /// cast gives null and nothing happens. The feature is reset afterwards, so each activation
        /// inserts one box.
        /// </summary>
        private void SetUserDefinedControl(object sender)
        {
            UltraTabPageControl tabPageCtrl = sender as UltraTabPageControl;
            if (tabPageCtrl == null || publishingParent == null)
                return;
            // The rectangle comes from the two corners stored by the mouse handlers, in tab page
            // coordinates. templateTabCtrl_Paint uses the same pair, so the box lands inside the
            // rectangle the user saw.
            DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(m_endPoint, m_startPoint);
            switch (((EsPublicationCtrl)publishingParent).ActiveFeatureName)
            {
                case "InsertTextBox":
                    // A drag-inserted text box starts with empty text, and CreateTextBox sets
                    // NullText so the placeholder shows.
                    CreateTextBox(tabPageCtrl, dragWindowSize, "");
                    break;
                case "InsertPictureBox":
                    CreatePictureBox(tabPageCtrl, dragWindowSize, string.Empty);
                    break;
            }
            ((EsPublicationDocument)publishingParent.Parent).ResetFeature();
            ((Control)this).Refresh();
        }

        /// <summary>
        /// This appends childCtrl to the chain of boxes. Walking the page's controls in collection
        /// order, the first box whose EsResizeCtrl has no ChildControl gets childCtrl. On an empty
        /// page nothing is linked; with A already linked to B, a new box C is linked from B.
        /// Controls without an EsResizeCtrl in their Tag are skipped.
        /// </summary>
        private void SetChildToPreviousCtrl(
          UltraTabPageControl tabPageCtrl,
          Control childCtrl)
        {
            Control.ControlCollection controls = ((Control)tabPageCtrl).Controls;
            if (controls == null || ((Control.ControlCollection)controls).Count <= 0)
                return;
            foreach (Control control in controls)
            {
                if ((control is EsPictureBox || control is DRARINIXRichTextBox) && control.Tag is EsResizeCtrl)
                {
                    EsResizeCtrl tag = (EsResizeCtrl)control.Tag;
                    if (tag != null && tag.ChildControl == null)
                    {
                        tag.ChildControl = childCtrl;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This shows only the picture toolbar for pictureBox, centres it, and checks the size-mode
        /// button that matches pictureBox.SizeMode. The image tools are enabled only when an image
        /// is present.
        /// </summary>
        private void SetPictureProperties(EsPictureBox pictureBox)
        {
            if (!fontToolbarsManager.Toolbars.Exists("PictureToolbar"))
                return;
            // This uses the same detach-and-reattach pattern as SetFontProperties, so loading the
            // size-mode buttons does not fire ToolClick.
            fontToolbarsManager.ToolClick -= new ToolClickEventHandler(fontToolbarsManager_ToolClick);
            fontToolbarsManager.ToolValueChanged -= new ToolEventHandler(fontToolbarsManager_ToolValueChanged);
            UltraToolbar toolbar = fontToolbarsManager.Toolbars["PictureToolbar"];
            if (toolbar == null)
                return;
            using (ToolbarsCollection.ToolbarEnumerator enumerator = fontToolbarsManager.Toolbars.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.Visible = false;
            }
            toolbar.Visible = true;
            PositionToolbarContainerPanel(pictureToolbarSize);
            // All three buttons are unchecked first, so a size mode other than Normal,
            // StretchImage or Zoom leaves none of them checked.
            StateButtonTool normalTool = ((ToolsCollection)toolbar.Tools)["Normal"] as StateButtonTool;
            normalTool.Checked = false;
            StateButtonTool stretchTool = ((ToolsCollection)toolbar.Tools)["StretchImage"] as StateButtonTool;
            stretchTool.Checked = false;
            StateButtonTool fitTool = ((ToolsCollection)toolbar.Tools)["Fit"] as StateButtonTool;
            fitTool.Checked = false;
            switch (pictureBox.SizeMode)
            {
                case PictureBoxSizeMode.Normal:
                    normalTool.Checked = true;
                    break;
                case PictureBoxSizeMode.StretchImage:
                    stretchTool.Checked = true;
                    break;
                case PictureBoxSizeMode.Zoom:
                    fitTool.Checked = true;
                    break;
            }
            bool enabledState = false;
            // This reads focusedPictureBox, not the parameter. _Enter sets that field to the same
            // box just before calling.
            if (focusedPictureBox.Image != null)
                enabledState = true;
            // Clear and both rotations follow the image: a box with an image enables all three,
            // and an empty box disables them.
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "Clear", enabledState);
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateClockwise", enabledState);
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateCounterclockwise", enabledState);
            // Paste is enabled only when the system clipboard holds an image, as
            // PasteClipboardImage needs one.
            bool pasteEnabled = System.Windows.Forms.Clipboard.ContainsImage();
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "Paste", pasteEnabled);
            fontToolbarsManager.ToolClick += new ToolClickEventHandler(fontToolbarsManager_ToolClick);
            fontToolbarsManager.ToolValueChanged += new ToolEventHandler(fontToolbarsManager_ToolValueChanged);
        }

        /// <summary>
        /// This replaces the box's whole text with the content of the chosen .txt file. An empty
        /// file leaves the text unchanged. Otherwise TextChanged marks the page dirty, and the
        /// calling ToolClick marks it again.
        /// </summary>
        private void ShowInsertTextBrowseDlg(object sender)
        {
            if (!(sender is DRARINIXRichTextBox textBox))
                return;
            openFileDialog.Filter = "Text Files (*.txt)|*.txt";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Insert Text";
            openFileDialog.CheckFileExists = true;
            openFileDialog.FileName = string.Empty;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader textReader = File.OpenText(openFileDialog.FileName);
                if (textReader != null)
                {
                    // ReadToEnd takes the whole file, line breaks included, as one string, which
                    // becomes the box text as it stands.
                    string end = textReader.ReadToEnd();
                    if (!string.IsNullOrEmpty(end))
                        ((Control)textBox).Text = end;
                }
            }
        }

        /// <summary>
        /// This lets the user pick an image file and sets ImageLocation, so the PictureBox loads
        /// the file from that path. The image tools are enabled and the page is marked dirty only
        /// when the dialog returns OK.
        /// </summary>
        private void ShowInsertPictureBrowseDlg(object sender)
        {
            if (!(sender is EsPictureBox pictureBox))
                return;
            openFileDialog.Filter = "Bitmap Files (*.bmp)|*.bmp|GIF Files (*.gif)|*.gif|JPEG Files (*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|TIFF Files (*.tif;*.tiff)|*.tif;*.tiff|PNG Files (*.png)|*.png";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Insert Picture";
            openFileDialog.CheckFileExists = true;
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                // The loaded image is later rewritten as PNG by GetImageBlock, whatever format the
                // picked file had.
                pictureBox.ImageLocation = fileName;
                ToolbarUtility.SetToolEnableState(fontToolbarsManager, "Clear", true);
                ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateClockwise", true);
                ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateCounterclockwise", true);
                SetDirty();
            }
        }

        /// <summary>
        /// This creates a text box inside a drag rectangle, inset 4 px on every side; a rectangle
        /// at (100, 200) sized 300x150 gives a box at (104, 204) sized 292x142. The box is then
        /// wired, linked into the chain, added to the page, given an EsResizeCtrl and focused.
        /// </summary>
        private void CreateTextBox(
          UltraTabPageControl tabPageCtrl,
          DragWindowInfo dwi,
          string text)
        {
            // The counter is incremented before naming. With template 1, the first box is
            // "t1TextBox1".
            string controlName = GetControlName(UTILTIY.TEXTBOX, ++udTBCount);
            // Names already on the page are skipped by bumping the counter again. If "t1TextBox1"
            // and "t1TextBox2" exist and the counter starts at 0, the box becomes "t1TextBox3".
            while (((Control.ControlCollection)tabPageCtrl.Controls).ContainsKey(controlName))
                controlName = GetControlName(UTILTIY.TEXTBOX, ++udTBCount);
            DRARINIXRichTextBox textBoxCtrl = GetTextBoxCtrl(controlName);
            ((Control)textBoxCtrl).Location = new System.Drawing.Point(dwi.TopLeft.X + 4, dwi.TopLeft.Y + 4);
            ((Control)textBoxCtrl).Size = new Size(dwi.WindowSize.Width - 8, dwi.WindowSize.Height - 8);
            ((Control)textBoxCtrl).Text = text;
            ((Control)textBoxCtrl).SizeChanged += new EventHandler(control_SizeChanged);
            ((Control)textBoxCtrl).TextChanged += new EventHandler(textBox_TextChanged);
            ((Control)textBoxCtrl).LocationChanged += new EventHandler(control_LocationChanged);
            // This must run before the new box is added, so it cannot be linked to itself. It
            // links the first box whose resize handle has no ChildControl yet.
            SetChildToPreviousCtrl(tabPageCtrl, (Control)textBoxCtrl);
            ((RichTextBox)textBoxCtrl).ZoomFactor = 0.75f;
            textBoxCtrl.NullText = "Click to add text";
            ((Control.ControlCollection)tabPageCtrl.Controls).Add((Control)textBoxCtrl);
            // Focusing the new box runs _Enter, which shows and loads the font toolbar.
            new EsResizeCtrl((Control)textBoxCtrl, true, true);
            ((Control)textBoxCtrl).Focus();
        }

        private void CreatePictureBox(
          UltraTabPageControl tabPageCtrl,
          DragWindowInfo dwi,
          string imagePath)
        {
            // Picture boxes use the same naming as CreateTextBox but with their own counter, so
            // text boxes and picture boxes are numbered independently; "t1TextBox1" and
            // "t1PictureBox1" can coexist.
            string controlName = GetControlName(UTILTIY.PICTUREBOX, ++udPBCount);
            while (((Control.ControlCollection)tabPageCtrl.Controls).ContainsKey(controlName))
                controlName = GetControlName(UTILTIY.PICTUREBOX, ++udPBCount);
            EsPictureBox pictureBoxCtrl = GetPictureBoxCtrl(controlName);
            ((Control)pictureBoxCtrl).Location = new System.Drawing.Point(dwi.TopLeft.X + 4, dwi.TopLeft.Y + 4);
            ((Control)pictureBoxCtrl).Size = new Size(dwi.WindowSize.Width - 8, dwi.WindowSize.Height - 8);
            ((PictureBox)pictureBoxCtrl).ImageLocation = imagePath;
            ((Control)pictureBoxCtrl).SizeChanged += new EventHandler(control_SizeChanged);
            ((Control)pictureBoxCtrl).LocationChanged += new EventHandler(control_LocationChanged);
            // This follows the same order as CreateTextBox: link into the chain, add the box, then
            // attach the resize handle.
            SetChildToPreviousCtrl(tabPageCtrl, (Control)pictureBoxCtrl);
            ((Control.ControlCollection)tabPageCtrl.Controls).Add((Control)pictureBoxCtrl);
            new EsResizeCtrl((Control)pictureBoxCtrl, true, true);
            ((Control)pictureBoxCtrl).Focus();
        }

        /// <summary>
        /// The copy is taken before the delete, because DeleteDesignerCtrl disposes the control
        /// itself; clipboardCtrl holds a separate copy with no parent. The text box is handled
        /// first when it is set.
        /// </summary>
        private void CutClicked()
        {
            if (focusedRTBox != null)
            {
                clipboardCtrl = CopyDesignerCtrl(focusedRTBox);
                DeleteDesignerCtrl(focusedRTBox);
            }
            else
            {
                if (focusedPictureBox == null)
                    return;
                clipboardCtrl = CopyDesignerCtrl(focusedPictureBox);
                DeleteDesignerCtrl(focusedPictureBox);
            }
        }

        /// <summary>
        /// Only the stored copy changes. The page is untouched, and no dirty mark is raised.
        /// </summary>
        private void CopyClicked()
        {
            if (focusedRTBox != null)
            {
                clipboardCtrl = CopyDesignerCtrl(focusedRTBox);
            }
            else
            {
                if (focusedPictureBox == null)
                    return;
                clipboardCtrl = CopyDesignerCtrl(focusedPictureBox);
            }
        }

        /// <summary>
        /// This makes a new control, with no parent, that has the source's name and visible
        /// settings. Location is not copied and no EsResizeCtrl is attached; PasteClick supplies
        /// both. Any source that is not a DRARINIXRichTextBox is cast to EsPictureBox, and its
        /// image is cloned so the copy does not share the source's Image.
        /// </summary>
        private Control CopyDesignerCtrl(Control source)
        {
            if (source is DRARINIXRichTextBox sourceTextBox)
            {
                DRARINIXRichTextBox textBoxCopy = GetTextBoxCtrl(source.Name);
                ((Control)textBoxCopy).Size = source.Size;
                ((Control)textBoxCopy).Font = source.Font;
                ((Control)textBoxCopy).ForeColor = source.ForeColor;
                ((Control)textBoxCopy).Text = source.Text;
                textBoxCopy.SelectionAlignment = sourceTextBox.SelectionAlignment;
                textBoxCopy.NullText = sourceTextBox.NullText;
                textBoxCopy.ShowNullText = sourceTextBox.ShowNullText;
                ((RichTextBox)textBoxCopy).ZoomFactor = ((RichTextBox)sourceTextBox).ZoomFactor;
                ((Control)textBoxCopy).SizeChanged += new EventHandler(control_SizeChanged);
                ((Control)textBoxCopy).TextChanged += new EventHandler(textBox_TextChanged);
                ((Control)textBoxCopy).LocationChanged += new EventHandler(control_LocationChanged);
                return textBoxCopy;
            }
            EsPictureBox sourcePictureBox = (EsPictureBox)source;
            EsPictureBox pictureBoxCopy = GetPictureBoxCtrl(source.Name);
            ((Control)pictureBoxCopy).Size = source.Size;
            ((PictureBox)pictureBoxCopy).SizeMode = sourcePictureBox.SizeMode;
            if (sourcePictureBox.Image != null)
                pictureBoxCopy.Image = (System.Drawing.Image)sourcePictureBox.Image.Clone();
            ((Control)pictureBoxCopy).SizeChanged += new EventHandler(control_SizeChanged);
            ((Control)pictureBoxCopy).LocationChanged += new EventHandler(control_LocationChanged);
            return pictureBoxCopy;
        }

        /// <summary>
        /// This adds a fresh copy of clipboardCtrl at the mouse position, so one Cut or Copy can be
        /// pasted many times. SetChildToPreviousCtrl is not called, so the pasted box is not linked
        /// into the chain.
        /// </summary>
        private void PasteClick(UltraTabPageControl tabPageCtrl)
        {
            if (clipboardCtrl == null)
                return;
            Control control1 = CopyDesignerCtrl(clipboardCtrl);
            // The pasted control is placed 3 px right of and below the mouse position on the page.
            System.Drawing.Point point = ((Control)tabPageCtrl).PointToClient(new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));
            DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(new System.Drawing.Point(point.X, point.Y), point);
            control1.Location = new System.Drawing.Point(dragWindowSize.TopLeft.X + 3, dragWindowSize.TopLeft.Y + 3);
            // Each paste appends "1" to the name, e.g. "t1TextBox2" becomes "t1TextBox21". The
            // name still has no "_", as saving needs.
            control1.Name = control1.Name + "1";
            // The stored copy takes the new name too, so names grow with each paste: "t1TextBox2",
            // then "t1TextBox21", then "t1TextBox211".
            clipboardCtrl.Name = control1.Name;
            ((Control.ControlCollection)tabPageCtrl.Controls).Add(control1);
            // Adding the control has already raised ControlAdded and so SetDirty. Focusing it runs
            // _Enter, which loads its toolbar.
            new EsResizeCtrl(control1, true, true);
            control1.BringToFront();
            control1.Focus();
            ((Control)this).Refresh();
        }

        /// <summary>
        /// This deletes whichever box _Enter recorded last. With neither field set, nothing
        /// happens.
        /// </summary>
        private void DeleteClicked()
        {
            if (focusedRTBox != null)
            {
                DeleteDesignerCtrl(focusedRTBox);
            }
            else
            {
                if (focusedPictureBox == null)
                    return;
                DeleteDesignerCtrl(focusedPictureBox);
            }
        }

        /// <summary>
        /// This removes a box from the selected template page. The chain is repaired first and the
        /// box's child is remembered. Then its EsResizeCtrl is disposed and the Tag cleared, and
        /// finally the control is removed, which raises ControlRemoved and marks the page dirty,
        /// and disposed.
        /// </summary>
        private void DeleteDesignerCtrl(Control designerCtrl)
        {
            UltraTab selectedTab = templateTabCtrl.SelectedTab;
            if (selectedTab == null)
                return;
            UltraTabPageControl tabPage = selectedTab.TabPage;
            if (tabPage == null)
                return;
            // This must run before the Tag is cleared, because UpdateChildCtrl reads the deleted
            // box's handle. It works like removing a node from a linked list: with A linked to B
            // and B linked to C, deleting B links A to C.
            UpdateChildCtrl(tabPage, designerCtrl);
            Control control = (Control)null;
            EsResizeCtrl resizeCtrl = (EsResizeCtrl)designerCtrl.Tag;
            if (resizeCtrl != null)
            {
                // The child must be read before Dispose so that focus can move to it afterwards.
                control = resizeCtrl.ChildControl;
                ((IDisposable)resizeCtrl).Dispose();
                resizeCtrl = (EsResizeCtrl)null;
                designerCtrl.Tag = (object)null;
            }
            ((Control.ControlCollection)tabPage.Controls).Remove(designerCtrl);
            designerCtrl.Dispose();
            designerCtrl = (Control)null;
            // After deletion, focus moves to the deleted box's child, when it had one.
            if (control != null)
                control.Focus();
            ((Control)tabPage).Refresh();
        }

        /// <summary>
        /// This finds the box whose handle points at designerCtrl and gives it designerCtrl's own
        /// child. Only the first match is changed.
        /// </summary>
        private void UpdateChildCtrl(
          UltraTabPageControl tabPageCtrl,
          Control designerCtrl)
        {
            Control.ControlCollection controls = ((Control)tabPageCtrl).Controls;
            if (controls == null || ((Control.ControlCollection)controls).Count <= 0)
                return;
            foreach (Control control in controls)
            {
                if ((control is EsPictureBox || control is DRARINIXRichTextBox) && control.Tag is EsResizeCtrl)
                {
                    EsResizeCtrl tag = (EsResizeCtrl)control.Tag;
                    if (tag != null && tag.ChildControl != null && tag.ChildControl.Equals((object)designerCtrl))
                    {
                        EsResizeCtrl designerTag = (EsResizeCtrl)designerCtrl.Tag;
                        if (tag != null)
                        {
                            Control childControl = designerTag.ChildControl;
                            tag.ChildControl = childControl;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This works on focusedRTBox, which _Enter set, and returns without effect when the
        /// clipboard holds nothing that can be pasted as text.
        /// </summary>
        private void PasteClipboardText()
        {
            // Only the plain Text format is pasted, so the box keeps its own font and colour.
            System.Windows.Forms.DataFormats.Format format = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text);
            if (!((RichTextBox)focusedRTBox).CanPaste(format))
                return;
            ((RichTextBox)focusedRTBox).Paste(format);
        }

        /// <summary>
        /// This replaces the focused picture box's image with the clipboard image and enables Clear
        /// and both rotations. The method itself does not mark the page dirty; the ToolClick path
        /// that calls it does.
        /// </summary>
        private void PasteClipboardImage()
        {
            // This returns silently when the clipboard has no image.
            System.Drawing.Image image = System.Windows.Forms.Clipboard.GetImage();
            if (image == null)
                return;
            focusedPictureBox.Image = image;
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "Clear", true);
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateClockwise", true);
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "RotateCounterclockwise", true);
        }

        /// <summary>
        /// Only a left double-click opens the picture dialog.
        /// </summary>
        private void PictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            ShowInsertPictureBrowseDlg(sender);
        }

        /// <summary>
        /// This uses the item text as its key.
        /// </summary>
        private void addContextMenuItem(string itemText) => addContextMenuItem(itemText, itemText);

        /// <summary>
        /// This adds one context-menu entry whose Tag is key. menuItem_Click reads that Tag for
        /// items whose text contains "Select".
        /// </summary>
        private void addContextMenuItem(string itemText, string key)
        {
            IGMenuItem igMenuItem = new IGMenuItem(itemText, new EventHandler(menuItem_Click));
            igMenuItem.Tag = (object)key;
            // Paste is enabled only after a Cut or Copy has set clipboardCtrl.
            if (key == "Paste")
                igMenuItem.Enabled = clipboardCtrl != null;
            ((Menu)contextMenu).MenuItems.Add((MenuItem)igMenuItem);
        }

        /// <summary>
        /// This runs a context-menu entry against the selected template page. Cut, Copy, Paste and
        /// Delete are matched by their exact Text, and Paste places the copy on the selected page.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            UltraTab selectedTab = templateTabCtrl.SelectedTab;
            if (selectedTab == null)
                return;
            UltraTabPageControl tabPage = selectedTab.TabPage;
            if (tabPage == null)
                return;
            if (sender is IGMenuItem igMenuItem)
            {
                // For "Select" items, the Tag holds the name of the control to bring forward. The
                // other items are dispatched by their Text.
                if (((MenuItem)igMenuItem).Text.Contains("Select"))
                {
                    // The Tag is the control name. A name that is not on the page gives null, and
                    // the item then does nothing.
                    Control control = ((Control.ControlCollection)tabPage.Controls)[((Menu)igMenuItem).Tag.ToString()];
                    if (control == null)
                        return;
                    control.BringToFront();
                    control.Focus();
                }
                else
                {
                    switch (((MenuItem)igMenuItem).Text)
                    {
                        case "Cut":
                            CutClicked();
                            break;
                        case "Copy":
                            CopyClicked();
                            break;
                        case "Paste":
                            PasteClick(tabPage);
                            break;
                        case "Delete":
                            DeleteClicked();
                            break;
                    }
                }
            }
        }

        private void fontToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            ((EsPublicationDocument)this.publishingParent.Parent).ResetFeature();
            // The insert feature is reset first, so using any tool ends a pending drag-to-insert.
            // Every path that leaves through break ends with SetDirty; the guarded returns do not
            // mark the page dirty.
            switch (e.Tool.Key)
            {
                // Insert Text replaces the focused box's text from a file. A cancelled dialog
                // still reaches SetDirty through the break.
                case "Insert Text":
                    if (this.focusedRTBox == null)
                        return;
                    this.ShowInsertTextBrowseDlg((object)this.focusedRTBox);
                    break;
                case "Bold":
                    if (this.focusedRTBox == null)
                        return;
                    // The tool's Checked state is used as the wanted state.
                    if (((StateButtonTool)e.Tool).Checked)
                    {
                        // new Font(font, style) keeps the family and size and changes only the
                        // style flags, so Bold and Italic combine; a Bold box with Italic checked
                        // becomes Bold | Italic.
                        this.focusedRTBox.Font = new Font(this.focusedRTBox.Font, this.focusedRTBox.Font.Style | FontStyle.Bold);
                        break;
                    }
                    this.focusedRTBox.Font = new Font(this.focusedRTBox.Font, this.focusedRTBox.Font.Style & ~FontStyle.Bold);
                    break;
                case "Italic":
                    if (this.focusedRTBox == null)
                        return;
                    if (((StateButtonTool)e.Tool).Checked)
                    {
                        this.focusedRTBox.Font = new Font(this.focusedRTBox.Font, this.focusedRTBox.Font.Style | FontStyle.Italic);
                        break;
                    }
                    // Unchecking Italic leaves a Monotype Corsiva font italic; every other font
                    // loses its italic style.
                    if (this.focusedRTBox.Font.Name.ToLower().Equals("monotype corsiva"))
                    {
                        this.focusedRTBox.Font = new Font(this.focusedRTBox.Font, this.focusedRTBox.Font.Style | FontStyle.Italic);
                        break;
                    }
                    this.focusedRTBox.Font = new Font(this.focusedRTBox.Font, this.focusedRTBox.Font.Style & ~FontStyle.Italic);
                    break;
                case "Align Left":
                    if (this.focusedRTBox == null)
                        return;
                    this.focusedRTBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Left;
                    // CheckorUnCheckAlignTools makes the four alignment buttons act as one choice.
                    this.CheckorUnCheckAlignTools(e.Tool.Key);
                    break;
                case "Align Center":
                    if (this.focusedRTBox == null)
                        return;
                    this.focusedRTBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Center;
                    this.CheckorUnCheckAlignTools(e.Tool.Key);
                    break;
                case "Align Right":
                    if (this.focusedRTBox == null)
                        return;
                    this.focusedRTBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Right;
                    this.CheckorUnCheckAlignTools(e.Tool.Key);
                    break;
                case "Justify":
                    if (this.focusedRTBox == null)
                        return;
                    this.focusedRTBox.SelectionAlignment = DRARINIXRichTextBox.TextAlign.Justify;
                    this.CheckorUnCheckAlignTools(e.Tool.Key);
                    break;
                case "Insert Picture":
                    if (this.focusedPictureBox == null)
                        return;
                    this.ShowInsertPictureBrowseDlg((object)this.focusedPictureBox);
                    break;
                case "Normal":
                    if (this.focusedPictureBox == null)
                        return;
                    // A size-mode change leaves the image untouched, and GetImageBlock stores the
                    // mode as a WPF Stretch.
                    this.focusedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
                    this.CheckorUnCheckImageModeTools(e.Tool.Key);
                    break;
                case "StretchImage":
                    if (this.focusedPictureBox == null)
                        return;
                    this.focusedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.CheckorUnCheckImageModeTools(e.Tool.Key);
                    break;
                case "Fit":
                    if (this.focusedPictureBox == null)
                        return;
                    this.focusedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    this.CheckorUnCheckImageModeTools(e.Tool.Key);
                    break;
                case "RotateClockwise":
                    // RotateFlip changes the image in place and the Image reference stays the
                    // same, so the box must be refreshed to repaint.
                    if (this.focusedPictureBox == null || this.focusedPictureBox.Image == null)
                        return;
                    this.focusedPictureBox.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    this.focusedPictureBox.Refresh();
                    break;
                case "RotateCounterclockwise":
                    if (this.focusedPictureBox == null || this.focusedPictureBox.Image == null)
                        return;
                    this.focusedPictureBox.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    this.focusedPictureBox.Refresh();
                    break;
                case "Paste":
                    // Paste prefers the focused text box. Picture paste runs only when no text box
                    // is recorded.
                    if (this.focusedRTBox != null)
                    {
                        this.PasteClipboardText();
                        break;
                    }
                    if (this.focusedPictureBox == null)
                        break;
                    this.PasteClipboardImage();
                    break;
                case "Clear":
                    if (this.focusedPictureBox == null)
                        return;
                    // With the image gone, Clear and both rotations are disabled until a new image
                    // arrives.
                    this.focusedPictureBox.Image = (System.Drawing.Image)null;
                    // e.Tool is the Clear tool that was clicked, so disabling its SharedProps
                    // disables Clear on the toolbar.
                    e.Tool.SharedProps.Enabled = false;
                    ToolbarUtility.SetToolEnableState(this.fontToolbarsManager, "RotateClockwise", false);
                    ToolbarUtility.SetToolEnableState(this.fontToolbarsManager, "RotateCounterclockwise", false);
                    break;
                case "Delete":
                    // Delete appears on both toolbars and removes whichever box was entered last.
                    this.DeleteClicked();
                    break;
            }
            this.SetDirty();
        }

        private void fontToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
        {
            ((EsPublicationDocument)publishingParent.Parent).ResetFeature();

            // Only the font toolbar has value tools, so nothing happens when no text box is
            // focused.
            if (focusedRTBox == null)
                return;

            string key = e.Tool.Key;

            switch (key)
            {
                case "Font":
                    FontListTool fontTool = e.Tool as FontListTool;
                    // An italic font keeps its whole style when the font changes. Switching to
                    // Monotype Corsiva with Italic unchecked resets the style to Regular, dropping
                    // Bold as well.
                    if (((StateButtonTool)fontToolbarsManager.Tools["Italic"]).Checked)
                        focusedRTBox.Font = new Font(((TextBoxTool)fontTool).Text, focusedRTBox.Font.Size, focusedRTBox.Font.Style);
                    else if (((TextBoxTool)fontTool).Text.ToLower().Equals("monotype corsiva"))
                        focusedRTBox.Font = new Font(((TextBoxTool)fontTool).Text, focusedRTBox.Font.Size, FontStyle.Regular);
                    else
                        focusedRTBox.Font = new Font(((TextBoxTool)fontTool).Text, focusedRTBox.Font.Size, focusedRTBox.Font.Style);
                    break;
                case "Font Size":
                    if (e.Tool is ComboBoxTool sizeTool)
                    {
                        // Text that is not a number, and sizes the Font constructor rejects, are
                        // ignored, so the font stays as it was.
                        try
                        {
                            focusedRTBox.Font = new Font(focusedRTBox.Font.Name, float.Parse(((TextBoxTool)sizeTool).Text), focusedRTBox.Font.Style);
                        }
                        catch
                        {
                        }
                    }
                    break;
                case "Color":
                    if (e.Tool is PopupColorPickerTool)
                    {
                        PopupColorPickerTool colorTool = (PopupColorPickerTool)e.Tool;
                        // The picker colour applies to the whole box, alpha included.
                        focusedRTBox.ForeColor = colorTool.SelectedColor;
                    }
                    break;
            }
            // Focus goes back to the text box so typing continues after a toolbar change.
            focusedRTBox.Focus();
            SetDirty();
        }

        private void _Enter(object sender, EventArgs e)
        {
            // At most one of focusedRTBox and focusedPictureBox is set; entering one kind of box
            // clears the other. Delete is enabled only while a box is entered.
            ButtonTool tool = (ButtonTool)fontToolbarsManager.Tools["Delete"];
            switch (sender)
            {
                case DRARINIXRichTextBox _:
                    focusedPictureBox = (EsPictureBox)null;
                    focusedRTBox = sender as DRARINIXRichTextBox;
                    if (focusedRTBox != null)
                        SetFontProperties(focusedRTBox);
                    ((ToolBase)tool).SharedProps.Enabled = true;
                    break;
                case EsPictureBox _:
                    focusedRTBox = (DRARINIXRichTextBox)null;
                    focusedPictureBox = sender as EsPictureBox;
                    if (focusedPictureBox != null)
                        SetPictureProperties(focusedPictureBox);
                    ((ToolBase)tool).SharedProps.Enabled = true;
                    break;
                default:
                    focusedRTBox = (DRARINIXRichTextBox)null;
                    focusedPictureBox = (EsPictureBox)null;
                    ((ToolBase)tool).SharedProps.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The focused box fields are not cleared here, so tool clicks after focus moves to the
        /// toolbar still act on the last entered box.
        /// </summary>
        private void _Leave(object sender, EventArgs e)
        {
            ((ToolBase)fontToolbarsManager.Tools["Delete"]).SharedProps.Enabled = false;
            InitializeToolbarIfAny();
        }

        /// <summary>
        /// This loads the font toolbar from richTextBox: font name, size index, Bold, Italic, one
        /// alignment button, colour and the Paste state.
        /// </summary>
        private void SetFontProperties(DRARINIXRichTextBox richTextBox)
        {
            if (!fontToolbarsManager.Toolbars.Exists("FontToolbar"))
                return;
            // The handlers are detached while tool states are loaded from the box. Otherwise
            // setting Text, SelectedIndex and Checked would fire them, reset the feature, change
            // fonts and mark the page dirty. They are reattached at the end.
            fontToolbarsManager.ToolClick -= new ToolClickEventHandler(fontToolbarsManager_ToolClick);
            fontToolbarsManager.ToolValueChanged -= new ToolEventHandler(fontToolbarsManager_ToolValueChanged);
            UltraToolbar toolbar = fontToolbarsManager.Toolbars["FontToolbar"];
            if (toolbar == null)
                return;
            // All toolbars are hidden first, so only the font toolbar shows for a text box.
            using (ToolbarsCollection.ToolbarEnumerator enumerator = fontToolbarsManager.Toolbars.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.Visible = false;
            }
            // The font toolbar is made visible only after every toolbar has been hidden, so a text
            // box never shows the picture toolbar beside it.
            toolbar.Visible = true;
            PositionToolbarContainerPanel(fontToolbarSize);
            ((TextBoxTool)((ToolsCollection)toolbar.Tools)["Font"]).Text = ((Control)richTextBox).Font.Name;
            ((ComboBoxTool)((ToolsCollection)toolbar.Tools)["Font Size"]).SelectedIndex = GetFontIndex(((Control)richTextBox).Font.Size.ToString());
            ((StateButtonTool)((ToolsCollection)toolbar.Tools)["Bold"]).Checked = ((Control)richTextBox).Font.Bold;
            ((StateButtonTool)((ToolsCollection)toolbar.Tools)["Italic"]).Checked = ((Control)richTextBox).Font.Italic;
            StateButtonTool alignLeftTool = (StateButtonTool)((ToolsCollection)toolbar.Tools)["Align Left"];
            StateButtonTool alignCenterTool = (StateButtonTool)((ToolsCollection)toolbar.Tools)["Align Center"];
            StateButtonTool alignRightTool = (StateButtonTool)((ToolsCollection)toolbar.Tools)["Align Right"];
            StateButtonTool justifyTool = (StateButtonTool)((ToolsCollection)toolbar.Tools)["Justify"];
            alignLeftTool.Checked = false;
            alignCenterTool.Checked = false;
            alignRightTool.Checked = false;
            justifyTool.Checked = false;
            switch (richTextBox.SelectionAlignment)
            {
                case DRARINIXRichTextBox.TextAlign.Left:
                    alignLeftTool.Checked = true;
                    break;
                case DRARINIXRichTextBox.TextAlign.Center:
                    alignCenterTool.Checked = true;
                    break;
                case DRARINIXRichTextBox.TextAlign.Right:
                    alignRightTool.Checked = true;
                    break;
                case DRARINIXRichTextBox.TextAlign.Justify:
                    justifyTool.Checked = true;
                    break;
            }
            ((PopupColorPickerTool)((ToolsCollection)toolbar.Tools)["Color"]).SelectedColor = ((Control)richTextBox).ForeColor;
            // Paste is enabled only for plain text on the clipboard, the format that
            // PasteClipboardText uses.
            bool enabledState = System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.Text);
            ToolbarUtility.SetToolEnableState(fontToolbarsManager, "Paste", enabledState);
            fontToolbarsManager.ToolClick += new ToolClickEventHandler(fontToolbarsManager_ToolClick);
            fontToolbarsManager.ToolValueChanged += new ToolEventHandler(fontToolbarsManager_ToolValueChanged);
        }

        /// <summary>
        /// The panel gets the toolbar size plus 15 px width and 1 px height, and is centred in the
        /// outer panel. With an outer width of 600 and a toolbar width of 400: 415 wide, x = 600 /
        /// 2 - 415 / 2 = 300 - 207 = 93 using integer division.
        /// </summary>
        private void PositionToolbarContainerPanel(Size toolbarSize)
        {
            int width = toolbarSize.Width + 15;
            int height = toolbarSize.Height + 1;
            toolbarContainerPanel.Width = width;
            toolbarContainerPanel.Height = height;
            int x = m_toolbarPanelContainer.Width/ 2 - toolbarContainerPanel.Width/ 2;
            int y = ((Control)m_toolbarPanelContainer).Location.Y;
            toolbarContainerPanel.Visible = true;
            toolbarContainerPanel.Show();
            ((Control)toolbarContainerPanel).Location = new System.Drawing.Point(x, y);
            toolbarContainerPanel.Width = width;
            toolbarContainerPanel.Height = height;
            // BringToFront keeps the inner panel above any other children of the outer panel.
            toolbarContainerPanel.BringToFront();
        }

        /// <summary>
        /// The indices follow the Font Size value list order in InitializeComponent (8, 9, 10 up to
        /// 72); the two must change together. Sizes not in the list, such as 13 or 10.5, select
        /// index 0, which is 8.
        /// </summary>
        private int GetFontIndex(string sSize)
        {
            int fontIndex = 0;
            switch (sSize)
            {
                case "8":
                    fontIndex = 0;
                    break;
                case "9":
                    fontIndex = 1;
                    break;
                case "10":
                    fontIndex = 2;
                    break;
                case "11":
                    fontIndex = 3;
                    break;
                case "12":
                    fontIndex = 4;
                    break;
                case "14":
                    fontIndex = 5;
                    break;
                case "16":
                    fontIndex = 6;
                    break;
                case "18":
                    fontIndex = 7;
                    break;
                case "20":
                    fontIndex = 8;
                    break;
                case "22":
                    fontIndex = 9;
                    break;
                case "24":
                    fontIndex = 10;
                    break;
                case "26":
                    fontIndex = 11;
                    break;
                case "28":
                    fontIndex = 12;
                    break;
                case "36":
                    fontIndex = 13;
                    break;
                case "48":
                    fontIndex = 14;
                    break;
                case "72":
                    fontIndex = 15;
                    break;
            }
            return fontIndex;
        }

        /// <summary>
        /// This checks the tool whose key equals toolkey and unchecks the others in toolKeys, so a
        /// key list works as a single choice. The key comparison is case-sensitive, and a toolkey
        /// matching none of them unchecks all of them.
        /// </summary>
        private void CheckorUnCheckTools(string[] toolKeys, string toolkey)
        {
            foreach (string toolKey in toolKeys)
            {
                ToolBase tool = fontToolbarsManager.Tools[toolKey];
                if (tool.Key.Equals(toolkey))
                    ToolbarUtility.SetToolCheckState(fontToolbarsManager, tool, true);
                else
                    ToolbarUtility.SetToolCheckState(fontToolbarsManager, tool, false);
            }
        }

        private void CheckorUnCheckAlignTools(string toolkey)
        {
            string[] toolKeys = new string[4]
            {
        "Align Left",
        "Align Center",
        "Align Right",
        "Justify"
            };
            CheckorUnCheckTools(toolKeys, toolkey);
        }

        private void CheckorUnCheckImageModeTools(string toolkey)
        {
            string[] toolKeys = new string[3]
            {
        "Normal",
        "StretchImage",
        "Fit"
            };
            CheckorUnCheckTools(toolKeys, toolkey);
        }

        /// <summary>
        /// This turns a saved TextBlock's font back into a pixel-unit GDI+ Font. The name comes
        /// from the family Source, the size from FontSize, and Bold and Italic from the WPF weight
        /// and style names.
        /// </summary>
        private Font GetFontfromTrueTypeFont(TextBlock textBlock)
        {
            string name = textBlock.FontFamily.Source;
            string source = textBlock.FontFamily.Source;
            float fontSize = (float)textBlock.FontSize;
            // The family Source is tried as a font file path. If it cannot be loaded, the Source
            // is used as the family name instead, and the exception is swallowed.
            System.Drawing.Text.PrivateFontCollection fontCollection = new System.Drawing.Text.PrivateFontCollection();
            try
            {
                fontCollection.AddFontFile(source);
                // When the file loads, the first family in the private collection supplies the
                // name in place of the path.
                name = fontCollection.Families[0].Name;
            }
            catch
            {
            }
            Font trueTypeFont;
            // This compares the WPF weight by name, so only exactly Bold counts. Weights such as
            // SemiBold are restored as Regular.
            if (((object)textBlock.FontWeight).ToString() == "Bold")
                trueTypeFont = new Font(name, fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
            else
                trueTypeFont = new Font(name, fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            // Only the Italic style is restored; Oblique and Normal both leave the font upright.
            if (((object)textBlock.FontStyle).ToString() == "Italic")
                trueTypeFont = new Font(trueTypeFont.FontFamily.Name, fontSize, FontStyle.Italic | trueTypeFont.Style, GraphicsUnit.Pixel);

            return trueTypeFont;
        }

        /// <summary>
        /// The dotted drag rectangle is drawn only while an insert feature is active.
        /// </summary>
        private void templateTabCtrl_Paint(object sender, PaintEventArgs e)
        {
            if (publishingParent == null)
                return;
            string activeFeatureName = ((EsPublicationCtrl)publishingParent).ActiveFeatureName;
            if (!(activeFeatureName == "InsertTextBox") && !(activeFeatureName == "InsertPictureBox"))
                return;
            Graphics graphics = e.Graphics;
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 1f);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // This is the same corner pair that SetUserDefinedControl uses on mouse-up.
            DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(m_endPoint, m_startPoint);
            Rectangle rect = new Rectangle(dragWindowSize.TopLeft.X, dragWindowSize.TopLeft.Y, dragWindowSize.WindowSize.Width, dragWindowSize.WindowSize.Height);
            graphics.DrawRectangle(pen, rect);
        }

        private void templateTabCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            if (PublishingParent == null)
                return;
            // A left press while a feature is active starts a zero-size drag at the cursor. Any
            // other press focuses the page, which makes the focused box leave.
            if (e.Button == MouseButtons.Left && ((EsPublicationCtrl)PublishingParent).ActiveFeatureName != null)
            {
                m_startPoint = e.Location;
                m_endPoint = m_startPoint;
                // Focusing this control takes focus from any box, whose Leave hides the toolbars.
                // Refresh then paints the zero-size starting rectangle.
                this.Focus();
                this.Refresh();
            }
            else
            {
                UltraTabPageControl control = sender as UltraTabPageControl;
                if (control == null)
                    return;
                ((Control)control).Focus();
            }
        }

        private void templateTabCtrl_MouseMove(object sender, MouseEventArgs e)
        {
            if (PublishingParent == null)
                return;
            if (e.Button != MouseButtons.Left || ((EsPublicationCtrl)PublishingParent).ActiveFeatureName == null)
                return;
            // Each move stores the new corner and repaints at once, so the dotted rectangle
            // follows the cursor.
            m_endPoint = e.Location;
            this.Refresh();
        }

        private void templateTabCtrl_MouseUp(object sender, MouseEventArgs e)
        {
            // A click without movement (start equals end) creates nothing.
            if (PublishingParent == null || e.Button != MouseButtons.Left || ((EsPublicationCtrl)PublishingParent).ActiveFeatureName == null || m_startPoint.Equals((object)m_endPoint))
                return;
            SetUserDefinedControl(sender);
            // Both corners are cleared only after a box is made. An aborted drag keeps its last
            // corners until the next press overwrites them.
            m_startPoint = m_endPoint = new System.Drawing.Point(0, 0);
        }

        /// <summary>
        /// A right click only empties the context menu; nothing is added here. A left click on a
        /// picture box focuses it, which runs _Enter and shows the picture toolbar.
        /// </summary>
        private void ctrl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ((Menu)contextMenu).MenuItems.Clear();
            }
            else
            {
                if (e.Button != MouseButtons.Left || !(sender is EsPictureBox))
                    return;
                ((Control)(EsPictureBox)sender).Focus();
            }
        }

        /// <summary>
        /// Picture boxes get Ctrl+V through PreviewKeyDown. For text boxes, PasteClipboardText
        /// works on focusedRTBox, not on the sender.
        /// </summary>
        private void ctrl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (!e.Control || e.KeyCode != Keys.V)
                return;
            switch (sender)
            {
                case DRARINIXRichTextBox _:
                    PasteClipboardText();
                    break;
                case EsPictureBox _:
                    PasteClipboardImage();
                    break;
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+V is handled, and other keys reach the RichTextBox unchanged.
            if (!e.Control || e.KeyCode != Keys.V)
                return;
            PasteClipboardText();
            // Marking the key handled stops the RichTextBox's built-in Ctrl+V, so the paste is
            // never applied twice and stays plain text.
            e.Handled = true;
        }

        /// <summary>
        /// DragEnter allows only file drops, so files is set here. Each file is first tried as an
        /// image; if that throws, it is taken as text when its extension is .txt. Other files are
        /// skipped.
        /// </summary>
        private void templateTabCtrl_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            UltraTabPageControl tabPageCtrl = sender as UltraTabPageControl;
            if (tabPageCtrl == null)
                return;
            int offsetX = 0;
            int offsetY = 0;
            // offsetX and offsetY are shared by image files and text files, so each successful
            // file lands 50 px further down and to the right. The third file is placed at +100,
            // +100 from the drop point.
            foreach (string filename in files)
            {
                try
                {
                    if (System.Drawing.Image.FromFile(filename) != null)
                    {
                        // DragEventArgs X and Y are screen coordinates, so they are converted to
                        // tab page coordinates before the box is placed.
                        System.Drawing.Point point = ((Control)tabPageCtrl).PointToClient(new System.Drawing.Point(e.X + offsetX, e.Y + offsetY));
                        // Each new box spans a 250x400 drag area, which becomes 242x392 after the
                        // 4 px inset. Each further file is placed 50 px right of and below the
                        // previous one.
                        DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(new System.Drawing.Point(point.X + 250, point.Y + 400), point);
                        offsetX += 50;
                        offsetY += 50;
                        // Dropped images keep the Zoom size mode that GetPictureBoxCtrl sets.
                        CreatePictureBox(tabPageCtrl, dragWindowSize, filename);
                    }
                }
                catch
                {
                    // Empty text files and files that fail to read are skipped without creating a
                    // box.
                    try
                    {
                        // The extension is lower-cased, so ".TXT" is accepted too.
                        if (System.IO.Path.GetExtension(filename).ToLower().Equals(".txt"))
                        {
                            StreamReader textReader = File.OpenText(filename);
                            if (textReader != null)
                            {
                                string end = textReader.ReadToEnd();
                                if (!string.IsNullOrEmpty(end))
                                {
                                    System.Drawing.Point point = ((Control)tabPageCtrl).PointToClient(new System.Drawing.Point(e.X + offsetX, e.Y + offsetY));
                                    DragWindowInfo dragWindowSize = DocumentUtilities.GetDragWindowSize(new System.Drawing.Point(point.X + 250, point.Y + 400), point);
                                    offsetX += 50;
                                    offsetY += 50;
                                    // The file text is passed as the initial Text of the new box.
                                    CreateTextBox(tabPageCtrl, dragWindowSize, end);
                                }
                            }
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            ((Control)this).Refresh();
        }

        /// <summary>
        /// A drop is accepted only when the data carries file names; anything else gets the no-drop
        /// effect.
        /// </summary>
        private void templateTabCtrl_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                // The second check asks for FileDrop without format conversion. Data that only
                // converts to FileDrop leaves Effect unchanged.
                if (!e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop, false))
                    return;
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// ModifyControl is raised only when someone has subscribed.
        /// </summary>
        private void SetDirty()
        {
            if (ModifyControl == null)
                return;
            ModifyControl();
        }

        /// <summary>
        /// Every change to the text of a wired text box, typing included, marks the page dirty.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e) => SetDirty();

        /// <summary>
        /// Any size change of a wired box marks the page dirty, whatever caused it.
        /// </summary>
        private void control_SizeChanged(object sender, EventArgs e) => SetDirty();

        private void control_LocationChanged(object sender, EventArgs e) => SetDirty();

        /// <summary>
        /// Adding or removing any page control, including during a load, marks the page dirty.
        /// </summary>
        private void tabPageCtrl_CtrlAddedorRemoved(object sender, System.Windows.Forms.ControlEventArgs e) => SetDirty();

        /// <summary>
        /// This disposes components, which holds fontToolbarsManager, and then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The page is 612x792. Hidden tab pages sit at -10000 and tab navigation is hidden, so
        /// templates change only through SelectedTemplate or SetFixedPageContent. Tools are found
        /// by their string keys elsewhere, so keys here must match those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EsPresentationCtrl));
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FontToolbar");
            ButtonTool buttonTool1 = new ButtonTool("Insert Text");
            ButtonTool buttonTool2 = new ButtonTool("Paste");
            FontListTool fontListTool = new FontListTool("Font");
            ComboBoxTool comboBoxTool = new ComboBoxTool("Font Size");
            StateButtonTool stateButtonTool1 = new StateButtonTool("Bold", "");
            StateButtonTool stateButtonTool2 = new StateButtonTool("Italic", "");
            StateButtonTool stateButtonTool3 = new StateButtonTool("Align Left", "");
            StateButtonTool stateButtonTool4 = new StateButtonTool("Align Center", "");
            StateButtonTool stateButtonTool5 = new StateButtonTool("Align Right", "");
            StateButtonTool stateButtonTool6 = new StateButtonTool("Justify", "");
            PopupColorPickerTool popupColorPickerTool = new PopupColorPickerTool("Color");
            ButtonTool buttonTool3 = new ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PictureToolbar");
            ButtonTool buttonTool4 = new ButtonTool("Insert Picture");
            ButtonTool buttonTool5 = new ButtonTool("Paste");
            StateButtonTool stateButtonTool7 = new StateButtonTool("Normal", "");
            StateButtonTool stateButtonTool8 = new StateButtonTool("StretchImage", "");
            StateButtonTool stateButtonTool9 = new StateButtonTool("Fit", "");
            ButtonTool buttonTool6 = new ButtonTool("RotateClockwise");
            ButtonTool buttonTool7 = new ButtonTool("RotateCounterclockwise");
            ButtonTool buttonTool8 = new ButtonTool("Clear");
            ButtonTool buttonTool9 = new ButtonTool("Delete");
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            FontListTool fontListTool1 = new FontListTool("Font");
            ComboBoxTool comboBoxTool1 = new ComboBoxTool("Font Size");
            ValueList valueList = new ValueList(0);
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            ValueListItem valueListItem7 = new ValueListItem();
            ValueListItem valueListItem8 = new ValueListItem();
            ValueListItem valueListItem9 = new ValueListItem();
            ValueListItem valueListItem10 = new ValueListItem();
            ValueListItem valueListItem11 = new ValueListItem();
            ValueListItem valueListItem12 = new ValueListItem();
            ValueListItem valueListItem13 = new ValueListItem();
            ValueListItem valueListItem14 = new ValueListItem();
            ValueListItem valueListItem15 = new ValueListItem();
            ValueListItem valueListItem16 = new ValueListItem();
            StateButtonTool stateButtonTool10 = new StateButtonTool("Bold", "");
            Appearance appearance5 = new Appearance();
            StateButtonTool stateButtonTool11 = new StateButtonTool("Italic", "");
            Appearance appearance6 = new Appearance();
            PopupColorPickerTool popupColorPickerTool1 = new PopupColorPickerTool("Color");
            Appearance appearance7 = new Appearance();
            StateButtonTool stateButtonTool12 = new StateButtonTool("Align Left", "");
            Appearance appearance8 = new Appearance();
            StateButtonTool stateButtonTool13 = new StateButtonTool("Align Center", "");
            Appearance appearance9 = new Appearance();
            StateButtonTool stateButtonTool14 = new StateButtonTool("Align Right", "");
            Appearance appearance10 = new Appearance();
            StateButtonTool stateButtonTool15 = new StateButtonTool("Justify", "");
            Appearance appearance11 = new Appearance();
            ButtonTool buttonTool10 = new ButtonTool("Insert Picture");
            Appearance appearance12 = new Appearance();
            ButtonTool buttonTool11 = new ButtonTool("Delete");
            Appearance appearance13 = new Appearance();
            ButtonTool buttonTool12 = new ButtonTool("Insert Text");
            Appearance appearance14 = new Appearance();
            StateButtonTool stateButtonTool16 = new StateButtonTool("Normal", "");
            Appearance appearance15 = new Appearance();
            StateButtonTool stateButtonTool17 = new StateButtonTool("StretchImage", "");
            Appearance appearance16 = new Appearance();
            StateButtonTool stateButtonTool18 = new StateButtonTool("Fit", "");
            Appearance appearance17 = new Appearance();
            ButtonTool buttonTool13 = new ButtonTool("Clear");
            Appearance appearance18 = new Appearance();
            ButtonTool buttonTool14 = new ButtonTool("RotateClockwise");
            Appearance appearance19 = new Appearance();
            ButtonTool buttonTool15 = new ButtonTool("Paste");
            Appearance appearance20 = new Appearance();
            ButtonTool buttonTool16 = new ButtonTool("RotateCounterclockwise");
            Appearance appearance21 = new Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            UltraTab ultraTab5 = new UltraTab();
            Appearance appearance22 = new Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.t1PictureBox = new EsPictureBox();
            this.toolbarContainerPanel = new System.Windows.Forms.Panel();
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.fontToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.t1HeadingTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.t1DescriptionTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.t2PictureBox = new EsPictureBox();
            this.t2HeadingTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.t2DescriptionTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.t3HeadingTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.t3DescriptionTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.t4DescriptionTextBox = new DRARINIX.LorlaLio.DRARINIXRichTextBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.modelPaperPanel = new System.Windows.Forms.Panel();
            this.designPanel = new System.Windows.Forms.Panel();
            this.templateTabCtrl = new DRARINIX.LorlaLio.DRARINIXTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.shadowLabel = new DRARINIX.LorlaLio.DRARINIXLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t1PictureBox)).BeginInit();
            this.toolbarContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fontToolbarsManager)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t2PictureBox)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.modelPaperPanel.SuspendLayout();
            this.designPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateTabCtrl)).BeginInit();
            this.templateTabCtrl.SuspendLayout();
            this.SuspendLayout();
            // ultraTabPageControl1
            this.ultraTabPageControl1.AllowDrop = true;
            this.ultraTabPageControl1.Controls.Add(this.t1PictureBox);
            this.ultraTabPageControl1.Controls.Add(this.toolbarContainerPanel);
            this.ultraTabPageControl1.Controls.Add(this.t1HeadingTextBox);
            this.ultraTabPageControl1.Controls.Add(this.t1DescriptionTextBox);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(612, 792);
            this.ultraTabPageControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.ultraTabPageControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.ultraTabPageControl1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            this.ultraTabPageControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.ultraTabPageControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.ultraTabPageControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.ultraTabPageControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            this.ultraTabPageControl1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            // t1PictureBox
            this.t1PictureBox.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("t1PictureBox.BackgroundImage")));
            this.t1PictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.t1PictureBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.t1PictureBox.Location = new System.Drawing.Point(75, 120);
            this.t1PictureBox.Name = "t1PictureBox";
            this.t1PictureBox.Size = new System.Drawing.Size(462, 292);
            this.t1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.t1PictureBox.TabIndex = 11;
            this.t1PictureBox.TabStop = false;
            this.t1PictureBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t1PictureBox.Enter += new System.EventHandler(this._Enter);
            this.t1PictureBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ctrl_PreviewKeyDown);
            this.t1PictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDoubleClick);
            this.t1PictureBox.Leave += new System.EventHandler(this._Leave);
            this.t1PictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t1PictureBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            // toolbarContainerPanel
            this.toolbarContainerPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolbarContainerPanel.Controls.Add(this._toolbarContainerPanel_Toolbars_Dock_Area_Left);
            this.toolbarContainerPanel.Controls.Add(this._toolbarContainerPanel_Toolbars_Dock_Area_Right);
            this.toolbarContainerPanel.Controls.Add(this._toolbarContainerPanel_Toolbars_Dock_Area_Top);
            this.toolbarContainerPanel.Controls.Add(this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom);
            this.toolbarContainerPanel.Location = new System.Drawing.Point(4, 13);
            this.toolbarContainerPanel.Name = "toolbarContainerPanel";
            this.toolbarContainerPanel.Size = new System.Drawing.Size(605, 29);
            this.toolbarContainerPanel.TabIndex = 3;
            this.toolbarContainerPanel.Visible = false;
            // _toolbarContainerPanel_Toolbars_Dock_Area_Left
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.WhiteSmoke;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 68);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.Name = "_toolbarContainerPanel_Toolbars_Dock_Area_Left";
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Left.ToolbarsManager = this.fontToolbarsManager;
            // fontToolbarsManager
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)24;
            this.fontToolbarsManager.Appearance = appearance1;
            this.fontToolbarsManager.DesignerFlags = 0;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.fontToolbarsManager.DockAreaAppearance = appearance2;
            this.fontToolbarsManager.DockWithinContainer = this.toolbarContainerPanel;
            this.fontToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.fontToolbarsManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fontToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.fontToolbarsManager.ShowFullMenusDelay = 500;
            this.fontToolbarsManager.ShowQuickCustomizeButton = false;
            this.fontToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // FontToolbar toolbar
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Edge;
            ultraToolbar1.Text = "FontToolbar";
            // tools
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            fontListTool.InstanceProps.IsFirstInGroup = true;
            fontListTool.InstanceProps.Width = 159;
            comboBoxTool.InstanceProps.IsFirstInGroup = true;
            comboBoxTool.InstanceProps.Width = 55;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            stateButtonTool3.InstanceProps.IsFirstInGroup = true;
            popupColorPickerTool.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool1,
                buttonTool2,
                fontListTool,
                comboBoxTool,
                stateButtonTool1,
                stateButtonTool2,
                stateButtonTool3,
                stateButtonTool4,
                stateButtonTool5,
                stateButtonTool6,
                popupColorPickerTool,
                buttonTool3});
            // PictureToolbar toolbar
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Text = "PictureToolbar";
            // tools
            stateButtonTool7.InstanceProps.IsFirstInGroup = true;
            stateButtonTool9.Checked = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            buttonTool8.InstanceProps.IsFirstInGroup = true;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool4,
                buttonTool5,
                stateButtonTool7,
                stateButtonTool8,
                stateButtonTool9,
                buttonTool6,
                buttonTool7,
                buttonTool8,
                buttonTool9});
            this.fontToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                ultraToolbar1,
                ultraToolbar2});
            this.fontToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            this.fontToolbarsManager.ToolbarSettings.Appearance = appearance3;
            this.fontToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            this.fontToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Edge;
            appearance4.BackColor = System.Drawing.Color.Silver;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance4.BackGradientStyle = (Infragistics.Win.GradientStyle)12;
            this.fontToolbarsManager.ToolbarSettings.HotTrackAppearance = appearance4;
            this.fontToolbarsManager.ToolbarSettings.ToolSpacing = 3;
            this.fontToolbarsManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            // Font drop-down list
            fontListTool1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            fontListTool1.SharedProps.Caption = "Font";
            // valuelist
            comboBoxTool1.SharedProps.Caption = "Font Size";
            comboBoxTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "8";
            valueListItem2.DataValue = "ValueListItem7";
            valueListItem2.DisplayText = "9";
            valueListItem3.DataValue = "ValueListItem1";
            valueListItem3.DisplayText = "10";
            valueListItem4.DataValue = "ValueListItem8";
            valueListItem4.DisplayText = "11";
            valueListItem5.DataValue = "ValueListItem2";
            valueListItem5.DisplayText = "12";
            valueListItem6.DataValue = "ValueListItem3";
            valueListItem6.DisplayText = "14";
            valueListItem7.DataValue = "ValueListItem11";
            valueListItem7.DisplayText = "16";
            valueListItem8.DataValue = "ValueListItem4";
            valueListItem8.DisplayText = "18";
            valueListItem9.DataValue = "ValueListItem9";
            valueListItem9.DisplayText = "20";
            valueListItem10.DataValue = "ValueListItem10";
            valueListItem10.DisplayText = "22";
            valueListItem11.DataValue = "ValueListItem5";
            valueListItem11.DisplayText = "24";
            valueListItem12.DataValue = "ValueListItem6";
            valueListItem12.DisplayText = "26";
            valueListItem13.DataValue = "ValueListItem12";
            valueListItem13.DisplayText = "28";
            valueListItem14.DataValue = "ValueListItem13";
            valueListItem14.DisplayText = "36";
            valueListItem15.DataValue = "ValueListItem14";
            valueListItem15.DisplayText = "48";
            valueListItem16.DataValue = "ValueListItem15";
            valueListItem16.DisplayText = "72";
            valueList.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem1,
                valueListItem2,
                valueListItem3,
                valueListItem4,
                valueListItem5,
                valueListItem6,
                valueListItem7,
                valueListItem8,
                valueListItem9,
                valueListItem10,
                valueListItem11,
                valueListItem12,
                valueListItem13,
                valueListItem14,
                valueListItem15,
                valueListItem16});
            comboBoxTool1.ValueList = valueList;
            // bold appearance
            appearance5.Image = ((object)(componentResourceManager.GetObject("appearance5.Image")));
            stateButtonTool10.SharedProps.AppearancesSmall.Appearance = appearance5;
            stateButtonTool10.SharedProps.Caption = "Bold";
            stateButtonTool10.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            // italic appearance
            appearance6.Image = ((object)(componentResourceManager.GetObject("appearance6.Image")));
            stateButtonTool11.SharedProps.AppearancesSmall.Appearance = appearance6;
            stateButtonTool11.SharedProps.Caption = "Italic";
            stateButtonTool11.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            popupColorPickerTool1.ReplaceableColor = System.Drawing.Color.Blue;
            popupColorPickerTool1.SelectedColor = System.Drawing.Color.Black;
            // color appearance
            appearance7.Image = ((object)(componentResourceManager.GetObject("appearance7.Image")));
            popupColorPickerTool1.SharedProps.AppearancesSmall.Appearance = appearance7;
            popupColorPickerTool1.SharedProps.Caption = "Color";
            // align left appearance
            appearance8.Image = ((object)(componentResourceManager.GetObject("appearance8.Image")));
            stateButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance8;
            stateButtonTool12.SharedProps.Caption = "Align Left";
            stateButtonTool12.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            // align center appearance
            appearance9.Image = ((object)(componentResourceManager.GetObject("appearance9.Image")));
            stateButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance9;
            stateButtonTool13.SharedProps.Caption = "Align Center";
            stateButtonTool13.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltDownArrow;
            // align right appearance
            appearance10.Image = ((object)(componentResourceManager.GetObject("appearance10.Image")));
            stateButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance10;
            stateButtonTool14.SharedProps.Caption = "Align Right";
            stateButtonTool14.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltRightArrow;
            // justify appearance
            appearance11.Image = ((object)(componentResourceManager.GetObject("appearance11.Image")));
            stateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance11;
            stateButtonTool15.SharedProps.Caption = "Justify";
            stateButtonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltUpArrow;
            // insert picture appearance
            appearance12.Image = ((object)(componentResourceManager.GetObject("appearance12.Image")));
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool10.SharedProps.Caption = "Insert Picture from File";
            buttonTool10.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Ins;
            // delete appearance
            appearance13.Image = ((object)(componentResourceManager.GetObject("appearance13.Image")));
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool11.SharedProps.Caption = "Delete";
            buttonTool11.SharedProps.Enabled = false;
            // insert text appearance
            appearance14.Image = ((object)(componentResourceManager.GetObject("appearance14.Image")));
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance14;
            buttonTool12.SharedProps.Caption = "Insert Text from File";
            buttonTool12.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Ins;
            // normal appearance
            appearance15.Image = ((object)(componentResourceManager.GetObject("appearance15.Image")));
            stateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance15;
            stateButtonTool16.SharedProps.Caption = "Actual Size";
            stateButtonTool16.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            // stretchimage appearance
            appearance16.Image = ((object)(componentResourceManager.GetObject("appearance16.Image")));
            stateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance16;
            stateButtonTool17.SharedProps.Caption = "Stretch";
            stateButtonTool17.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            stateButtonTool18.Checked = true;
            // fit appearance
            appearance17.Image = ((object)(componentResourceManager.GetObject("appearance17.Image")));
            stateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance17;
            stateButtonTool18.SharedProps.Caption = "Best Fit";
            stateButtonTool18.SharedProps.Shortcut = System.Windows.Forms.Shortcut.AltLeftArrow;
            // clear appearance
            appearance18.Image = ((object)(componentResourceManager.GetObject("appearance18.Image")));
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance18;
            buttonTool13.SharedProps.Caption = "Clear Image";
            buttonTool13.SharedProps.Enabled = false;
            // rotateclockwise appearance
            appearance19.Image = ((object)(componentResourceManager.GetObject("appearance19.Image")));
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance19;
            buttonTool14.SharedProps.Caption = "Rotate Clockwise";
            // paste appearance
            appearance20.Image = ((object)(componentResourceManager.GetObject("appearance20.Image")));
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance20;
            buttonTool15.SharedProps.Caption = "Paste";
            buttonTool15.SharedProps.Enabled = false;
            // rotatecounterclockwise appearance
            appearance21.Image = ((object)(componentResourceManager.GetObject("appearance21.Image")));
            buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonTool16.SharedProps.Caption = "Rotate Counterclockwise";
            this.fontToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                fontListTool1,
                comboBoxTool1,
                stateButtonTool10,
                stateButtonTool11,
                popupColorPickerTool1,
                stateButtonTool12,
                stateButtonTool13,
                stateButtonTool14,
                stateButtonTool15,
                buttonTool10,
                buttonTool11,
                buttonTool12,
                stateButtonTool16,
                stateButtonTool17,
                stateButtonTool18,
                buttonTool13,
                buttonTool14,
                buttonTool15,
                buttonTool16});
            this.fontToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.fontToolbarsManager_ToolClick);
            this.fontToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.fontToolbarsManager_ToolValueChanged);
            // _toolbarContainerPanel_Toolbars_Dock_Area_Right
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.WhiteSmoke;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(605, 68);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.Name = "_toolbarContainerPanel_Toolbars_Dock_Area_Right";
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Right.ToolbarsManager = this.fontToolbarsManager;
            // _toolbarContainerPanel_Toolbars_Dock_Area_Top
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.WhiteSmoke;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.Name = "_toolbarContainerPanel_Toolbars_Dock_Area_Top";
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(605, 68);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Top.ToolbarsManager = this.fontToolbarsManager;
            // _toolbarContainerPanel_Toolbars_Dock_Area_Bottom
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 29);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.Name = "_toolbarContainerPanel_Toolbars_Dock_Area_Bottom";
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(605, 0);
            this._toolbarContainerPanel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.fontToolbarsManager;
            // t1HeadingTextBox
            this.t1HeadingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t1HeadingTextBox.DetectUrls = false;
            this.t1HeadingTextBox.Font = new System.Drawing.Font("Times New Roman", 22F, System.Drawing.FontStyle.Bold);
            this.t1HeadingTextBox.Location = new System.Drawing.Point(75, 75);
            this.t1HeadingTextBox.Name = "t1HeadingTextBox";
            this.t1HeadingTextBox.NullText = "Click to add title";
            this.t1HeadingTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t1HeadingTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t1HeadingTextBox.Size = new System.Drawing.Size(462, 30);
            this.t1HeadingTextBox.TabIndex = 10;
            this.t1HeadingTextBox.Text = "Click to add title";
            this.t1HeadingTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t1HeadingTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t1HeadingTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t1HeadingTextBox.Enter += new System.EventHandler(this._Enter);
            this.t1HeadingTextBox.Leave += new System.EventHandler(this._Leave);
            this.t1HeadingTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t1HeadingTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // t1DescriptionTextBox
            this.t1DescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t1DescriptionTextBox.DetectUrls = false;
            this.t1DescriptionTextBox.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.t1DescriptionTextBox.Location = new System.Drawing.Point(75, 425);
            this.t1DescriptionTextBox.Name = "t1DescriptionTextBox";
            this.t1DescriptionTextBox.NullText = "Click to add text";
            this.t1DescriptionTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t1DescriptionTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Left;
            this.t1DescriptionTextBox.Size = new System.Drawing.Size(462, 292);
            this.t1DescriptionTextBox.TabIndex = 4;
            this.t1DescriptionTextBox.Text = "Click to add text";
            this.t1DescriptionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t1DescriptionTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t1DescriptionTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t1DescriptionTextBox.Enter += new System.EventHandler(this._Enter);
            this.t1DescriptionTextBox.Leave += new System.EventHandler(this._Leave);
            this.t1DescriptionTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t1DescriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // ultraTabPageControl2
            this.ultraTabPageControl2.AllowDrop = true;
            this.ultraTabPageControl2.Controls.Add(this.t2PictureBox);
            this.ultraTabPageControl2.Controls.Add(this.t2HeadingTextBox);
            this.ultraTabPageControl2.Controls.Add(this.t2DescriptionTextBox);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(612, 792);
            this.ultraTabPageControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.ultraTabPageControl2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.ultraTabPageControl2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            this.ultraTabPageControl2.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.ultraTabPageControl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.ultraTabPageControl2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.ultraTabPageControl2.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            this.ultraTabPageControl2.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            // t2PictureBox
            this.t2PictureBox.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("t2PictureBox.BackgroundImage")));
            this.t2PictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.t2PictureBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.t2PictureBox.Location = new System.Drawing.Point(75, 425);
            this.t2PictureBox.Name = "t2PictureBox";
            this.t2PictureBox.Size = new System.Drawing.Size(462, 292);
            this.t2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.t2PictureBox.TabIndex = 12;
            this.t2PictureBox.TabStop = false;
            this.t2PictureBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t2PictureBox.Enter += new System.EventHandler(this._Enter);
            this.t2PictureBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ctrl_PreviewKeyDown);
            this.t2PictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDoubleClick);
            this.t2PictureBox.Leave += new System.EventHandler(this._Leave);
            this.t2PictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t2PictureBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            // t2HeadingTextBox
            this.t2HeadingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t2HeadingTextBox.DetectUrls = false;
            this.t2HeadingTextBox.Font = new System.Drawing.Font("Times New Roman", 22F, System.Drawing.FontStyle.Bold);
            this.t2HeadingTextBox.Location = new System.Drawing.Point(75, 75);
            this.t2HeadingTextBox.Name = "t2HeadingTextBox";
            this.t2HeadingTextBox.NullText = "Click to add title";
            this.t2HeadingTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t2HeadingTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t2HeadingTextBox.Size = new System.Drawing.Size(462, 30);
            this.t2HeadingTextBox.TabIndex = 11;
            this.t2HeadingTextBox.Text = "Click to add title";
            this.t2HeadingTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t2HeadingTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t2HeadingTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t2HeadingTextBox.Enter += new System.EventHandler(this._Enter);
            this.t2HeadingTextBox.Leave += new System.EventHandler(this._Leave);
            this.t2HeadingTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t2HeadingTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // t2DescriptionTextBox
            this.t2DescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t2DescriptionTextBox.DetectUrls = false;
            this.t2DescriptionTextBox.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.t2DescriptionTextBox.Location = new System.Drawing.Point(75, 120);
            this.t2DescriptionTextBox.Name = "t2DescriptionTextBox";
            this.t2DescriptionTextBox.NullText = "Click to add text";
            this.t2DescriptionTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t2DescriptionTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t2DescriptionTextBox.Size = new System.Drawing.Size(462, 292);
            this.t2DescriptionTextBox.TabIndex = 8;
            this.t2DescriptionTextBox.Text = "Click to add text";
            this.t2DescriptionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t2DescriptionTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t2DescriptionTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t2DescriptionTextBox.Enter += new System.EventHandler(this._Enter);
            this.t2DescriptionTextBox.Leave += new System.EventHandler(this._Leave);
            this.t2DescriptionTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t2DescriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // ultraTabPageControl3
            this.ultraTabPageControl3.AllowDrop = true;
            this.ultraTabPageControl3.Controls.Add(this.t3HeadingTextBox);
            this.ultraTabPageControl3.Controls.Add(this.t3DescriptionTextBox);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(612, 792);
            this.ultraTabPageControl3.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.ultraTabPageControl3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.ultraTabPageControl3.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            this.ultraTabPageControl3.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.ultraTabPageControl3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.ultraTabPageControl3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.ultraTabPageControl3.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            this.ultraTabPageControl3.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            // t3HeadingTextBox
            this.t3HeadingTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t3HeadingTextBox.DetectUrls = false;
            this.t3HeadingTextBox.Font = new System.Drawing.Font("Times New Roman", 22F, System.Drawing.FontStyle.Bold);
            this.t3HeadingTextBox.Location = new System.Drawing.Point(75, 75);
            this.t3HeadingTextBox.Name = "t3HeadingTextBox";
            this.t3HeadingTextBox.NullText = "Click to add title";
            this.t3HeadingTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t3HeadingTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t3HeadingTextBox.Size = new System.Drawing.Size(462, 30);
            this.t3HeadingTextBox.TabIndex = 12;
            this.t3HeadingTextBox.Text = "Click to add title";
            this.t3HeadingTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t3HeadingTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t3HeadingTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t3HeadingTextBox.Enter += new System.EventHandler(this._Enter);
            this.t3HeadingTextBox.Leave += new System.EventHandler(this._Leave);
            this.t3HeadingTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t3HeadingTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // t3DescriptionTextBox
            this.t3DescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t3DescriptionTextBox.DetectUrls = false;
            this.t3DescriptionTextBox.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.t3DescriptionTextBox.Location = new System.Drawing.Point(75, 120);
            this.t3DescriptionTextBox.Name = "t3DescriptionTextBox";
            this.t3DescriptionTextBox.NullText = "Click to add text";
            this.t3DescriptionTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t3DescriptionTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t3DescriptionTextBox.Size = new System.Drawing.Size(462, 597);
            this.t3DescriptionTextBox.TabIndex = 9;
            this.t3DescriptionTextBox.Text = "Click to add text";
            this.t3DescriptionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t3DescriptionTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t3DescriptionTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t3DescriptionTextBox.Enter += new System.EventHandler(this._Enter);
            this.t3DescriptionTextBox.Leave += new System.EventHandler(this._Leave);
            this.t3DescriptionTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t3DescriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // ultraTabPageControl4
            this.ultraTabPageControl4.AllowDrop = true;
            this.ultraTabPageControl4.Controls.Add(this.t4DescriptionTextBox);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(612, 792);
            this.ultraTabPageControl4.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.ultraTabPageControl4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.ultraTabPageControl4.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            this.ultraTabPageControl4.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.ultraTabPageControl4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.ultraTabPageControl4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.ultraTabPageControl4.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            this.ultraTabPageControl4.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            // t4DescriptionTextBox
            this.t4DescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.t4DescriptionTextBox.DetectUrls = false;
            this.t4DescriptionTextBox.Font = new System.Drawing.Font("Times New Roman", 14F);
            this.t4DescriptionTextBox.Location = new System.Drawing.Point(75, 75);
            this.t4DescriptionTextBox.Name = "t4DescriptionTextBox";
            this.t4DescriptionTextBox.NullText = "Click to add text";
            this.t4DescriptionTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.t4DescriptionTextBox.SelectionAlignment = DRARINIX.LorlaLio.DRARINIXRichTextBox.TextAlign.Justify;
            this.t4DescriptionTextBox.Size = new System.Drawing.Size(462, 642);
            this.t4DescriptionTextBox.TabIndex = 10;
            this.t4DescriptionTextBox.Text = "Click to add text";
            this.t4DescriptionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.t4DescriptionTextBox.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            this.t4DescriptionTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ctrl_MouseClick);
            this.t4DescriptionTextBox.Enter += new System.EventHandler(this._Enter);
            this.t4DescriptionTextBox.Leave += new System.EventHandler(this._Leave);
            this.t4DescriptionTextBox.LocationChanged += new System.EventHandler(this.control_LocationChanged);
            this.t4DescriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // ultraTabPageControl5
            this.ultraTabPageControl5.AllowDrop = true;
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(612, 792);
            this.ultraTabPageControl5.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.ultraTabPageControl5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.ultraTabPageControl5.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            this.ultraTabPageControl5.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.ultraTabPageControl5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.ultraTabPageControl5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.ultraTabPageControl5.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            this.ultraTabPageControl5.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabPageCtrl_CtrlAddedorRemoved);
            // modelPaperPanel
            this.modelPaperPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modelPaperPanel.BackColor = System.Drawing.Color.Transparent;
            this.modelPaperPanel.Controls.Add(this.designPanel);
            this.modelPaperPanel.Controls.Add(this.shadowLabel);
            this.modelPaperPanel.Location = new System.Drawing.Point(0, 0);
            this.modelPaperPanel.Name = "modelPaperPanel";
            this.modelPaperPanel.Size = new System.Drawing.Size(619, 799);
            this.modelPaperPanel.TabIndex = 3;
            // designPanel
            this.designPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.designPanel.BackColor = System.Drawing.Color.White;
            this.designPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.designPanel.Controls.Add(this.templateTabCtrl);
            this.designPanel.Location = new System.Drawing.Point(0, 0);
            this.designPanel.Name = "designPanel";
            this.designPanel.Size = new System.Drawing.Size(614, 794);
            this.designPanel.TabIndex = 1;
            // templateTabCtrl
            this.templateTabCtrl.AllowDrop = true;
            this.templateTabCtrl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.templateTabCtrl.Controls.Add(this.ultraTabPageControl1);
            this.templateTabCtrl.Controls.Add(this.ultraTabPageControl2);
            this.templateTabCtrl.Controls.Add(this.ultraTabPageControl3);
            this.templateTabCtrl.Controls.Add(this.ultraTabPageControl4);
            this.templateTabCtrl.Controls.Add(this.ultraTabPageControl5);
            this.templateTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateTabCtrl.Location = new System.Drawing.Point(0, 0);
            this.templateTabCtrl.Name = "templateTabCtrl";
            this.templateTabCtrl.NavigationStyle = Infragistics.Win.UltraWinTabControl.NavigationStyle.Hidden;
            this.templateTabCtrl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.templateTabCtrl.Size = new System.Drawing.Size(612, 792);
            this.templateTabCtrl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Outlook;
            this.templateTabCtrl.TabIndex = 0;
            ultraTab1.Key = "template1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab2.Key = "template2";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab3.Key = "template3";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab4.Key = "template4";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab5.Key = "template5";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            this.templateTabCtrl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                ultraTab1,
                ultraTab2,
                ultraTab3,
                ultraTab4,
                ultraTab5});
            this.templateTabCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseUp);
            this.templateTabCtrl.Paint += new System.Windows.Forms.PaintEventHandler(this.templateTabCtrl_Paint);
            this.templateTabCtrl.DragDrop += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragDrop);
            this.templateTabCtrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseMove);
            this.templateTabCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.templateTabCtrl_MouseDown);
            this.templateTabCtrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.templateTabCtrl_DragEnter);
            // ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(612, 792);
            // shadowLabel
            this.shadowLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.BackColor = System.Drawing.Color.FromArgb(159, 159, 159);
            this.shadowLabel.Appearance = appearance22;
            this.shadowLabel.Location = new System.Drawing.Point(5, 5);
            this.shadowLabel.Name = "shadowLabel";
            this.shadowLabel.Size = new System.Drawing.Size(614, 794);
            this.shadowLabel.TabIndex = 0;
            // EsPresentationCtrl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.modelPaperPanel);
            this.Name = "EsPresentationCtrl";
            this.Size = new System.Drawing.Size(619, 799);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t1PictureBox)).EndInit();
            this.toolbarContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fontToolbarsManager)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t2PictureBox)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.modelPaperPanel.ResumeLayout(false);
            this.designPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateTabCtrl)).EndInit();
            this.templateTabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The handler takes no arguments, so subscribers to ModifyControl learn only that
        /// something on the page changed, not which control.
        /// </summary>
        public delegate void ModifiedEventHandler();
    }
}
