// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>One sheet of a workbook.</summary>
    public class Worksheet
    {
        internal readonly Workbook Owner;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook owner, IXLWorksheet sheet)
        {
            Owner = owner;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        /// <summary>Removes the sheet; like Excel, the last sheet of a workbook cannot go.</summary>
        public void Delete()
        {
            if (Sheet.Workbook.Worksheets.Count <= 1)
            {
                throw new InvalidOperationException("A workbook must keep at least one sheet.");
            }
            Sheet.Delete();
        }

        /// <summary>All cells of the sheet; index it with [row, column], both 1-based.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, Range.Kind.Cells); }
        }

        /// <summary>The block from the first to the last cell with content; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = Sheet.RangeUsed();
                if (used == null)
                {
                    return new Range(this, 1, 1, 1, 1, Range.Kind.Cells);
                }
                return FromXL(used);
            }
        }

        /// <summary>
        /// The range given by an address such as "E2" or "A1:Z1000", or the block spanning Cell1
        /// and Cell2 when Cell2 (an address or a Range) is given.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = Resolve(Cell1);
            if (Application.IsMissing(Cell2))
            {
                return first;
            }
            Range second = Resolve(Cell2);
            return new Range(this,
                Math.Min(first.Row1, second.Row1), Math.Min(first.Col1, second.Col1),
                Math.Max(first.Row2, second.Row2), Math.Max(first.Col2, second.Col2),
                Range.Kind.Cells);
        }

        private Range Resolve(object cell)
        {
            if (cell is Range range)
            {
                return range;
            }
            return FromXL(Sheet.Range(Convert.ToString(cell)));
        }

        private Range FromXL(IXLRange range)
        {
            return new Range(this,
                range.RangeAddress.FirstAddress.RowNumber, range.RangeAddress.FirstAddress.ColumnNumber,
                range.RangeAddress.LastAddress.RowNumber, range.RangeAddress.LastAddress.ColumnNumber,
                Range.Kind.Cells);
        }
    }
}
