// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
using System;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The sheets of one workbook.</summary>
    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count { get { return book.Book.Worksheets.Count; } }

        /// <summary>A Worksheet by 1-based position or by name.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is string name)
                {
                    return new Worksheet(book, book.Book.Worksheet(name));
                }
                return new Worksheet(book, book.Book.Worksheet(Convert.ToInt32(Index)));
            }
        }
    }
}
