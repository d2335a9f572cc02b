using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Documents
{
    /// <summary>
    /// The view of the image document: the picture box that shows the image, the list of markups drawn over it,
    /// the markup tool that gets the mouse (MouseEventInterface), zoom, undo history, save and print.
    /// Markup points are kept in the coordinates of the image as fitted to the control (ApparentImageSize) and
    /// drawn scaled by AspectRatioX/Y.
    /// </summary>
    public class ImageControl : UserControl
    {
        public enum RotateType
        {
            None
        }

        public delegate void ModifiedEventHandler();

        /// <summary>Raised whenever the image or its markups change.</summary>
        public event ModifiedEventHandler ModifyDocument;

        public PictureBox m_PictureBox;

        private GraphicsList m_MarkUpList = new GraphicsList();

        // Undo: the commands done so far.
        private List<Command> m_History = new List<Command>();

        private IMouseEvents m_MouseEventInterface;
        private string m_ImageFileName;
        private float m_CurrentZoom = 1f;
        private Size m_ApparentImageSize = new Size(1, 1);
        // The apparent size the markup points were last arranged for (see ReArrangePoints).
        private Size m_ArrangedSize = Size.Empty;
        // While not empty, markups are drawn at this size instead of the picture box's (GetImageWithGraphics).
        private Size m_DrawSize = Size.Empty;

        public ImageControl()
        {
            m_PictureBox = new PictureBox();
            m_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_PictureBox.Location = new Point(0, 0);
            m_PictureBox.Name = "m_PictureBox";
            m_PictureBox.Paint += new PaintEventHandler(m_PictureBox_Paint);
            m_PictureBox.MouseDown += new MouseEventHandler(m_PictureBox_MouseDown);
            m_PictureBox.MouseMove += new MouseEventHandler(m_PictureBox_MouseMove);
            m_PictureBox.MouseUp += new MouseEventHandler(m_PictureBox_MouseUp);
            m_PictureBox.MouseWheel += new MouseEventHandler(m_PictureBox_MouseWheel);
            Controls.Add(m_PictureBox);
        }

        #region Properties

        /// <summary>The markups on the image, newest first.</summary>
        public GraphicsList IMarkUpList
        {
            get { return m_MarkUpList; }
        }

        /// <summary>Arrow style of new lines (MarkUpBase.ARROWTYPE as a number).</summary>
        public int ArrowType { get; set; }

        /// <summary>Pen width of new markups.</summary>
        public float BrushWidth { get; set; } = 2f;

        /// <summary>Pen colour of new markups.</summary>
        public Color PenColor { get; set; } = Color.Red;

        /// <summary>The working folder of an opened .esimg file (deleted when the document closes), or null.</summary>
        public string StartupFilePath { get; private set; }

        /// <summary>
        /// The markup tool that gets the picture box's mouse: a markup, Select or Crop. Setting another ends the
        /// current one.
        /// </summary>
        public IMouseEvents MouseEventInterface
        {
            get { return m_MouseEventInterface; }
            set
            {
                MarkUpBase previous = m_MouseEventInterface as MarkUpBase;
                Image image = m_PictureBox.Image;
                m_MouseEventInterface = value;
                if (previous != null)
                    previous.End();
                // Ending a crop may have replaced the image.
                if (m_PictureBox.Image != image)
                    OnModifyDocument();
                Cursor = value != null ? value.GetCursor() : Cursors.Default;
                m_PictureBox.Invalidate();
            }
        }

        /// <summary>The file shown; setting it loads the image (and the markups of an .esimg file).</summary>
        public string ImageFileName
        {
            get { return m_ImageFileName; }
            set
            {
                m_ImageFileName = value;
                LoadImage(value);
            }
        }

        /// <summary>The zoom: the picture box is the apparent image size times this.</summary>
        public float CurrentZoom
        {
            get { return m_CurrentZoom; }
            set
            {
                if (value <= 0)
                    return;
                m_CurrentZoom = value;
                LayoutPictureBox();
            }
        }

        /// <summary>The designer sets None: the image is shown as it is.</summary>
        public RotateType RotateOption { get; set; }

        /// <summary>The size of the image fitted into the control at zoom 1: the space of the markup points.</summary>
        public Size ApparentImageSize
        {
            get { return m_ApparentImageSize; }
        }

        public double AspectRatioX
        {
            get { return (double)DrawSize.Width / m_ApparentImageSize.Width; }
        }

        public double AspectRatioY
        {
            get { return (double)DrawSize.Height / m_ApparentImageSize.Height; }
        }

        /// <summary>The scale of pen widths and fonts.</summary>
        public float AspectRatio
        {
            get { return (float)Math.Min(AspectRatioX, AspectRatioY); }
        }

        private Size DrawSize
        {
            get { return m_DrawSize.IsEmpty ? m_PictureBox.Size : m_DrawSize; }
        }

        #endregion

        #region Image

        private void LoadImage(string fileName)
        {
            m_MarkUpList.Clear();
            XmlDocument markUps = null;
            Image image = null;
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                string imageFile = fileName;
                if (Path.GetExtension(fileName).ToLower() == ".esimg")
                {
                    if (StartupFilePath == null)
                        StartupFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                    else if (Directory.Exists(StartupFilePath))
                        Directory.Delete(StartupFilePath, true);
                    string docType = null;
                    DocFileManager.DissectProject(fileName, StartupFilePath, ref docType);
                    imageFile = Path.Combine(StartupFilePath, "Image.png");
                    string markUpFile = Path.Combine(StartupFilePath, "MarkUps.xml");
                    if (File.Exists(markUpFile))
                    {
                        markUps = new XmlDocument();
                        markUps.Load(markUpFile);
                    }
                }
                // The file is read into memory, so it is not locked while shown and can be saved over.
                using (FileStream stream = File.OpenRead(imageFile))
                using (Image fileImage = Image.FromStream(stream))
                    image = new Bitmap(fileImage);
            }
            Image old = m_PictureBox.Image;
            m_PictureBox.Image = image;
            if (old != null)
                old.Dispose();
            Fit();
            m_ArrangedSize = m_ApparentImageSize;
            if (markUps != null)
                ReadMarkUps(markUps);
            m_PictureBox.Invalidate();
        }

        /// <summary>Zoom 1, with the image fitted into the control (never enlarged).</summary>
        public void Fit()
        {
            Size client = ClientSize;
            Image image = m_PictureBox.Image;
            if (image == null)
                m_ApparentImageSize = client.Width > 0 && client.Height > 0 ? client : m_PictureBox.Size;
            else
            {
                double scale = 1.0;
                if (client.Width > 0 && client.Height > 0)
                    scale = Math.Min(1.0, Math.Min((double)client.Width / image.Width, (double)client.Height / image.Height));
                m_ApparentImageSize = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            }
            if (m_ApparentImageSize.Width < 1 || m_ApparentImageSize.Height < 1)
                m_ApparentImageSize = new Size(1, 1);
            m_CurrentZoom = 1f;
            LayoutPictureBox();
        }

        /// <summary>Moves the markup points into the current apparent image size (after a refit or a crop).</summary>
        public void ReArrangePoints()
        {
            Size from = m_ArrangedSize;
            Size to = m_ApparentImageSize;
            m_ArrangedSize = to;
            if (from.IsEmpty || from == to)
                return;
            double sx = (double)to.Width / from.Width;
            double sy = (double)to.Height / from.Height;
            for (int i = 0; i < m_MarkUpList.Count; i++)
            {
                MarkUpBase markUp = m_MarkUpList[i];
                markUp.StartPoint = ScalePoint(markUp.StartPoint, sx, sy);
                markUp.EndPoint = ScalePoint(markUp.EndPoint, sx, sy);
                if (!markUp.CalloutPoint.IsEmpty)
                    markUp.CalloutPoint = ScalePoint(markUp.CalloutPoint, sx, sy);
            }
            m_PictureBox.Invalidate();
        }

        private static Point ScalePoint(Point point, double sx, double sy)
        {
            return new Point(Convert.ToInt32(point.X * sx), Convert.ToInt32(point.Y * sy));
        }

        private void LayoutPictureBox()
        {
            Size size = new Size(Math.Max(1, (int)(m_ApparentImageSize.Width * m_CurrentZoom)), Math.Max(1, (int)(m_ApparentImageSize.Height * m_CurrentZoom)));
            // Centred while smaller than the control; scrolled (AutoScroll) when larger.
            int x = Math.Max(0, (ClientSize.Width - size.Width) / 2);
            int y = Math.Max(0, (ClientSize.Height - size.Height) / 2);
            m_PictureBox.Bounds = new Rectangle(new Point(x + AutoScrollPosition.X, y + AutoScrollPosition.Y), size);
            m_PictureBox.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_PictureBox == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            if (m_CurrentZoom == 1f)
            {
                Fit();
                ReArrangePoints();
            }
            else
                LayoutPictureBox();
        }

        /// <summary>The image at its own size with the markups drawn on it.</summary>
        public Bitmap GetImageWithGraphics()
        {
            Image image = m_PictureBox.Image;
            Size size = image != null ? image.Size : m_PictureBox.Size;
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                if (image != null)
                    graphics.DrawImage(image, new Rectangle(Point.Empty, size));
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Selection handles and highlights are not part of the picture.
                List<MarkUpBase> selected = new List<MarkUpBase>(m_MarkUpList.Selection);
                for (int i = 0; i < m_MarkUpList.Count; i++)
                    m_MarkUpList[i].IsSelected = false;
                m_DrawSize = size;
                try
                {
                    DrawMarkUps(graphics);
                }
                finally
                {
                    m_DrawSize = Size.Empty;
                    foreach (MarkUpBase markUp in selected)
                        markUp.IsSelected = true;
                }
            }
            // The paths of the markups are screen paths again after the next paint.
            m_PictureBox.Invalidate();
            return bitmap;
        }

        /// <summary>Saves the image with its markups drawn in.</summary>
        public void SaveImage(string fileName, ImageFormat format)
        {
            using (Bitmap bitmap = GetImageWithGraphics())
                bitmap.Save(fileName, format);
        }

        /// <summary>
        /// Saves as .esimg: a project file (zip) with Schema.xml, the image (Image.png) and the markups, still
        /// editable (MarkUps.xml, points in image pixels).
        /// </summary>
        public void SaveESIMG(string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                XmlDocument schema = DocFileManager.GetSchemaXmlFile();
                schema.DocumentElement.SelectSingleNode("DocType").InnerText = "ESIMG";
                schema.Save(Path.Combine(folder, "Schema.xml"));
                Image image = m_PictureBox.Image;
                using (Bitmap bitmap = image != null ? new Bitmap(image) : new Bitmap(m_PictureBox.Width, m_PictureBox.Height))
                    bitmap.Save(Path.Combine(folder, "Image.png"), ImageFormat.Png);
                WriteMarkUps(image != null ? image.Size : m_PictureBox.Size).Save(Path.Combine(folder, "MarkUps.xml"));
                if (File.Exists(fileName))
                    File.Delete(fileName);
                DocFileManager.SaveAsProjectFile(fileName, folder);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private XmlDocument WriteMarkUps(Size imageSize)
        {
            double sx = (double)imageSize.Width / m_ApparentImageSize.Width;
            double sy = (double)imageSize.Height / m_ApparentImageSize.Height;
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("MarkUps");
            document.AppendChild(root);
            // Oldest first, so that reading adds them back in the same order.
            for (int i = m_MarkUpList.Count - 1; i >= 0; i--)
            {
                MarkUpBase markUp = m_MarkUpList[i];
                XmlElement node = document.CreateElement("MarkUp");
                node.SetAttribute("Name", markUp.Name);
                node.SetAttribute("StartPoint", PointText(ScalePoint(markUp.StartPoint, sx, sy)));
                node.SetAttribute("EndPoint", PointText(ScalePoint(markUp.EndPoint, sx, sy)));
                node.SetAttribute("CalloutPoint", PointText(markUp.CalloutPoint.IsEmpty ? Point.Empty : ScalePoint(markUp.CalloutPoint, sx, sy)));
                node.SetAttribute("Callout", markUp.Callout.ToString());
                node.SetAttribute("ArrowStyle", markUp.ArrowStyle.ToString());
                node.SetAttribute("PenColor", markUp.PenColor.ToArgb().ToString());
                node.SetAttribute("BrushWidth", markUp.BrushWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(markUp.Text))
                {
                    node.SetAttribute("Text", markUp.Text);
                    node.SetAttribute("TextColor", markUp.TextColor.ToArgb().ToString());
                    if (markUp.Font != null)
                        node.SetAttribute("Font", new FontConverter().ConvertToInvariantString(markUp.Font));
                }
                root.AppendChild(node);
            }
            return document;
        }

        private void ReadMarkUps(XmlDocument document)
        {
            Image image = m_PictureBox.Image;
            Size imageSize = image != null ? image.Size : m_PictureBox.Size;
            double sx = (double)m_ApparentImageSize.Width / imageSize.Width;
            double sy = (double)m_ApparentImageSize.Height / imageSize.Height;
            foreach (XmlElement node in document.DocumentElement.SelectNodes("MarkUp"))
            {
                string name = node.GetAttribute("Name");
                MarkUpBase markUp;
                switch (name)
                {
                    case "LINE":
                        markUp = new LineMarkUp(this);
                        break;
                    case "RECTANGLE":
                        markUp = new RectangleMarkUp(this);
                        break;
                    case "ROUNDED_RECTANGLE":
                        markUp = new RoundedRectangleMarkUp(this);
                        break;
                    case "ELLIPSE":
                        markUp = new EllipseMarkUp(this);
                        break;
                    case "CLOUD":
                        markUp = new CloudMarkUp(this);
                        break;
                    default:
                        if (!name.StartsWith("TEXT_"))
                            continue;
                        InsertText insertText = new InsertText(this);
                        insertText.MarkUpType = name.Substring("TEXT_".Length);
                        markUp = insertText;
                        break;
                }
                markUp.ID = Guid.NewGuid().ToString();
                markUp.StartPoint = ScalePoint(ParsePoint(node.GetAttribute("StartPoint")), sx, sy);
                markUp.EndPoint = ScalePoint(ParsePoint(node.GetAttribute("EndPoint")), sx, sy);
                markUp.CalloutPoint = ScalePoint(ParsePoint(node.GetAttribute("CalloutPoint")), sx, sy);
                markUp.Callout = (MarkUpBase.CALLOUT)Enum.Parse(typeof(MarkUpBase.CALLOUT), node.GetAttribute("Callout"));
                markUp.ArrowStyle = (MarkUpBase.ARROWTYPE)Enum.Parse(typeof(MarkUpBase.ARROWTYPE), node.GetAttribute("ArrowStyle"));
                markUp.PenColor = Color.FromArgb(int.Parse(node.GetAttribute("PenColor")));
                markUp.BrushWidth = float.Parse(node.GetAttribute("BrushWidth"), System.Globalization.CultureInfo.InvariantCulture);
                if (node.HasAttribute("Text"))
                {
                    markUp.Text = node.GetAttribute("Text");
                    markUp.TextColor = Color.FromArgb(int.Parse(node.GetAttribute("TextColor")));
                    if (node.HasAttribute("Font"))
                        markUp.Font = (Font)new FontConverter().ConvertFromInvariantString(node.GetAttribute("Font"));
                }
                m_MarkUpList.Add(markUp);
            }
        }

        private static string PointText(Point point)
        {
            return point.X + "," + point.Y;
        }

        private static Point ParsePoint(string text)
        {
            string[] parts = text.Split(',');
            return new Point(int.Parse(parts[0]), int.Parse(parts[1]));
        }

        /// <summary>Prints the image with its markups, fitted into the page margins.</summary>
        public void Print(Form owner)
        {
            using (PrintDocument printDocument = new PrintDocument())
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDocument.DocumentName = Path.GetFileName(m_ImageFileName);
                printDocument.PrintPage += new PrintPageEventHandler(PrintDialog_PrintPage);
                printDialog.Document = printDocument;
                if (printDialog.ShowDialog(owner) == DialogResult.OK)
                    printDocument.Print();
            }
        }

        private void PrintDialog_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap bitmap = GetImageWithGraphics())
            {
                Rectangle bounds = e.MarginBounds;
                double scale = Math.Min((double)bounds.Width / bitmap.Width, (double)bounds.Height / bitmap.Height);
                Size size = new Size((int)(bitmap.Width * scale), (int)(bitmap.Height * scale));
                e.Graphics.DrawImage(bitmap, new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
            }
            e.HasMorePages = false;
        }

        #endregion

        #region Markups

        private void DrawMarkUps(Graphics graphics)
        {
            // Oldest first, so that newer markups lie on top.
            for (int i = m_MarkUpList.Count - 1; i >= 0; i--)
            {
                IMarkUp markUp = m_MarkUpList[i] as IMarkUp;
                if (markUp != null)
                    markUp.Draw(graphics);
            }
        }

        private void m_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            DrawMarkUps(e.Graphics);
            // The markup being drawn (or the selection, or the crop frame).
            IMarkUp tool = m_MouseEventInterface as IMarkUp;
            if (tool != null)
                tool.Draw(e.Graphics);
        }

        private void m_PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_MouseEventInterface != null)
                m_MouseEventInterface.OnButtonDown(e.Location, e.Button);
        }

        private void m_PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_MouseEventInterface != null)
                m_MouseEventInterface.OnMouseMove(e.Location, e.Button);
        }

        private void m_PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            IMouseEvents tool = m_MouseEventInterface;
            if (tool == null)
                return;
            tool.OnButtonUp(e.Location, e.Button);
            // A drawn shape joins the markups; text joins them from its dialog, select and crop never do.
            MarkUpBase markUp = tool as MarkUpBase;
            if (e.Button == MouseButtons.Left && markUp != null && markUp.IsValidMarkUp && tool == m_MouseEventInterface &&
                !(tool is Select) && !(tool is Crop) && !(tool is InsertText))
                AddandReProcessFeature(markUp);
            m_PictureBox.Invalidate();
        }

        private void m_PictureBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (m_MouseEventInterface != null)
                m_MouseEventInterface.OnMouseWheel(e.Delta);
        }

        /// <summary>Adds a finished markup (with an undo step) and starts a new one of the same kind.</summary>
        public void AddandReProcessFeature(MarkUpBase markUp)
        {
            markUp.ID = Guid.NewGuid().ToString();
            markUp.IsSelected = false;
            m_MarkUpList.Add(markUp);
            AddCommandToHistory(new CommandAdd(markUp), m_MarkUpList);
            ReProcessFeature();
        }

        /// <summary>Starts a new markup of the current kind, with the current pen.</summary>
        public void ReProcessFeature()
        {
            if (m_MouseEventInterface == null)
                return;
            m_MouseEventInterface = (IMouseEvents)Activator.CreateInstance(m_MouseEventInterface.GetType(), this);
            m_PictureBox.Invalidate();
        }

        /// <summary>
        /// An option of the markup tool's sub toolbar: arrow ("None", "SingleHead", "DoubleHead"), width ("1".."5"),
        /// "MarkUp PenColor", and for Select "Delete" and "Edit Text". New markups keep the chosen pen.
        /// </summary>
        public void SetSubOption(string subOption, bool checkedState)
        {
            MarkUpBase markUp = m_MouseEventInterface as MarkUpBase;
            if (markUp == null)
                return;
            markUp.SetSubOption(subOption, checkedState);
            if (!(markUp is Select) && !(markUp is Crop))
            {
                ArrowType = (int)markUp.ArrowStyle;
                BrushWidth = markUp.BrushWidth;
                PenColor = markUp.PenColor;
            }
        }

        /// <summary>Asks for a pen colour (starting from the current one); the current one when cancelled.</summary>
        public Color GetPenColor()
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = PenColor;
                if (dialog.ShowDialog(ParentForm) == DialogResult.OK)
                    PenColor = dialog.Color;
            }
            return PenColor;
        }

        /// <summary>
        /// Shows the options of the selected markup in the sub toolbar (enabled, arrow and width checked), or hides
        /// them when nothing is selected.
        /// </summary>
        public void ShowEditProperty(bool show, bool isTextPropEnabled, string arrowStyle, string brushWidth, Color penColor)
        {
            DocumentBase document = ParentForm as DocumentBase;
            if (document == null || document.MainApplication == null)
                return;
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager menu = document.MainApplication.ApplicationMenu;
            foreach (string key in new string[] { "None", "SingleHead", "DoubleHead" })
            {
                ToolbarUtility.SetToolEnableState(menu, key, show && arrowStyle != null);
                ToolbarUtility.SetToolCheckState(menu, key, show && key == arrowStyle);
            }
            for (int width = 1; width <= 5; width++)
            {
                string key = width.ToString();
                ToolbarUtility.SetToolEnableState(menu, key, show);
                ToolbarUtility.SetToolCheckState(menu, key, show && key == brushWidth);
            }
            ToolbarUtility.SetToolEnableState(menu, "MarkUp PenColor", show);
            ToolbarUtility.SetToolEnableState(menu, "Delete", show);
            ToolbarUtility.SetToolEnableState(menu, "Edit Text", show && isTextPropEnabled);
        }

        #endregion

        #region History

        /// <summary>Records a done command.</summary>
        public void AddCommandToHistory(Command command, GraphicsList list)
        {
            m_History.Add(command);
            OnModifyDocument();
        }

        public void ClearHistory()
        {
            m_History.Clear();
        }

        public void Undo()
        {
            if (m_History.Count == 0)
                return;
            Command command = m_History[m_History.Count - 1];
            m_History.RemoveAt(m_History.Count - 1);
            command.Undo(m_MarkUpList);
            OnModifyDocument();
            m_PictureBox.Invalidate();
        }

        #endregion

        private void OnModifyDocument()
        {
            if (ModifyDocument != null)
                ModifyDocument();
        }
    }
}
