/*
 * Drives the concordance and discordance ranking form through its named controls and checks the
 * texts, fields, chart and dialog strings it produces. Control names carry indices that start at
 * 9, so the first alternative is row 9 and the first criterion is column 9; Cell and Texts build
 * those names. Example sets up one 3×3 matrix with weights, so the ranking, view, chart and export
 * tests all compare with numbers worked out from that matrix. At start without a licence
 * Ui.Dialogs holds only the activation window, which is why several tests skip one entry before
 * comparing messages.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace topsis3.Tests
{
    public class ElectreTests
    {
        /// <summary>
        /// Both indices count from 9, with a dash between them, so Cell(11, 12) is "tb11-12", the
        /// third alternative's fourth criterion.
        /// </summary>
        internal static string Cell(int alternative, int criterion) { return "tb" + alternative + "-" + criterion; }

        /// <summary>A worked example: A1 7 9 9, A2 8 7 8, A3 9 6 8, weights 0.3 0.5 0.2 or entropy.</summary>
        internal static void Example(Form1 form, bool entropy = false)
        {
            Ui.Build(form, 3, 3);
            Ui.Fill(form, Cell, new double[] { 7, 9, 9 }, new double[] { 8, 7, 8 }, new double[] { 9, 6, 8 });
            string[] weights = { "0.3", "0.5", "0.2" };
            for (int i = 0; i < 3; i++) Ui.Box(form, "tbv" + (i + 9)).Text = weights[i];
            // radioButton1 makes the calculation write entropy weights over the typed ones, as
            // Calculate_with_entropy_sets_the_weights shows; radioButton2 keeps 0.3, 0.5 and 0.2.
            Ui.Field<RadioButton>(form, entropy ? "radioButton1" : "radioButton2").Checked = true;
            Ui.Click(form, "button2");
        }

        private static string[] Texts(Form1 form, string prefix, int count)
        {
            // The range starts at 9 to match the grid's index base, so Texts(form, "tbnr", 3)
            // reads tbnr9, tbnr10 and tbnr11.
            return Enumerable.Range(9, count).Select(i => Ui.Box(form, prefix + i).Text).ToArray();
        }

        [Fact]
        public void Start_without_licence_shows_activation_then_main_window()
        {
            Ui.Run(form =>
            {
                // With no licence exactly one dialog is expected at start, the activation window,
                // and the main window must still come up after it.
                Assert.Equal("فعالسازی نرم افزار: Form2", Ui.Dialogs.Single());
                Assert.True(form.Visible);
                Assert.NotNull(Ui.Field<MenuStrip>(form, "menuStrip1"));
            });
        }

        [Fact]
        public void Activation_refuses_a_serial_without_the_registry_value()
        {
            Ui.Run(form =>
            {
                Ui.Look = dialog =>
                {
                    // Only the activation dialog is handled here. The button press and the close
                    // are queued with BeginInvoke, so they run from the dialog's message queue
                    // after this handler has returned.
                    if (!(dialog is Form2)) return false;
                    dialog.Controls.OfType<TextBox>().Single().Text = "F123456789012345678";
                    dialog.BeginInvoke((Action)(() =>
                    {
                        dialog.Controls.OfType<Button>().Single().PerformClick();
                        dialog.Close();
                    }));
                    return true;
                };
                Ui.Click(form, "فعالسازینرمافزارToolStripMenuItem");
                // Activation is tried twice, once from the menu item and once from button10, so
                // the refusal must be counted twice.
                Ui.Click(form, "button10");
                Assert.Equal(2, Ui.Dialogs.Count(d => d.StartsWith("خطا: سریال وارد شده معتبر نمی باشد")));
                // Neither the fixed value nor the typed serial may reach the stored settings after
                // a refusal.
                Assert.NotEqual("EL110", Properties.Settings.Default.tbs);
                Assert.NotEqual("F123456789012345678", Properties.Settings.Default.tb2);
            });
        }

        [Fact]
        public void Build_makes_the_grid_from_the_counts()
        {
            Ui.Run(form =>
            {
                Ui.Build(form, 3, 4);
                // Labels number the alternatives from 1 even though their boxes are indexed from
                // 9.
                Assert.Equal(new[] { "گزینه1", "گزینه2", "گزینه3" }, Texts(form, "tbsoton", 3));
                Assert.Equal("معیار4", Ui.Box(form, "tbsatr12").Text);
                Assert.NotNull(Ui.Box(form, "tbv12"));
                Assert.NotNull(form.Controls.Find("chk4", true).SingleOrDefault());
                // Rows are 25 apart and columns 80 apart: two rows below row 9 is +50, and three
                // columns right of column 9 is +240.
                Assert.Equal(Ui.Box(form, Cell(9, 9)).Top + 50, Ui.Box(form, Cell(11, 12)).Top);
                Assert.Equal(Ui.Box(form, Cell(9, 9)).Left + 240, Ui.Box(form, Cell(11, 12)).Left);
                // A three-alternative grid has no row 12.
                Assert.Null(Ui.Box(form, Cell(12, 9)));
            });
        }

        [Fact]
        public void Build_refuses_bad_counts_more_than_four_in_a_trial_and_a_second_matrix()
        {
            Ui.Run(form =>
            {
                // An empty, a non-numeric and a too-small count each raise the same
                // integer-and-at-least-2 error, so the same message is expected three times.
                foreach (string count in new[] { "", "x", "1" })
                {
                    Ui.Box(form, "textBox1").Text = count;
                    Ui.Box(form, "textBox2").Text = "3";
                    Ui.Click(form, "button1");
                }
                // Five alternatives exceed the trial limit of four, so nothing is built and
                // tbsoton9 stays absent.
                Ui.Build(form, 5, 3);
                Assert.Null(Ui.Box(form, "tbsoton9"));
                Ui.Build(form, 2, 2);
                // A build while the 2×2 grid exists is refused with the reset-first error.
                // tbsoton11 staying absent shows the 2×2 grid was not replaced by a 3×3 one.
                Ui.Build(form, 3, 3);
                Assert.Null(Ui.Box(form, "tbsoton11"));
                // Skip(1) drops the startup activation entry, so the five messages are compared in
                // the order they were raised.
                Assert.Equal(new[]
                {
                    "خطا: لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید",
                    "خطا: لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید",
                    "خطا: لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید",
                    "اعلان: لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد",
                    "خطا: لطفا ابتدا ماتریس فعلی را ریست نمایید",
                }, Ui.Dialogs.Skip(1));
            });
        }

        [Fact]
        public void Add_and_remove_stay_between_two_and_four()
        {
            Ui.Run(form =>
            {
                // Adding before any grid exists is refused with the build-first error.
                Ui.Click(form, "button5");
                Assert.Equal("خطا: لطفا ابتدا ماتریس مورد نظر را بسازید ", Ui.Dialogs.Last());
                Ui.Build(form, 3, 3);
                // After one added alternative and one added criterion the grid is 4×4. The new row
                // sits 25 below row 11, the same spacing the build uses.
                Ui.Click(form, "button5");
                Ui.Click(form, "اضافهکردنمعیارToolStripMenuItem");
                Assert.Equal("4", Ui.Box(form, Cell(12, 12)).Text);
                Assert.Equal(Ui.Box(form, Cell(11, 12)).Top + 25, Ui.Box(form, Cell(12, 12)).Top);
                Assert.NotNull(form.Controls.Find("chk4", true).SingleOrDefault());
                // Both further additions hit the limit of four, so the limit notice must appear
                // twice and no fifth alternative box may exist.
                Ui.Click(form, "اضافهکردنگزینهToolStripMenuItem");
                Ui.Click(form, "button4");
                Assert.Equal(2, Ui.Dialogs.Count(d => d.Contains("حداکثر تعداد سطر و ستون قابل استفاده 4")));
                Assert.Null(Ui.Box(form, "tbsoton13"));
                // From 4×4, three rounds of removal go to 3, then to 2, then are refused at the
                // minimum of 2, which raises both cannot-go-lower errors. The count boxes, the
                // cells and the criterion checkboxes shrink with the grid.
                for (int i = 0; i < 3; i++)
                {
                    Ui.Click(form, "button6");
                    Ui.Click(form, "حذفمعیارToolStripMenuItem");
                }
                Assert.Equal(new[] { "2", "2" }, new[] { Ui.Box(form, "textBox1").Text, Ui.Box(form, "textBox2").Text });
                Assert.Null(Ui.Box(form, "tbsoton11"));
                Assert.Null(Ui.Box(form, Cell(10, 11)));
                Assert.Null(form.Controls.Find("chk3", true).SingleOrDefault());
                Assert.Contains("خطا: !مقدار سطر کمتر نمی شود! ", Ui.Dialogs);
                Assert.Contains("خطا: !مقدار ستون کمتر نمی شود! ", Ui.Dialogs);
            });
        }

        [Fact]
        public void Reset_asks_first_then_clears_the_matrix()
        {
            Ui.Run(form =>
            {
                // Each of the three reset entry points is tried on a freshly calculated example. A
                // No reply must keep the result boxes. A Yes reply must remove the grid and the
                // results, empty the count box and disable the view selector, which also lets the
                // next Example build again.
                foreach (string item in new[] { "button3", "جدیدToolStripMenuItem", "شروعمجددToolStripMenuItem" })
                {
                    Example(form);
                    Ui.Click(form, item, "No");
                    Assert.NotNull(Ui.Box(form, "tbnnn9"));
                    Ui.Click(form, item, "Yes");
                    Assert.Null(Ui.Box(form, "tbsoton9"));
                    Assert.Null(Ui.Box(form, "tbnnn9"));
                    Assert.Equal("", Ui.Box(form, "textBox1").Text);
                    Assert.False(Ui.Field<ComboBox>(form, "comboBox1").Enabled);
                }
            });
        }

        [Fact]
        public void Calculate_ranks_the_example_by_dominance_count()
        {
            Ui.Run(form =>
            {
                Example(form);
                Assert.Equal(new[] { "گزینه1", "گزینه2", "گزینه3" }, Texts(form, "tbnnn", 3));
                // Each count is how many other alternatives the row dominates: A1 beats A2 and A3,
                // A2 beats A3, and A3 beats none. The names are listed in that order.
                Assert.Equal(new[] { "2", "1", "0" }, Texts(form, "tbnr", 3));
                double[,] concordance = Ui.Field<double[,]>(form, "concordance"), discordance = Ui.Field<double[,]>(form, "discordance");
                // The expected values are sums of the weights of criteria where the row
                // alternative scores at least as high, ties included. For example, c[1,2] = 0.5 +
                // 0.2 = 0.7 with criterion 3 tied at 8, and c[2,1] = 0.3 + 0.2 = 0.5.
                Assert.Equal(new[] { 0.7, 0.7, 0.3, 0.7, 0.3, 0.5 }, new[] { concordance[0, 1], concordance[0, 2], concordance[1, 0], concordance[1, 2], concordance[2, 0], concordance[2, 1] }.Select(v => Math.Round(v, 6)));
                // These are compared exactly, unlike the rounded concordance values, so the stored
                // discordance values must already have six places. Worked case on the
                // vector-normalised weighted matrix: A1 trails A2 only on criterion 1, by about
                // 0.0215, and their largest gap is about 0.0776 on criterion 2, which gives
                // 0.2775.
                Assert.Equal(new[] { 0.277507, 0.37001, 1, 0.555015, 1, 1 }, new[] { discordance[0, 1], discordance[0, 2], discordance[1, 0], discordance[1, 2], discordance[2, 0], discordance[2, 1] });
                // After calculation the grid still shows the entered matrix, and the view selector
                // becomes usable.
                Assert.Equal("7", Ui.Box(form, Cell(9, 9)).Text);
                Assert.True(Ui.Field<ComboBox>(form, "comboBox1").Enabled);
            });
        }

        [Fact]
        public void Calculate_with_entropy_sets_the_weights()
        {
            Ui.Run(form =>
            {
                Example(form, entropy: true);
                // The entropy weights follow from column shares. Criterion 1 holds 7/24, 8/24 and
                // 9/24, and with k = 1/ln 3 its 1 − E is about 0.0048, against 0.0130 and 0.0014
                // for the other criteria; those three values normalise to the weights shown.
                Assert.Equal(new[] { "0.248061", "0.676889", "0.07505" }, Texts(form, "tbv", 3));
                Assert.Equal(new[] { "2", "1", "0" }, Texts(form, "tbnr", 3));
                Assert.Equal("9", Ui.Box(form, Cell(9, 10)).Text);
                // The count box edited after the build: the entered values still come back.
                Ui.Box(form, "textBox1").Text = "2";
                Ui.Click(form, "button2");
                Assert.Equal(new[] { "9", "6", "8" }, new[] { 9, 10, 11 }.Select(j => Ui.Box(form, Cell(11, j)).Text));
                // The unchanged ranking shows the third alternative still took part even though
                // the count box says 2.
                Assert.Equal(new[] { "2", "1", "0" }, Texts(form, "tbnr", 3));
            });
        }

        [Fact]
        public void Ranking_lists_every_alternative_once_highest_first()
        {
            Ui.Run(form =>
            {
                Ui.Build(form, 4, 2);
                // Each alternative beats every lower one on both criteria, so the counts are 3, 2,
                // 1 and 0. The names come out sorted by count, highest first, not in entry order.
                Ui.Fill(form, Cell, new double[] { 1, 1 }, new double[] { 3, 3 }, new double[] { 2, 2 }, new double[] { 4, 4 });
                Ui.Box(form, "tbv9").Text = "0.5";
                Ui.Box(form, "tbv10").Text = "0.5";
                Ui.Click(form, "button2");
                Assert.Equal(new[] { "گزینه4", "گزینه2", "گزینه3", "گزینه1" }, Texts(form, "tbnnn", 4));
                Assert.Equal(new[] { "3", "2", "1", "0" }, Texts(form, "tbnr", 4));
            });
        }

        [Fact]
        public void Calculate_refuses_an_empty_cell_or_weight()
        {
            Ui.Run(form =>
            {
                // This first click comes before any grid exists and is refused with the
                // build-and-fill error, which is Dialogs[1] after the startup entry.
                Ui.Click(form, "button2");
                Ui.Build(form, 3, 3);
                Ui.Fill(form, Cell, new double[] { 7, 9, 9 }, new double[] { 8, 7, 8 }, new double[] { 9, 6, 8 });
                Ui.Box(form, Cell(10, 10)).Text = "";
                Ui.Click(form, "button2");
                Assert.Equal("خطا: لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", Ui.Dialogs[1]);
                Assert.Equal("خطا: ماتریس تصمیم را تکمیل کنید", Ui.Dialogs[2]);
                // With the cell restored but no weights typed, the next refusal concerns the
                // weights. No result boxes appear, and the calculated field stays false.
                Ui.Box(form, Cell(10, 10)).Text = "7";
                Ui.Click(form, "button2");
                Assert.Equal("خطا: وزن شاخص‌ها وارد نشده است", Ui.Dialogs.Last());
                Assert.Null(Ui.Box(form, "tbnnn9"));
                Assert.False(Ui.Field<bool>(form, "calculated"));
            });
        }

        [Fact]
        public void Views_show_the_decision_normalised_and_weighted_matrix()
        {
            Ui.Run(form =>
            {
                Example(form);
                ComboBox views = Ui.Field<ComboBox>(form, "comboBox1");
                // Vector normalisation gives 7 / √(49 + 64 + 81) = 7 / √194 ≈ 0.5026 for the first
                // cell. View 2 multiplies that by the weight 0.3, and view 0 brings back the raw
                // matrix.
                double normal = 7 / Math.Sqrt(7 * 7 + 8 * 8 + 9 * 9);
                views.SelectedIndex = 1;
                Assert.Equal(normal, double.Parse(Ui.Box(form, Cell(9, 9)).Text), 6);
                views.SelectedIndex = 2;
                Assert.Equal(normal * 0.3, double.Parse(Ui.Box(form, Cell(9, 9)).Text), 6);
                views.SelectedIndex = 0;
                Assert.Equal("6", Ui.Box(form, Cell(11, 10)).Text);
            });
        }

        [Fact]
        public void Charts_show_counts_or_weights_and_save_as_png()
        {
            Ui.Run(form =>
            {
                Example(form);
                Chart chart = Ui.Field<Chart>(form, "chart1");
                // The default chart plots each alternative's dominance count. radioButton4
                // switches it to one point per criterion, with the weight as value and the
                // criterion name as label.
                Assert.Equal(new[] { 2.0, 1, 0 }, chart.Series.Single().Points.Select(p => p.Value));
                Ui.Field<RadioButton>(form, "radioButton4").Checked = true;
                Assert.Equal(new[] { 0.3, 0.5, 0.2 }, chart.Series.Single().Points.Select(p => p.Value));
                Assert.Equal("معیار2", chart.Series.Single().Points[1].Label);
                // The PNG written to the chosen path must be exactly as wide as the chart control.
                string path = Path.Combine(Ui.Folder, "chart.png");
                Ui.SaveAs = path;
                Ui.Click(form, "button11");
                using (Image image = Image.FromFile(path))
                    Assert.Equal(chart.Width, image.Width);
            });
        }

        [Fact]
        public void Widen_and_narrow_change_every_box_between_50_and_80()
        {
            Ui.Run(form =>
            {
                Example(form);
                // 25 and 35 clicks are more than the range needs, so the width must stop at 80 and
                // then at 50. Result boxes such as tbnr11 and header boxes such as tbsatr11 follow
                // the same width.
                for (int i = 0; i < 25; i++) Ui.Click(form, "button8");
                Assert.Equal("80", Ui.Box(form, "textBox3").Text);
                Assert.Equal(80, Ui.Box(form, Cell(11, 11)).Width);
                Assert.Equal(80, Ui.Box(form, "tbnr11").Width);
                for (int i = 0; i < 35; i++) Ui.Click(form, "button9");
                Assert.Equal("50", Ui.Box(form, "textBox3").Text);
                Assert.Equal(50, Ui.Box(form, "tbsatr11").Width);
            });
        }

        [Fact]
        public void Enter_moves_to_the_next_field()
        {
            Ui.Run(form =>
            {
                TextBox count = Ui.Box(form, "textBox1");
                count.Focus();
                // Focus has to be on textBox1 before the key is sent, because the test then checks
                // that focus moved on to textBox2.
                Ui.Pump(() => form.ActiveControl == count);
                var enter = new KeyEventArgs(Keys.Return);
                // OnKeyDown is protected on Control, so it is invoked through reflection. The
                // form's handler must mark the Return key as handled.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(count, new object[] { enter });
                Assert.True(enter.Handled);
                Assert.Same(Ui.Box(form, "textBox2"), form.ActiveControl);
            });
        }

        [Fact]
        public void Open_needs_activation()
        {
            Ui.Run(form =>
            {
                // Opening is refused without activation even when no grid has been built.
                Ui.Click(form, "بازکردنToolStripMenuItem");
                Assert.Equal("اعلان: لطفا ابتدا برنامه را فعال نمایید", Ui.Dialogs.Last());
            });
        }

        [Fact]
        public void Print_needs_activation()
        {
            Ui.Run(form =>
            {
                Example(form);
                // Printing is refused even for a calculated example.
                Ui.Click(form, "چاپToolStripMenuItem");
                Assert.Equal("اعلان: لطفا ابتدا برنامه را فعال نمایید", Ui.Dialogs.Last());
            });
        }

        [Fact]
        public void About_calendar_bug_report_and_entropy_help_open_their_dialogs()
        {
            Ui.Run(form =>
            {
                // The four items raise their dialogs in this order after the startup entry, so
                // entries 1 to 4 are checked by index.
                Ui.Click(form, "دربارهToolStripMenuItem");
                Ui.Click(form, "تقویمToolStripMenuItem");
                Ui.Click(form, "گزارشاشکالToolStripMenuItem");
                Ui.Click(form, "button12");
                Assert.Equal(new[] { "درباره: AboutBox1", "تقویم: Form4" }, Ui.Dialogs.Skip(1).Take(2));
                Assert.StartsWith("گزارش خطا: هر گونه خطایی را به ایمیل زیر اطلاع دهید", Ui.Dialogs[3]);
                Assert.Equal("اعلان: با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود.", Ui.Dialogs[4]);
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
        public void Calculator_starts_the_calculator()
        {
            // A bin folder five levels above the test output directory is put first on PATH, with
            // ':' as separator, so the program the menu item starts is searched for there first.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/bin"));
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            Ui.Run(form =>
            {
                Ui.Click(form, "ماشینحسابToolStripMenuItem");
                // The started process is matched by a name ending in xcalc, and it is killed so it
                // does not outlive the test.
                Func<Process> calculator = () => Process.GetProcesses().FirstOrDefault(p => p.ProcessName.EndsWith("xcalc"));
                Ui.Pump(() => calculator() != null);
                calculator().Kill();
            });
        }

        [Fact]
        public void Exit_and_closing_ask_first()
        {
            Ui.Run(form =>
            {
                // Declining the exit item and then closing the form both ask the same warning. The
                // form stays visible, so exactly two warnings are counted.
                Ui.Click(form, "خروجToolStripMenuItem", "No");
                form.Close();
                Assert.True(form.Visible);
                Assert.Equal(2, Ui.Dialogs.Count(d => d == "هشدار: آیا مطمئن هستید"));
            });
        }
    }
}
