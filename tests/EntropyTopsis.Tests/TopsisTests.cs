/*
 * Drives the entropy-weighted closeness ranking form through its named controls, which are indexed
 * from 9. Example builds and calculates the 3×3 matrix A1 7 9 9, A2 8 7 8, A3 9 6 8 without typing
 * any weights. The calculation writes entropy weights into tbv9 to tbv11, and the expected ideal
 * points, distances and closeness scores are worked out from the column-sum-normalised weighted
 * matrix. ExportTests at the end checks the saved sheet, the Word report and the trial cap on
 * saves, relying on its tests running in name order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace topsis3.Tests
{
    public class TopsisTests
    {
        /// <summary>
        /// Unlike the other form's names there is no separator, so Cell(11, 12) is "tb1112".
        /// </summary>
        internal static string Cell(int alternative, int criterion) { return "tb" + alternative + criterion; }

        /// <summary>A worked example: A1 7 9 9, A2 8 7 8, A3 9 6 8, calculated.</summary>
        internal static void Example(Form1 form)
        {
            Ui.Build(form, 3, 3);
            Ui.Fill(form, Cell, new double[] { 7, 9, 9 }, new double[] { 8, 7, 8 }, new double[] { 9, 6, 8 });
            Ui.Click(form, "button2");
        }

        private static string[] Texts(Form1 form, string prefix, int count)
        {
            return Enumerable.Range(9, count).Select(i => Ui.Box(form, prefix + i).Text).ToArray();
        }

        [Fact]
        public void Start_without_licence_shows_activation_then_main_window()
        {
            Ui.Run(form =>
            {
                // Without a licence only the activation window appears at start, and the main
                // window still shows.
                Assert.Equal("فعالسازی نرم افزار: Form2", Ui.Dialogs.Single());
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void Activation_refuses_a_serial_without_the_registry_value()
        {
            Ui.Run(form =>
            {
                Ui.Look = dialog =>
                {
                    if (!(dialog is Form2)) return false;
                    // The serial is typed and the button pressed from the queue once the dialog
                    // runs. Trying from both the menu item and button10 must give the refusal
                    // exactly twice.
                    dialog.Controls.OfType<TextBox>().Single().Text = "B123456789012345678";
                    dialog.BeginInvoke((Action)(() =>
                    {
                        dialog.Controls.OfType<Button>().Single().PerformClick();
                        dialog.Close();
                    }));
                    return true;
                };
                Ui.Click(form, "فعالسازینرمافزارToolStripMenuItem");
                Ui.Click(form, "button10");
                Assert.Equal(2, Ui.Dialogs.Count(d => d == "خطا: سریال وارد شده معتبر نمی باشد"));
                // A refused serial must not leave the fixed value in the stored setting.
                Assert.NotEqual("ent110", Properties.Settings.Default.tb);
            });
        }

        [Fact]
        public void Build_makes_the_grid_and_refuses_bad_counts()
        {
            Ui.Run(form =>
            {
                // A single alternative is below the minimum of 2, and five criteria exceed the
                // trial limit of 4, so neither build creates boxes. Only the 3×4 build succeeds.
                Ui.Build(form, 1, 3);
                Ui.Build(form, 3, 5);
                Assert.Null(Ui.Box(form, "tbsoton9"));
                Ui.Build(form, 3, 4);
                Assert.Equal(new[] { "گزینه1", "گزینه2", "گزینه3" }, Texts(form, "tbsoton", 3));
                Assert.Equal("معیار4", Ui.Box(form, "tbsatr12").Text);
                Assert.Equal(Color.GreenYellow, Ui.Box(form, "tbv12").BackColor);
                // The spacing is the same as in the other form: rows 25 apart and columns 80
                // apart.
                Assert.Equal(Ui.Box(form, Cell(9, 9)).Top + 50, Ui.Box(form, Cell(11, 12)).Top);
                Assert.Equal(Ui.Box(form, Cell(9, 9)).Left + 240, Ui.Box(form, Cell(11, 12)).Left);
                Assert.Equal(new[]
                {
                    "خطا: لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید",
                    "اعلان: لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد",
                }, Ui.Dialogs.Skip(1));
            });
        }

        [Fact]
        public void Add_and_remove_stay_between_two_and_four()
        {
            Ui.Run(form =>
            {
                // Adding before any grid exists is refused with the build-first error.
                Ui.Click(form, "اضافهکردنگزینهToolStripMenuItem");
                Assert.Equal("خطا: لطفا ابتدا ماتریس مورد نظر را بسازید ", Ui.Dialogs.Last());
                Ui.Build(form, 3, 3);
                Ui.Click(form, "اضافهکردنگزینهToolStripMenuItem");
                Ui.Click(form, "اضافهکردنمعیارToolStripMenuItem");
                Assert.Equal("4", Ui.Box(form, Cell(12, 12)).Text);
                // The new row sits 25 below row 11, and the new column sits 80 right of column 11.
                Assert.Equal(Ui.Box(form, Cell(11, 12)).Top + 25, Ui.Box(form, Cell(12, 12)).Top);
                Assert.Equal(Ui.Box(form, Cell(12, 11)).Left + 80, Ui.Box(form, Cell(12, 12)).Left);
                Ui.Click(form, "اضافهکردنگزینهToolStripMenuItem");
                Ui.Click(form, "اضافهکردنمعیارToolStripMenuItem");
                // Further additions past four are refused twice, and no fifth alternative box
                // appears.
                Assert.Equal(2, Ui.Dialogs.Count(d => d.Contains("حداکثر تعداد سطر و ستون قابل استفاده 4")));
                Assert.Null(Ui.Box(form, "tbsoton13"));
                // From 4×4, removal goes to 3, then to 2, then is refused. Cell(10, 10) surviving
                // shows the 2×2 grid stays in place.
                for (int i = 0; i < 3; i++)
                {
                    Ui.Click(form, "حذفگزینهToolStripMenuItem");
                    Ui.Click(form, "حذفمعیارToolStripMenuItem");
                }
                Assert.Equal(new[] { "2", "2" }, new[] { Ui.Box(form, "textBox1").Text, Ui.Box(form, "textBox2").Text });
                Assert.Null(Ui.Box(form, "tbsoton11"));
                Assert.Null(Ui.Box(form, Cell(10, 11)));
                Assert.NotNull(Ui.Box(form, Cell(10, 10)));
                Assert.Contains("خطا: !مقدار سطر کمتر نمی شود! ", Ui.Dialogs);
                Assert.Contains("خطا: !مقدار ستون کمتر نمی شود! ", Ui.Dialogs);
            });
        }

        [Fact]
        public void Restart_asks_first_then_clears_the_matrix()
        {
            Ui.Run(form =>
            {
                Example(form);
                // A No reply keeps the results. A Yes reply removes the grid, the results and
                // every chart series, and it empties the count box.
                Ui.Click(form, "شروعمجددToolStripMenuItem", "No");
                Assert.NotNull(Ui.Box(form, "tbnnn9"));
                Ui.Click(form, "شروعمجددToolStripMenuItem", "Yes");
                Assert.Null(Ui.Box(form, "tbsoton9"));
                Assert.Null(Ui.Box(form, Cell(11, 11)));
                Assert.Null(Ui.Box(form, "tbnnn9"));
                Assert.Equal("", Ui.Box(form, "textBox2").Text);
                Assert.False(Ui.Field<ComboBox>(form, "comboBox1").Enabled);
                Assert.Empty(Ui.Field<Chart>(form, "chart1").Series);
                // A new build is accepted afterwards, so the restart cleared the state that would
                // refuse a second build.
                Ui.Build(form, 2, 2);
                Assert.NotNull(Ui.Box(form, Cell(10, 10)));
            });
        }

        [Fact]
        public void Widen_and_narrow_change_every_box_between_50_and_80()
        {
            Ui.Run(form =>
            {
                Ui.Build(form, 3, 3);
                // The click counts exceed the range, so the width must stop at 80 and then at 50.
                for (int i = 0; i < 25; i++) Ui.Click(form, "button8");
                Assert.Equal("80", Ui.Box(form, "textBox3").Text);
                Assert.Equal(80, Ui.Box(form, Cell(11, 11)).Width);
                for (int i = 0; i < 35; i++) Ui.Click(form, "button9");
                Assert.Equal("50", Ui.Box(form, "textBox3").Text);
                Assert.Equal(50, Ui.Box(form, "tbsoton11").Width);
            });
        }

        [Fact]
        public void Calculate_ranks_the_example_by_closeness()
        {
            Ui.Run(form =>
            {
                Example(form);
                // Criterion 1's shares are 7/24, 8/24 and 9/24. With k = 1/ln 3 ≈ 0.9102 its 1 − E
                // is about 0.0048, against 0.0130 and 0.0014 for the others; divided by their sum
                // these give the three weights.
                Assert.Equal(new[] { "0.248061", "0.676889", "0.07505" }, Texts(form, "tbv", 3));
                // Exact equality means the ideals are stored with six places. Criterion 1 runs
                // from 7/24 × 0.248061 = 0.072351 to 9/24 × 0.248061 = 0.093023, and each positive
                // ideal entry is the column's largest weighted value.
                Assert.Equal(new[] { 0.093023, 0.276909, 0.027018 }, Ui.Field<double[]>(form, "positive_ideal"));
                Assert.Equal(new[] { 0.072351, 0.184606, 0.024016 }, Ui.Field<double[]>(form, "negative_ideal"));
                Assert.Equal(new[] { "گزینه1", "گزینه2", "گزینه3" }, Texts(form, "tbnnn", 3));
                // A1 differs from the positive ideal only on criterion 1, by 0.020672, and lies
                // about 0.092352 from the negative ideal. Its closeness is therefore 0.092352 /
                // 0.113024 ≈ 0.817.
                Assert.Equal(new[] { 0.817, 0.342, 0.183 }, Texts(form, "tbnr", 3).Select(t => Math.Round(double.Parse(t), 3)));
                Assert.Equal("7", Ui.Box(form, Cell(9, 9)).Text);
                Assert.True(Ui.Field<ComboBox>(form, "comboBox1").Enabled);
            });
        }

        [Fact]
        public void Calculate_ranks_a_later_alternative_first_and_reruns_cleanly()
        {
            Ui.Run(form =>
            {
                Example(form);
                // Swapping the first and third rows must put گزینه3 first. Finding the three
                // result boxes once each, three in all, shows that the rerun replaced the first
                // run's boxes instead of adding copies.
                Ui.Fill(form, Cell, new double[] { 9, 6, 8 }, new double[] { 8, 7, 8 }, new double[] { 7, 9, 9 });
                Ui.Click(form, "button2");
                Assert.Equal(new[] { "گزینه3", "گزینه2", "گزینه1" }, Texts(form, "tbnnn", 3));
                Assert.Equal(3, form.Controls.Find("tbnnn9", true).Length + form.Controls.Find("tbnr10", true).Length + form.Controls.Find("tbnr11", true).Length);
            });
        }

        [Fact]
        public void Calculate_refuses_an_empty_cell()
        {
            Ui.Run(form =>
            {
                // With no grid this is refused with the build-and-fill error. The empty cell then
                // gives the complete-the-matrix error, and no weights or results are written.
                Ui.Click(form, "button2");
                Ui.Build(form, 3, 3);
                Ui.Fill(form, Cell, new double[] { 7, 9, 9 }, new double[] { 8, 7, 8 }, new double[] { 9, 6, 8 });
                Ui.Box(form, Cell(10, 10)).Text = "";
                Ui.Click(form, "button2");
                Assert.Equal("خطا: لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", Ui.Dialogs[1]);
                Assert.Equal("خطا: ماتریس تصمیم را تکمیل کنید", Ui.Dialogs[2]);
                Assert.Equal("", Ui.Box(form, "tbv9").Text);
                Assert.Null(Ui.Box(form, "tbnnn9"));
            });
        }

        [Fact]
        public void Views_show_each_step()
        {
            Ui.Run(form =>
            {
                Example(form);
                ComboBox views = Ui.Field<ComboBox>(form, "comboBox1");
                views.SelectedIndex = 1;
                // View 1 is normalised by column sum, so the first cell is 7/24 rounded to six
                // places.
                Assert.Equal(Math.Round(7.0 / 24, 6).ToString(), Ui.Box(form, Cell(9, 9)).Text);
                views.SelectedIndex = 2;
                // View 2 is weighted: A3 on criterion 1 is 9/24 × 0.248061 = 0.093023, the
                // positive ideal's entry.
                Assert.Equal("0.093023", Ui.Box(form, Cell(11, 9)).Text);
                views.SelectedIndex = 3;
                // View 3 puts the positive ideal in row 9 and the negative ideal in row 10, and
                // leaves row 11 empty.
                Assert.Equal(new[] { "0.276909", "0.184606", "" }, new[] { Cell(9, 10), Cell(10, 10), Cell(11, 10) }.Select(n => Ui.Box(form, n).Text));
                views.SelectedIndex = 4;
                // View 4 puts each alternative's distance to the positive ideal in column 9 and to
                // the negative ideal in column 10, so minus / (plus + minus) reproduces A1's
                // 0.817. Column 11 stays empty.
                double plus = double.Parse(Ui.Box(form, Cell(9, 9)).Text), minus = double.Parse(Ui.Box(form, Cell(9, 10)).Text);
                Assert.Equal(0.817, minus / (plus + minus), 3);
                Assert.Equal("", Ui.Box(form, Cell(9, 11)).Text);
                views.SelectedIndex = 0;
                Assert.Equal("6", Ui.Box(form, Cell(11, 10)).Text);
            });
        }

        [Fact]
        public void Charts_show_the_weights_and_save_as_png()
        {
            Ui.Run(form =>
            {
                Example(form);
                Chart chart = Ui.Field<Chart>(form, "chart1");
                // The default chart shows the weights as bars. radioButton4 switches to columns
                // labelled with criterion names, and the PNG must match the chart's height.
                Assert.Equal(SeriesChartType.Bar, chart.Series.Single().ChartType);
                Assert.Equal(new[] { 0.248061, 0.676889, 0.07505 }, chart.Series.Single().Points.Select(p => p.Value));
                Ui.Field<RadioButton>(form, "radioButton4").Checked = true;
                Assert.Equal(SeriesChartType.Column, chart.Series.Single().ChartType);
                Assert.Equal("معیار3", chart.Series.Single().Points[2].Label);
                string path = Path.Combine(Ui.Folder, "chart.png");
                Ui.SaveAs = path;
                Ui.Click(form, "button11");
                using (Image image = Image.FromFile(path))
                    Assert.Equal(chart.Height, image.Height);
            });
        }

        [Fact]
        public void Enter_moves_to_the_next_field()
        {
            Ui.Run(form =>
            {
                // Focus has to settle on textBox1 first, then the protected OnKeyDown is reached
                // through reflection. Focus must move on to textBox2.
                TextBox count = Ui.Box(form, "textBox1");
                count.Focus();
                Ui.Pump(() => form.ActiveControl == count);
                var enter = new KeyEventArgs(Keys.Return);
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(count, new object[] { enter });
                Assert.Same(Ui.Box(form, "textBox2"), form.ActiveControl);
            });
        }

        [Fact]
        public void Print_needs_activation()
        {
            Ui.Run(form =>
            {
                Example(form);
                // Printing is refused without activation even for a calculated example.
                Ui.Click(form, "چاپToolStripMenuItem");
                Assert.Equal("اعلان: لطفا ابتدا برنامه را فعال نمایید", Ui.Dialogs.Last());
            });
        }

        [Fact]
        public void About_and_entropy_help_open_their_dialogs()
        {
            Ui.Run(form =>
            {
                // Apart from the startup entry, exactly these two dialogs are expected, in this
                // order.
                Ui.Click(form, "دربارهToolStripMenuItem");
                Ui.Click(form, "button12");
                Assert.Equal(new[] { "درباره: AboutBox1", "اعلان: با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود." }, Ui.Dialogs.Skip(1));
            });
        }

        [Fact]
        public void Buy_shows_the_purchase_note_before_the_vendor_page()
        {
            Ui.Run(form =>
            {
                // Mono here cannot hand a web address to a browser, so the last step throws.
                Assert.Throws<Win32Exception>(() => Ui.Click(form, "خریدنرمافزارToolStripMenuItem"));
                Assert.Equal("خرید نرم افزار: Form5", Ui.Dialogs.Last());
            });
        }

        [Fact]
        public void Closing_asks_first()
        {
            Ui.Run(form =>
            {
                // The No reply is set before closing, so the closing warning is declined and the
                // form stays visible.
                Ui.Reply = "No";
                form.Close();
                Assert.True(form.Visible);
                Assert.Equal("هشدار: آیا مطمئن هستید", Ui.Dialogs.Last());
            });
        }
    }

    /// <summary>
    /// Excel and Word exports of the example, in the order the trial's five capped uses allow.
    /// </summary>
    [TestCaseOrderer("topsis3.Tests.ByName", "EntropyTopsis.Tests")]
    public class ExportTests
    {
        /// <summary>
        /// Saves a freshly calculated example and returns the new Book*.txt file as tab-separated
        /// cells, or null when the save wrote nothing new.
        /// </summary>
        private static string[][] Save()
        {
            string[][] sheet = null;
            Ui.Run(form =>
            {
                TopsisTests.Example(form);
                string[] before = Directory.GetFiles(Ui.Folder, "Book*.txt");
                Ui.Click(form, "ذخیرهToolStripMenuItem");
                string book = Directory.GetFiles(Ui.Folder, "Book*.txt").Except(before).SingleOrDefault();
                sheet = book == null ? null : File.ReadAllLines(book).Select(l => l.Split('\t')).ToArray();
            });
            return sheet;
        }

        [Fact]
        public void A1_Save_writes_k_the_entropies_the_weights_and_the_matrix()
        {
            string[][] sheet = Save();
            Assert.Equal(new[] { "3", "3", "", "" }, sheet[1]);
            // For three alternatives k = 1/ln 3 ≈ 0.910239. Row 4's values are compared only
            // through their shares of their sum, so only their ratios are fixed.
            Assert.Equal("k=", sheet[3][0]);
            Assert.Equal(0.910239, double.Parse(sheet[3][1], System.Globalization.CultureInfo.InvariantCulture), 6);
            double[] d = sheet[4].Skip(1).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            Assert.Equal(new[] { 0.248061, 0.676889, 0.07505 }, d.Select(v => Math.Round(v / d.Sum(), 6)));
            Assert.Equal(new[] { "وزن ها", "0.248061", "0.676889", "0.07505" }, sheet[6]);
            Assert.Equal(new[] { "", "معیار1", "معیار2", "معیار3" }, sheet[8]);
            Assert.Equal(new[] { "گزینه2", "8", "7", "8" }, sheet[10]);
        }

        [Fact]
        public void A2_Word_report_holds_the_six_steps()
        {
            string path = Path.Combine(Ui.Folder, "report.docx");
            Ui.Run(form =>
            {
                TopsisTests.Example(form);
                Ui.SaveAs = path;
                Ui.Click(form, "ذخیرهدروردToolStripMenuItem");
                // The whole text is compared here, including the empty title before ": ".
                Assert.Equal(": فایل ورد در محل مورد نظر با موفقیت ذخیره گردید", Ui.Dialogs.Last());
            });
            string[] report = File.ReadAllLines(path);
            // The ideal rows are marked + and −. The report ends with the lowest-ranked
            // alternative, A3, at 0.183.
            Assert.Equal(6, report.Count(l => l.StartsWith("گام")));
            Assert.Equal("گزینه1\t7\t9\t9", report[2]);
            Assert.Contains("+\t0.093023\t0.276909\t0.027018", report);
            Assert.Contains("-\t0.072351\t0.184606\t0.024016", report);
            Assert.Equal("گزینه3", report.Last().Split('\t')[0]);
            Assert.Equal(0.183, Math.Round(double.Parse(report.Last().Split('\t')[1]), 3));
        }

        [Fact]
        public void B1_Sixth_save_in_a_trial_is_refused()
        {
            // These three saves must still succeed and the next one must be refused. The outcome
            // relies on A1 and A2 having run before this test.
            for (int i = 0; i < 3; i++) Assert.NotNull(Save());
            Ui.Run(form =>
            {
                TopsisTests.Example(form);
                Ui.Click(form, "ذخیرهToolStripMenuItem");
                Assert.Equal("اعلان: لطفا ابتدا برنامه را فعال نمایید", Ui.Dialogs.Last());
            });
        }
    }
}
