// Stand-in for Excel's interop assembly (Office is not served here and there is no COM). It holds
// only the members the programs call. A visible workbook's active sheet is kept as a tab-separated
// text file BookN.txt in the working folder, rewritten as its cells change; Open reads such a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlWorksheet = -4167 }

    public class Application
    {
        private bool visible;
        public Workbooks Workbooks { get; }
        public dynamic ActiveSheet => Workbooks.Active?.Sheet;

        public Application() { Workbooks = new Workbooks(this); }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Workbooks.Active?.Sheet.Keep(value); }
        }
    }

    public class Workbooks
    {
        private readonly Application application;
        internal Workbook Active;

        internal Workbooks(Application application) { this.application = application; }

        public Workbook Add(object template)
        {
            Active = new Workbook(new Worksheet());
            Active.Sheet.Keep(application.Visible);
            return Active;
        }

        public Workbook Open(string path)
        {
            var sheet = new Worksheet();
            string[] lines = File.ReadAllLines(path);
            for (int r = 0; r < lines.Length; r++)
            {
                string[] cells = lines[r].Split('\t');
                for (int c = 0; c < cells.Length; c++)
                {
                    double number;
                    if (cells[c] == "") continue;
                    sheet.Values[Tuple.Create(r + 1, c + 1)] = double.TryParse(cells[c], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : cells[c];
                }
            }
            return Active = new Workbook(sheet);
        }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet;
        internal Workbook(Worksheet sheet) { Sheet = sheet; }
        /// <summary>
        /// Close does nothing here, while Excel's Workbook.Close closes the workbook.
        /// </summary>
        public void Close() { }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        private string path;

        public Range Cells => new Range(this, 1, 1);

        internal void Keep(bool visible)
        {
            if (!visible || path != null) return;
            int n = 1;
            while (File.Exists("Book" + n + ".txt")) n++;
            path = Path.GetFullPath("Book" + n + ".txt");
            Write();
        }

        internal void Write()
        {
            if (path == null) return;
            int rows = Values.Count == 0 ? 0 : Values.Keys.Max(k => k.Item1);
            int columns = Values.Count == 0 ? 0 : Values.Keys.Max(k => k.Item2);
            var lines = new List<string>();
            for (int r = 1; r <= rows; r++)
                lines.Add(string.Join("\t", Enumerable.Range(1, columns).Select(c => Text(r, c))));
            File.WriteAllLines(path, lines);
        }

        private string Text(int row, int column)
        {
            object value;
            if (!Values.TryGetValue(Tuple.Create(row, column), out value) || value == null) return "";
            return value is double ? ((double)value).ToString(CultureInfo.InvariantCulture) : value.ToString();
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public Range Cells => this;
        /// <summary>
        /// A new Range is made on each indexer access and its Interior colour reaches neither
        /// Values nor the text file, unlike Excel, which fills the cell.
        /// </summary>
        public Interior Interior { get; } = new Interior();

        public dynamic this[object row, object column]
        {
            get { return new Range(sheet, this.row + Convert.ToInt32(row) - 1, this.column + Convert.ToInt32(column) - 1); }
            set { this[row, column].Value2 = value is Range ? ((Range)value).Value2 : (object)value; }
        }

        public object Value2
        {
            get
            {
                object value;
                return sheet.Values.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
            }
            set
            {
                sheet.Values[Tuple.Create(row, column)] = value;
                // Each cell write rewrites the whole text file, whereas Excel keeps changes in
                // memory until the workbook is saved.
                sheet.Write();
            }
        }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
