// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
using System;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// One workbook held in memory; FilePath is the file it came from, if any, and Changed tells
    /// whether cells were written or cleared since it was opened.
    /// </summary>
    public class Workbook
    {
        internal readonly Application App;
        internal readonly XLWorkbook Book;
        internal string FilePath;
        internal bool Changed;
        private readonly bool readOnly;

        internal Workbook(Application app, XLWorkbook book, string filePath, bool readOnly)
        {
            App = app;
            Book = book;
            FilePath = filePath;
            this.readOnly = readOnly;
        }

        public Sheets Sheets { get { return new Sheets(this); } }

        public bool ReadOnly { get { return readOnly; } }

        /// <summary>The sheet marked active in the file, else the first sheet.</summary>
        internal Worksheet ActiveSheet
        {
            get
            {
                IXLWorksheet sheet = Book.Worksheets.FirstOrDefault(w => w.TabActive) ?? Book.Worksheets.FirstOrDefault();
                return sheet == null ? null : new Worksheet(this, sheet);
            }
        }

        /// <summary>Writes the workbook back to the file it was opened from.</summary>
        public void Save()
        {
            if (FilePath == null)
            {
                throw new InvalidOperationException("This workbook was never saved to a file, so Save has nowhere to write it.");
            }
            Book.SaveAs(FilePath);
        }

        /// <summary>
        /// Closes the workbook. It is written first only when SaveChanges is true, to Filename if
        /// that is given. RouteWorkbook is accepted and ignored.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save)
            {
                if (!Application.IsMissing(Filename))
                {
                    FilePath = System.IO.Path.GetFullPath(Convert.ToString(Filename));
                }
                Save();
            }
            App.OpenBooks.Remove(this);
            if (App.Active == this)
            {
                App.Active = App.OpenBooks.LastOrDefault();
            }
            Book.Dispose();
        }
    }
}
