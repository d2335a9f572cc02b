/*
 * Builds a modal dialog in code that shows template pictures in a list view and reports the picked
 * one through SelectedTemplate. Each list item carries its template value in Tag. OK, Enter or a
 * double-click close the dialog with OK, while Cancel or Escape close it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.Documents
{
    /// <summary>
    /// Asks for the template of a new publication page: the five templates as pictures, the first one chosen.
    /// </summary>
    public class EsTemplateDlg : Form
    {
        private ListView m_TemplateList;
        private Button m_OkButton;
        private Button m_CancelButton;

        public EsTemplateDlg()
        {
            Text = "Add Page";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(560, 250);

            ImageList images = new ImageList();
            images.ImageSize = new Size(96, 128);
            images.ColorDepth = ColorDepth.Depth32Bit;
            m_TemplateList = new ListView();
            m_TemplateList.LargeImageList = images;
            m_TemplateList.MultiSelect = false;
            // Keeps the chosen template highlighted while the focus is on the buttons.
            m_TemplateList.HideSelection = false;
            m_TemplateList.Bounds = new Rectangle(10, 10, 540, 195);
            m_TemplateList.DoubleClick += new EventHandler(TemplateList_DoubleClick);
            Image[] pictures = { Properties.Resources.Template1, Properties.Resources.Template2, Properties.Resources.Template3, Properties.Resources.Template4, Properties.Resources.Template5 };
            // Images are added in the same order as the items, so item i uses image index i, and
            // its Tag is the template value i.
            for (int i = 0; i < pictures.Length; i++)
            {
                images.Images.Add(pictures[i]);
                ListViewItem item = new ListViewItem("Template " + (i + 1), i);
                item.Tag = (TEMPLATES)i;
                m_TemplateList.Items.Add(item);
            }
            // Selecting the first item means pressing OK without a click returns the first
            // template.
            m_TemplateList.Items[0].Selected = true;

            m_OkButton = new Button();
            m_OkButton.Text = "OK";
            m_OkButton.DialogResult = DialogResult.OK;
            m_OkButton.Bounds = new Rectangle(394, 215, 75, 25);
            m_CancelButton = new Button();
            m_CancelButton.Text = "Cancel";
            m_CancelButton.DialogResult = DialogResult.Cancel;
            m_CancelButton.Bounds = new Rectangle(475, 215, 75, 25);
            AcceptButton = m_OkButton;
            CancelButton = m_CancelButton;
            Controls.AddRange(new Control[] { m_TemplateList, m_OkButton, m_CancelButton });
        }

        /// <summary>The chosen template (the first when none is selected).</summary>
        public TEMPLATES SelectedTemplate
        {
            get
            {
                // The Tag set in the constructor already holds the value, so no index arithmetic
                // is needed here.
                foreach (ListViewItem item in m_TemplateList.Items)
                {
                    if (item.Selected)
                        return (TEMPLATES)item.Tag;
                }
                return TEMPLATES.TEMPLATE_1;
            }
        }

        private void TemplateList_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, as the OK button
            // does.
            DialogResult = DialogResult.OK;
        }
    }
}
