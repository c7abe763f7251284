// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The open workbooks of one Application.</summary>
    public class Workbooks
    {
        private readonly Application app;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        /// <summary>
        /// Adds a new workbook with one sheet, "Sheet1", and makes it active. Template is
        /// accepted and ignored.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Register(new Workbook(app, book, null, false));
        }

        /// <summary>
        /// Reads an .xlsx file into memory and makes it the active workbook. It is read-only when
        /// the file is marked read-only or another program holds it open.
        /// </summary>
        public Workbook Open(string Filename)
        {
            string path = Path.GetFullPath(Filename);
            byte[] bytes;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }
            bool readOnly = false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                readOnly = true;
            }
            catch (System.UnauthorizedAccessException)
            {
                readOnly = true;
            }
            XLWorkbook book = new XLWorkbook(new MemoryStream(bytes));
            return Register(new Workbook(app, book, path, readOnly));
        }

        private Workbook Register(Workbook book)
        {
            app.OpenBooks.Add(book);
            app.Active = book;
            return book;
        }
    }
}
