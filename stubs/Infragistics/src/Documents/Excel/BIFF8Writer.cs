// Stand-in for the Infragistics control library, built on WinForms: writes a workbook as an Excel 97-2003 (.xls, BIFF8) file, through the NPOI package.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Infragistics.Documents.Excel
{
    public static class BIFF8Writer
    {
        public static void WriteWorkbookToFile(Workbook workbook, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                ISheet sheet = book.CreateSheet(worksheet.Name);
                foreach (WorksheetColumn column in worksheet.Columns)
                {
                    if (column.Width > 0)
                        sheet.SetColumnWidth(column.Index, Math.Min(column.Width, 255 * 256));
                    if (column.Hidden)
                        sheet.SetColumnHidden(column.Index, true);
                }
                foreach (WorksheetRow worksheetRow in worksheet.Rows)
                {
                    IRow row = sheet.CreateRow(worksheetRow.Index);
                    foreach (WorksheetCell worksheetCell in worksheetRow.Cells)
                    {
                        ICell cell = row.CreateCell(worksheetCell.ColumnIndex);
                        SetValue(cell, worksheetCell.Value);
                        ICellStyle style = StyleOf(book, styles, worksheetCell.CellFormat, worksheetRow.CellFormat, worksheetCell.Value is DateTime);
                        if (style != null)
                            cell.CellStyle = style;
                    }
                }
                foreach (WorksheetMergedCellsRegion region in worksheet.MergedCellsRegions)
                    sheet.AddMergedRegion(new CellRangeAddress(region.FirstRow, region.LastRow, region.FirstColumn, region.LastColumn));
            }
            using (FileStream stream = File.Create(fileName))
                book.Write(stream);
        }

        private static void SetValue(ICell cell, object value)
        {
            if (value == null || value is DBNull)
                return;
            if (value is string)
                cell.SetCellValue((string)value);
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
                cell.SetCellValue((DateTime)value);
            else if (value is IConvertible && IsNumber(value))
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value.ToString());
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The style of the cell's format laid over its row's; one style per distinct look, as the file format allows few.</summary>
        private static ICellStyle StyleOf(HSSFWorkbook book, Dictionary<string, ICellStyle> styles, WorksheetCellFormat format, WorksheetCellFormat rowFormat, bool isDate)
        {
            string fontName = format.Font.Name ?? rowFormat.Font.Name;
            ExcelDefaultableBoolean bold = format.Font.Bold != ExcelDefaultableBoolean.Default ? format.Font.Bold : rowFormat.Font.Bold;
            HorizontalCellAlignment alignment = format.Alignment != HorizontalCellAlignment.Default ? format.Alignment : rowFormat.Alignment;
            Color fill = Pick(format.FillPatternForegroundColor, rowFormat.FillPatternForegroundColor);
            Color top = Pick(format.TopBorderColor, rowFormat.TopBorderColor), bottom = Pick(format.BottomBorderColor, rowFormat.BottomBorderColor);
            Color left = Pick(format.LeftBorderColor, rowFormat.LeftBorderColor), right = Pick(format.RightBorderColor, rowFormat.RightBorderColor);
            string key = string.Join("|", fontName, bold, alignment, fill.ToArgb(), top.ToArgb(), bottom.ToArgb(), left.ToArgb(), right.ToArgb(), isDate);
            ICellStyle style;
            if (styles.TryGetValue(key, out style))
                return style;
            style = book.CreateCellStyle();
            // In this stub a cell format reaches the file only as font name, bold, centre or left
            // alignment, fill colour and thin borders in palette colours, unlike Infragistics,
            // which also writes its other settings such as right alignment, italic, font size and
            // border styles.
            if (fontName != null || bold == ExcelDefaultableBoolean.True)
            {
                IFont font = book.CreateFont();
                if (fontName != null)
                    font.FontName = fontName;
                if (bold == ExcelDefaultableBoolean.True)
                    font.Boldweight = (short)FontBoldWeight.Bold;
                style.SetFont(font);
            }
            if (alignment == HorizontalCellAlignment.Center)
                style.Alignment = HorizontalAlignment.Center;
            else if (alignment == HorizontalCellAlignment.Left)
                style.Alignment = HorizontalAlignment.Left;
            if (!fill.IsEmpty)
            {
                style.FillForegroundColor = ColorIndex(book, fill);
                style.FillPattern = FillPattern.SolidForeground;
            }
            if (!top.IsEmpty)
            {
                style.BorderTop = BorderStyle.Thin;
                style.TopBorderColor = ColorIndex(book, top);
            }
            if (!bottom.IsEmpty)
            {
                style.BorderBottom = BorderStyle.Thin;
                style.BottomBorderColor = ColorIndex(book, bottom);
            }
            if (!left.IsEmpty)
            {
                style.BorderLeft = BorderStyle.Thin;
                style.LeftBorderColor = ColorIndex(book, left);
            }
            if (!right.IsEmpty)
            {
                style.BorderRight = BorderStyle.Thin;
                style.RightBorderColor = ColorIndex(book, right);
            }
            // In this stub every date cell gets this one fixed date-time format, unlike
            // Infragistics, which writes the format string set on the cell format.
            if (isDate)
                style.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm");
            styles.Add(key, style);
            return style;
        }

        private static Color Pick(Color own, Color inherited) { return own.IsEmpty ? inherited : own; }

        /// <summary>The palette entry nearest the colour, as the file format keeps colours in a palette.</summary>
        private static short ColorIndex(HSSFWorkbook book, Color color)
        {
            HSSFPalette palette = book.GetCustomPalette();
            HSSFColor found = palette.FindColor(color.R, color.G, color.B) ?? palette.FindSimilarColor(color.R, color.G, color.B);
            return found != null ? found.Indexed : HSSFColor.Automatic.Index;
        }
    }
}
