// Stand-in for Word's interop assembly (Office is not served here and there is no COM). It holds
// only the members the programs call. A document is a list of paragraphs, a table standing where
// its paragraph stands; SaveAs writes them, in any format asked, in reading order: each non-empty paragraph as a line,
// each table as rows of tab-separated cells.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdColor { wdColorGray10 = 15132390, wdColorGray25 = 12632256, wdColorBrightGreen = 65280 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter = 1 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
    public enum WdCollapseDirection { wdCollapseEnd = 0 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatDocumentDefault = 16 }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        /// <summary>
        /// Quit ignores its arguments and does nothing, while Word's Quit closes the application.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Documents
    {
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return new Document();
        }
    }

    public class Document
    {
        internal readonly List<Paragraph> List = new List<Paragraph>();

        public Document()
        {
            Paragraphs = new Paragraphs(this);
            Content = new Range(null) { Paragraphs = Paragraphs };
            Tables = new Tables();
        }

        public Range Content { get; }
        public Paragraphs Paragraphs { get; }
        public Tables Tables { get; }

        public void SaveAs(ref object fileName, ref object fileFormat)
        {
            var lines = new List<string>();
            foreach (Paragraph paragraph in List)
            {
                if (paragraph.Range.Table != null)
                    lines.AddRange(paragraph.Range.Table.Rows.Select(row => string.Join("\t", row.Select(cell => cell.Range.Text))));
                else if (!string.IsNullOrEmpty(paragraph.Range.Text))
                    lines.Add(paragraph.Range.Text);
            }
            File.WriteAllLines(fileName.ToString(), lines);
        }

        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
            ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended,
            ref object embedTrueTypeFonts, ref object saveNativePictureFormat, ref object saveFormsData,
            ref object saveAsAoceLetter, ref object encoding, ref object insertLineBreaks,
            ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            SaveAs(ref fileName, ref fileFormat);
        }

        /// <summary>
        /// Close does nothing here; Word's Close closes the document.
        /// </summary>
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument) { }
    }

    public class Paragraphs
    {
        private readonly Document document;
        internal Paragraphs(Document document) { this.document = document; }

        public Paragraph Add(ref object range)
        {
            var paragraph = new Paragraph(document);
            document.List.Add(paragraph);
            return paragraph;
        }
    }

    public class Paragraph
    {
        internal Paragraph(Document document) { Range = new Range(document) { Owner = this }; }
        public Range Range { get; }
    }

    public class Range
    {
        private readonly Document document;
        internal Paragraph Owner;
        internal Table Table;
        private object style;

        internal Range(Document document) { this.document = document; }

        public string Text { get; set; }
        public Paragraphs Paragraphs { get; internal set; }
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        /// <summary>
        /// The style is kept but never used, and Font and ParagraphFormat values never reach the
        /// saved text, unlike Word.
        /// </summary>
        public void set_Style(ref object style) { this.style = style; }

        public void InsertParagraphAfter()
        {
            // Content and cell ranges have no Owner, so on them this does nothing, unlike Word.
            if (Owner != null)
                document.List.Insert(document.List.IndexOf(Owner) + 1, new Paragraph(document));
        }

        /// <summary>
        /// Both overloads ignore the direction and leave the range unchanged, where Word shrinks it
        /// to one end.
        /// </summary>
        public void Collapse(ref object direction) { }
        public void Collapse(WdCollapseDirection direction) { }
    }

    public class Font
    {
        public int Bold { get; set; }
        public string Name { get; set; }
        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Tables
    {
        public Table Add(Range range, int numRows, int numColumns, ref object defaultTableBehavior, ref object autoFitBehavior)
        {
            range.Text = null;
            return range.Table = new Table(numRows, numColumns);
        }
    }

    public class Table
    {
        internal readonly Cell[][] Rows;

        internal Table(int rows, int columns)
        {
            Rows = Enumerable.Range(0, rows).Select(r => Enumerable.Range(0, columns).Select(c => new Cell()).ToArray()).ToArray();
        }

        public Borders Borders { get; } = new Borders();
        public Cell Cell(int row, int column) { return Rows[row - 1][column - 1]; }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range(null) { Text = "" };
        public Shading Shading { get; } = new Shading();
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }
}
