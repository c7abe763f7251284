// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel), written for this
// project: there is no real Excel behind it. Workbooks are kept in memory with ClosedXML.
// Only the members that the project's code calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>One "Excel instance": a list of open workbooks and a few settings.</summary>
    public class Application
    {
        internal readonly List<Workbook> OpenBooks = new List<Workbook>();
        internal Workbook Active;
        private readonly Workbooks workbooks;
        private string decimalSeparator;
        private bool visible;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get { return workbooks; } }

        public Workbook ActiveWorkbook { get { return Active; } }

        /// <summary>The active sheet of the active workbook, or null when no workbook is open.</summary>
        public object ActiveSheet { get { return Active == null ? null : Active.ActiveSheet; } }

        /// <summary>The sheets of the active workbook, or null when no workbook is open.</summary>
        public Sheets Sheets { get { return Active == null ? null : Active.Sheets; } }

        public bool DisplayAlerts { get; set; } = true;

        public bool Interactive { get; set; } = true;

        public bool ScreenUpdating { get; set; } = true;

        /// <summary>
        /// Setting true stands in for showing the workbooks to the user: every open workbook that
        /// has no file yet, or whose cells were changed, is written as "&lt;first sheet
        /// name&gt;.xlsx" into the current working folder, and that path is printed on standard
        /// error. The file a workbook was opened from stays untouched.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value)
                {
                    return;
                }
                foreach (Workbook book in OpenBooks)
                {
                    if (book.FilePath != null && !book.Changed)
                    {
                        continue;
                    }
                    string name = book.Book.Worksheet(1).Name;
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        name = name.Replace(c, '_');
                    }
                    string path = Path.Combine(Directory.GetCurrentDirectory(), name + ".xlsx");
                    book.Book.SaveAs(path);
                    Console.Error.WriteLine(path);
                }
            }
        }

        /// <summary>
        /// Decimal separator used to read numbers written as text into cells and to display
        /// numbers in Range.Text. Until set it is the one of the current culture.
        /// </summary>
        public string DecimalSeparator
        {
            get { return decimalSeparator ?? CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
            set { decimalSeparator = value; }
        }

        public string Version { get { return "16.0"; } }

        /// <summary>Closes every workbook without saving.</summary>
        public void Quit()
        {
            foreach (Workbook book in OpenBooks.ToArray())
            {
                book.Close(false);
            }
        }

        /// <summary>The current culture with this instance's decimal separator.</summary>
        internal CultureInfo NumberCulture()
        {
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            if (decimalSeparator != null)
            {
                culture.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            }
            return culture;
        }

        internal static bool IsMissing(object value)
        {
            return value == null || value is System.Reflection.Missing;
        }
    }

    /// <summary>The class that the project constructs with "new ApplicationClass()".</summary>
    public class ApplicationClass : Application
    {
    }
}
