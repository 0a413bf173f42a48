/*
 * Checks the sheet exports and the Word report of the calculated example by reading the files they
 * write. Export runs one menu item on a fresh example and returns the new Book*.txt file split
 * into tab-separated cells, or null when no new file appears. The A, B and C prefixes together
 * with the class's test orderer fix the run order. C1 expects a further save to be refused, so it
 * relies on the earlier exports having run first.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace topsis3.Tests
{
    /// <summary>
    /// Excel and Word exports of the example, in the order the trial's five capped uses allow.
    /// </summary>
    [TestCaseOrderer("topsis3.Tests.ByName", "Electre.Tests")]
    public class ExportTests
    {
        /// <summary>Runs the export on the calculated example and returns the sheet it wrote.</summary>
        private static string[][] Export(string item)
        {
            string[][] sheet = null;
            Ui.Run(form =>
            {
                ElectreTests.Example(form);
                // Comparing the file lists from before and after the click keeps books from
                // earlier tests out. SingleOrDefault throws if one click leaves more than one new
                // book.
                string[] before = Directory.GetFiles(Ui.Folder, "Book*.txt");
                Ui.Click(form, item);
                string book = Directory.GetFiles(Ui.Folder, "Book*.txt").Except(before).SingleOrDefault();
                sheet = book == null ? null : File.ReadAllLines(book).Select(l => l.Split('\t')).ToArray();
            });
            return sheet;
        }

        [Fact]
        public void A1_Save_writes_the_matrix_and_the_results()
        {
            string[][] sheet = Export("ذخیرهToolStripMenuItem");
            // Row 1 holds the alternative and criterion counts, padded with empty cells to the
            // four columns of the wider rows. Row 7 flags each criterion, all خیر in this example.
            // Row 11 is the third alternative's raw values.
            Assert.Equal(new[] { "3", "3", "", "" }, sheet[1]);
            Assert.Equal(new[] { "نام", "گزینه1", "گزینه2", "گزینه3" }, sheet[3]);
            Assert.Equal(new[] { "تعداد چیرگی", "2", "1", "0" }, sheet[4]);
            Assert.Equal(new[] { "وزن ها", "0.3", "0.5", "0.2" }, sheet[6]);
            Assert.Equal(new[] { "شاخص نامساعد؟", "خیر", "خیر", "خیر" }, sheet[7]);
            Assert.Equal(new[] { "", "معیار1", "معیار2", "معیار3" }, sheet[8]);
            Assert.Equal(new[] { "گزینه3", "9", "6", "8" }, sheet[11]);
        }

        [Fact]
        public void A2_Concordance_export()
        {
            string[][] sheet = Export("ماتریسهماهنگیToolStripMenuItem");
            Assert.Equal(new[] { "ماتریس هماهنگی", "گزینه1", "گزینه2", "گزینه3" }, sheet[0]);
            // Alternatives run across the header and down the rows, with "-" on the diagonal, so
            // row 2 is A2 against A1 and A3, matching concordance[1,0] and concordance[1,2].
            Assert.Equal(new[] { "گزینه2", "0.3", "-", "0.7" }, sheet[2]);
        }

        [Fact]
        public void A3_Discordance_export()
        {
            string[][] sheet = Export("ماتریسناهماهنگیToolStripMenuItem");
            Assert.Equal(new[] { "گزینه1", "-", "0.277507", "0.37001" }, sheet[1]);
        }

        [Fact]
        public void A4_Word_report_holds_every_step()
        {
            string path = Path.Combine(Ui.Folder, "report.docx");
            Ui.Run(form =>
            {
                ElectreTests.Example(form);
                Ui.SaveAs = path;
                Ui.Click(form, "ذخیرهدروردToolStripMenuItem");
                // Only the text after the first ": " is compared, so the check does not depend on
                // the dialog's title.
                Assert.Equal("فایل ورد در محل مورد نظر با موفقیت ذخیره گردید", Ui.Dialogs.Last().Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
            });
            string[] report = File.ReadAllLines(path);
            // Each step has a header line, a header row and then one row per alternative. Row 6
            // carries the weights, and the last step header sits five lines from the end with A1's
            // count of 2 two lines below it.
            Assert.Equal("گام اول: ایجاد ماتریس تصمیم گیری", report[0]);
            Assert.Equal("ماتریس\tمعیار1\tمعیار2\tمعیار3", report[1]);
            Assert.Equal("گزینه1\t7\t9\t9", report[2]);
            Assert.Equal("وزن شاخص\t0.3\t0.5\t0.2", report[6]);
            Assert.Equal("گام آخر: محاسبه تعداد چیرگی", report[report.Length - 5]);
            Assert.Equal("گزینه1\t2", report[report.Length - 3]);
            Assert.Equal(9, report.Count(l => l.StartsWith("گام")));
        }

        [Fact]
        public void B1_Normalised_and_weighted_exports()
        {
            double normal = 7 / Math.Sqrt(7 * 7 + 8 * 8 + 9 * 9);
            // The first data cell of each export equals the view values: 7/√194, and that times
            // 0.3.
            Assert.Equal(normal, double.Parse(Export("ماتریسنرمالشدهToolStripMenuItem")[1][1]), 6);
            Assert.Equal(normal * 0.3, double.Parse(Export("ماتریسوزینToolStripMenuItem")[1][1]), 6);
        }

        [Fact]
        public void B2_Boolean_and_dominance_exports()
        {
            // These rows agree with the 2, 1, 0 ranking. A1 is concordant against both others, A2
            // passes discordance only against A3, and A3 dominates neither.
            Assert.Equal(new[] { "گزینه1", "-", "1", "1" }, Export("ماتریسبولینیهماهنگیToolStripMenuItem")[1]);
            Assert.Equal(new[] { "گزینه2", "0", "-", "1" }, Export("ماتریسبولینیناهماهنگیToolStripMenuItem")[2]);
            Assert.Equal(new[] { "گزینه3", "0", "0", "-" }, Export("ماتریسچیرگینهاییToolStripMenuItem")[3]);
        }

        [Fact]
        public void C1_Save_past_the_trial_cap_is_refused()
        {
            Ui.Run(form =>
            {
                ElectreTests.Example(form);
                // Because this test runs after the earlier exports, this save must be refused with
                // the activation notice.
                Ui.Click(form, "ذخیرهToolStripMenuItem");
                Assert.Equal("اعلان: لطفا ابتدا برنامه را فعال نمایید", Ui.Dialogs.Last());
            });
        }
    }
}
