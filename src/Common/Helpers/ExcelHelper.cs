using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Drives the spreadsheet program (Excel) to fill a template from the Templates folder.</summary>
    public static class ExcelHelper
    {
        public static readonly string TemplatesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");

        public static dynamic OpenWorkbook()
        {
            return Interaction.CreateObject("Excel.Application");
        }

        /// <summary>A workbook from the template (a new one made on it, when asTemplate); none when the template is missing.</summary>
        public static dynamic GetXlc(string templateName, ref dynamic excel, bool asTemplate)
        {
            var path = Path.Combine(TemplatesPath, templateName);
            if (!File.Exists(path)) return null;
            if (excel == null) excel = OpenWorkbook();
            return asTemplate ? excel.Workbooks.Add(path) : excel.Workbooks.Open(path);
        }

        public static dynamic GetSheet(dynamic workbook, int index)
        {
            return workbook.Worksheets[index];
        }

        public static void SetCell(dynamic sheet, int row, int column, object value)
        {
            sheet.Cells[row, column].Value2 = value;
        }

        /// <summary>Fills the range from (row, column) to (lastRow, lastColumn) from the array.</summary>
        public static void SetCellValues(dynamic sheet, int row, int column, int lastRow, int lastColumn, object[,] values)
        {
            GetRange(sheet, row, column, lastRow, lastColumn).Value2 = values;
        }

        public static void MakeTableAtRange(dynamic sheet, int row, int column, int lastRow, int lastColumn, bool autoFit,
                                            bool borders)
        {
            var range = GetRange(sheet, row, column, lastRow, lastColumn);
            if (borders) range.Borders.LineStyle = 1;
            if (autoFit) range.Columns.AutoFit();
        }

        /// <summary>Shows the program with what was filled and lets the references go.</summary>
        public static void ReleaseExcel(dynamic excel, dynamic workbook)
        {
            if (excel != null) excel.Visible = true;
            Release(workbook);
            Release(excel);
        }

        /// <summary>Releases a COM object; other objects need nothing.</summary>
        public static void Release(object value)
        {
            if (value != null && Marshal.IsComObject(value)) Marshal.ReleaseComObject(value);
        }

        private static dynamic GetRange(dynamic sheet, int row, int column, int lastRow, int lastColumn)
        {
            return sheet.Range[sheet.Cells[row, column], sheet.Cells[lastRow, lastColumn]];
        }
    }
}
