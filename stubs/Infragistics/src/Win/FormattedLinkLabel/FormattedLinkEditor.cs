// Stand-in for the Infragistics control library, built on WinForms: helpers for formatted text.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Infragistics.Win.FormattedLinkLabel
{
    public static class FormattedLinkEditor
    {
        /// <summary>The image as base-64 PNG text, for the data attribute of an img element.</summary>
        public static string EncodeImage(Image image)
        {
            if (image == null)
                return string.Empty;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
