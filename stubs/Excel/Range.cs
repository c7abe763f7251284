// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A rectangular block of cells, rows Row1..Row2 and columns Col1..Col2 (1-based). The
    /// Columns and Rows of a block are the same block, counted by columns or by rows.
    /// </summary>
    public class Range
    {
        internal enum Kind { Cells, Columns, Rows }

        private readonly Worksheet sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        private readonly Kind kind;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, Kind kind)
        {
            this.sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
            this.kind = kind;
        }

        /// <summary>
        /// Get: the cell at [RowIndex, ColumnIndex], counted from this block's top-left cell, as a
        /// Range. Set: writes that cell's value the way Excel takes a typed entry: a string starting
        /// with "=" is a formula, a string that reads as a number (with Application.DecimalSeparator)
        /// is a number, "TRUE"/"FALSE" are booleans, an empty string or null empties the cell, any
        /// other string is text; other values (numbers, booleans, dates) are stored as they are.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1;
                int col = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, col, row, col, Kind.Cells);
            }
            set
            {
                IXLCell cell = sheet.Sheet.Cell(Row1 + Convert.ToInt32(RowIndex) - 1, Col1 + Convert.ToInt32(ColumnIndex) - 1);
                SetCell(cell, value);
            }
        }

        private void SetCell(IXLCell cell, object value)
        {
            sheet.Owner.Changed = true;
            if (Application.IsMissing(value))
            {
                cell.Value = Blank.Value;
                return;
            }
            string text = value as string;
            if (text == null)
            {
                cell.Value = XLCellValue.FromObject(value, CultureInfo.InvariantCulture);
                return;
            }
            if (text.Length > 1 && text[0] == '=')
            {
                cell.FormulaA1 = text;
                return;
            }
            double number;
            if (text.Length == 0)
            {
                cell.Value = Blank.Value;
            }
            else if (double.TryParse(text, NumberStyles.Float, sheet.Owner.App.NumberCulture(), out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                cell.Value = number;
            }
            else if (string.Equals(text, "TRUE", StringComparison.OrdinalIgnoreCase))
            {
                cell.Value = true;
            }
            else if (string.Equals(text, "FALSE", StringComparison.OrdinalIgnoreCase))
            {
                cell.Value = false;
            }
            else
            {
                cell.Value = text;
            }
        }

        /// <summary>This block counted by columns (for Count and AutoFit).</summary>
        public Range Columns { get { return new Range(sheet, Row1, Col1, Row2, Col2, Kind.Columns); } }

        /// <summary>This block counted by rows (for Count and AutoFit).</summary>
        public Range Rows { get { return new Range(sheet, Row1, Col1, Row2, Col2, Kind.Rows); } }

        /// <summary>Number of columns, rows or cells, for Columns, Rows or a plain block.</summary>
        public int Count
        {
            get
            {
                long rows = Row2 - Row1 + 1;
                long cols = Col2 - Col1 + 1;
                switch (kind)
                {
                    case Kind.Columns: return (int)cols;
                    case Kind.Rows: return (int)rows;
                    default: return checked((int)(rows * cols));
                }
            }
        }

        /// <summary>Accepted and ignored: no column widths or row heights are measured.</summary>
        public object AutoFit()
        {
            return true;
        }

        /// <summary>Empties the values and formulas of the block and keeps its formats.</summary>
        public object ClearContents()
        {
            sheet.Owner.Changed = true;
            sheet.Sheet.Range(Row1, Col1, Row2, Col2).Clear(XLClearOptions.Contents);
            return true;
        }

        /// <summary>The number format of the top-left cell ("General" when it has none).</summary>
        public object NumberFormat
        {
            get
            {
                string format = sheet.Sheet.Cell(Row1, Col1).Style.NumberFormat.Format;
                return string.IsNullOrEmpty(format) ? "General" : format;
            }
            set { sheet.Sheet.Range(Row1, Col1, Row2, Col2).Style.NumberFormat.Format = Convert.ToString(value, CultureInfo.InvariantCulture); }
        }

        /// <summary>Accepted and kept; the text direction of the cells is not changed.</summary>
        public object Orientation { get; set; }

        /// <summary>
        /// The top-left cell as Excel would display it: formulas are evaluated by ClosedXML and
        /// numbers are written with the current culture and Application.DecimalSeparator. An
        /// evaluation that ClosedXML cannot do gives "#NAME?". Column width is ignored (no "###").
        /// </summary>
        public object Text
        {
            get
            {
                IXLCell cell = sheet.Sheet.Cell(Row1, Col1);
                CultureInfo culture = sheet.Owner.App.NumberCulture();
                try
                {
                    XLCellValue value = cell.Value;
                    if (value.IsError)
                    {
                        return ErrorText(value.GetError());
                    }
                    if (value.IsBoolean)
                    {
                        return value.GetBoolean() ? "TRUE" : "FALSE";
                    }
                    return cell.GetFormattedString(culture);
                }
                catch (Exception)
                {
                    return "#NAME?";
                }
            }
        }

        private static string ErrorText(XLError error)
        {
            switch (error)
            {
                case XLError.NullValue: return "#NULL!";
                case XLError.DivisionByZero: return "#DIV/0!";
                case XLError.IncompatibleValue: return "#VALUE!";
                case XLError.CellReference: return "#REF!";
                case XLError.NameNotRecognized: return "#NAME?";
                case XLError.NumberInvalid: return "#NUM!";
                default: return "#N/A";
            }
        }
    }
}
