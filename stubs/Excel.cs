// Stand-in for Microsoft Excel's interop (Microsoft.Office.Interop.Excel): Excel is a host program that
// can't run here. Only the members Form1.IsInExcelDoc calls, in the interop's shapes. It reads the real
// .xls or .xlsx file through ExcelDataReader; a file it can't read throws from Open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
                             object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
                             object Editable, object Notify, object Converter, object AddToMru, object Local,
                             object CorruptLoad)
        {
            Workbook workbook = new Workbook();
            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int column = 0; column < row.Length; column++)
                            row[column] = reader.GetValue(column);
                        rows.Add(row);
                    }
                    workbook.Worksheets.Add(new Worksheet(rows));
                } while (reader.NextResult());
            }
            return workbook;
        }
    }

    public class Workbook
    {
        public List<Worksheet> Worksheets = new List<Worksheet>();

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Worksheets.Clear();
        }
    }

    public class Worksheet
    {
        private readonly List<object[]> rows;

        internal Worksheet(List<object[]> rows)
        {
            this.rows = rows;
        }

        public Range UsedRange { get { return new Range(rows); } }
    }

    /// <summary>
    /// A block of whole rows. Count is its number of rows, the one count the callers read (through
    /// Rows); Value2 is its cells as the 1-based two-dimensional array Excel returns.
    /// </summary>
    public class Range
    {
        private readonly List<object[]> rows;

        internal Range(List<object[]> rows)
        {
            this.rows = rows;
        }

        public Range Rows { get { return this; } }

        public int Count { get { return rows.Count; } }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(rows.GetRange((int)RowIndex - 1, 1)); }
        }

        public object Value2
        {
            get
            {
                int columns = 0;
                foreach (object[] row in rows)
                    columns = Math.Max(columns, row.Length);
                Array cells = Array.CreateInstance(typeof(object), new[] { rows.Count, columns }, new[] { 1, 1 });
                for (int row = 0; row < rows.Count; row++)
                    for (int column = 0; column < rows[row].Length; column++)
                        cells.SetValue(rows[row][column], row + 1, column + 1);
                return cells;
            }
        }
    }
}
