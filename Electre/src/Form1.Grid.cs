/*
 * Handles the main decision form's menu, grid-building, cell-width, display, entropy-weighting and
 * charting events, where the matrix is a set of text boxes found by name each time rather than
 * held in arrays. Alternatives are indexed i from 9 to x+8 and criteria j from 9 to y+8. A cell is
 * named "tb"+alternative+"-"+criterion, alongside header boxes "tbsoton" (alternative), "tbsatr"
 * (criterion) and "tbv" (criterion weight). The background worker adds each box from index 10
 * onward next to its already present neighbour, so the index-9 boxes must exist before it runs.
 * Every other handler then relies on the same names and on the shared fields x, y, a and
 * calculated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
namespace topsis3
{
    public partial class Form1 : Form
    {
        private void تاپسیسچیستToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing a URL to Process.Start hands it to the shell, which opens it in the default
            // browser.
            System.Diagnostics.Process.Start("http://www.decision-tools.example");
        }

        private void گزارشاشکالToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("هر گونه خطایی را به ایمیل زیر اطلاع دهید \n ایمیل : support@decision-tools.example", "گزارش خطا");
        }

        private void جدیدToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);

            // Only Yes clears the matrix; No leaves the grid and its values untouched.
            if (dr == DialogResult.Yes)
            {
                reset_matris();
            }
            else if (dr == DialogResult.No)
            {

            }
        }
        private void ماشینحسابToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shell resolves this name to the system calculator.
            System.Diagnostics.Process.Start("calc");
        }
        private void button8_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {


        }
        private void تقویمToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 calendar = new Form4();
            calendar.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the modal loop returns.
            calendar.Dispose();
        }

        private void دربارهToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
            about.Dispose();
        }

        private void خریدنرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stored setting tbs is compared with a fixed value; a match shows a message,
            // otherwise Form5 is shown modally and the web page opens only after that dialog
            // closes.
            if (Properties.Settings.Default.tbs == "EL110")
            {
                MessageBox.Show("نرم افزار شما فعال است");
            }
            else
            {


                Form5 MYFORM = new Form5();
                MYFORM.ShowDialog();
                System.Diagnostics.Process.Start(@"http://decision-tools.example/electre/90-electre-solver/534-electre-solver.html");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            // Yes lets the close go ahead; No sets Cancel so the form stays open.
            if (dr == DialogResult.Yes)
            {
            }
            else if (dr == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Widens every grid box by one pixel per click, up to 80. Only Size changes and Location
        /// is left alone, so the 80-pixel spacing set by BG_DoWork keeps neighbouring boxes from
        /// overlapping at any allowed width.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            // This button and button9 keep a between 50 and 80: at a = 79 one click gives 80, and
            // further clicks change nothing.
            if (a < 80)
            {
                a++;

                for (int j = 9; j <= y + 8; j++)
                {
                    TextBox tbv = (this.Controls.Find("tbv" + j, true).FirstOrDefault() as TextBox);
                    TextBox tbsatr = (this.Controls.Find("tbsatr" + j, true).FirstOrDefault() as TextBox);
                    // The criterion name and weight boxes for criterion j share one Size value,
                    // followed by every cell of that criterion.
                    tbsatr.Size = tbv.Size = new Size(a, 20);
                    for (int i = 9; i <= x + 8; i++)
                    {
                        TextBox tb = (this.Controls.Find("tb" + i + "-" + j, true).FirstOrDefault() as TextBox);
                        tb.Size = new Size(a, 20);
                    }
                    // The last row brings the bar to 100; with y = 4 the rows give 25, 50, 75, 100.
                    progressBar1.Value = (j - 8) * 100 / y;
                }
                for (int i = 9; i <= x + 8; i++)
                {

                    // The tbnnn and tbnr boxes are looked up only when calculated is true, since
                    // only then are they expected to be present.
                    if (calculated == true)
                    {
                        TextBox tbnnn = (this.Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox);
                        TextBox tbnr = (this.Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox);
                        tbnnn.Size = tbnr.Size = new Size(a, 20);
                    }
                    TextBox tbsoton = (this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox);
                    tbsoton.Size = new Size(a, 20);
                    // With x = 5 the alternative loop sets the bar to 20, 40, 60, 80 and 100.
                    progressBar1.Value = (i - 8) * 100 / x;
                }
                // textBox3 shows the current width so the user can see where the 50 to 80 range
                // stands.
                textBox3.Text = a.ToString();

            }
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Mirror of button8_Click_1: narrows every box by one pixel per click while a is above 50.
        /// With a = 51 one click gives 50, and further clicks do nothing.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {

            progressBar1.Visible = true;
            if (a > 50)
            {
                a--;

                for (int j = 9; j <= y + 8; j++)
                {
                    TextBox tbv = (this.Controls.Find("tbv" + j, true).FirstOrDefault() as TextBox);
                    TextBox tbsatr = (this.Controls.Find("tbsatr" + j, true).FirstOrDefault() as TextBox);
                    tbsatr.Size = tbv.Size = new Size(a, 20);
                    for (int i = 9; i <= x + 8; i++)
                    {
                        TextBox tb = (this.Controls.Find("tb" + i + "-" + j, true).FirstOrDefault() as TextBox);
                        tb.Size = new Size(a, 20);
                    }
                    progressBar1.Value = (j - 8) * 100 / y;
                }
                for (int i = 9; i <= x + 8; i++)
                {

                    if (calculated == true)
                    {
                        TextBox tbnnn = (this.Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox);
                        TextBox tbnr = (this.Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox);
                        tbnnn.Size = tbnr.Size = new Size(a, 20);
                    }
                    TextBox tbsoton = (this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox);
                    tbsoton.Size = new Size(a, 20);
                    progressBar1.Value = (i - 8) * 100 / x;
                }
                textBox3.Text = a.ToString();
            }
            progressBar1.Visible = false;
        }
        /// <summary>
        /// Builds the rest of the grid on the worker thread. Each change to a form control goes
        /// through Invoke, which runs the delegate on the UI thread and waits for it to finish.
        /// </summary>
        private void BG_DoWork(object sender, DoWorkEventArgs e)
        {

            this.Invoke((MethodInvoker)(() =>
            {
                progressBar1.Visible = true;
                // Auto-scrolling is off while boxes are added and is turned back on in the final
                // Invoke.
                panel1.AutoScroll = false;
            }));
            //headers
            for (int i = 10; i <= x + 8; i++)
            {
                TextBox tb_name = new TextBox();
                // Each alternative header is positioned from the one before it (i - 1), added in
                // the previous pass, so the loop must run in ascending order starting at 10. The
                // headers stack 25 pixels apart going down.
                TextBox c = (this.Controls.Find("tbsoton" + (i - 1), true).FirstOrDefault() as TextBox);
                tb_name.Size = new Size(a, 20);
                tb_name.Location = new Point(c.Location.X, c.Location.Y + 25);
                tb_name.BackColor = Color.Aqua;
                tb_name.Name = "tbsoton" + i;
                tb_name.KeyDown += grid_KeyDown;
                // The default label ends in i - 8, so tbsoton10 is numbered 2, following the
                // existing tbsoton9.
                tb_name.Text = "گزینه" + (i - 8);
                this.Invoke((MethodInvoker)(() =>
                {
                    panel1.Controls.Add(tb_name);
                    // Because Invoke blocks until the delegate runs, the captured loop variable i
                    // still holds this pass's value. With x = 4 and i = 10 the bar shows 50.
                    progressBar1.Value = (i - 8) * 100 / x;
                }));
            }
            for (int i = 10; i <= y + 8; i++)
            {
                TextBox tb_name = new TextBox();
                TextBox c = (this.Controls.Find("tbsatr" + (i - 1), true).FirstOrDefault() as TextBox);
                tb_name.Size = new Size(a, 20);
                // Criterion name boxes step 80 pixels to the right of their predecessor, the same
                // spacing used for weights and cells.
                tb_name.Location = new Point(c.Location.X + 80, c.Location.Y);
                tb_name.BackColor = Color.Aqua;
                tb_name.Name = "tbsatr" + i;
                tb_name.KeyDown += grid_KeyDown;
                tb_name.Text = "معیار" + (i - 8);

                this.Invoke((MethodInvoker)(() =>
                {
                    panel1.Controls.Add(tb_name);
                }));
            }
            // vaznehaaa
            for (int i = 10; i <= y + 8; i++)
            {
                TextBox tb_name = new TextBox();
                // Weight boxes follow the same chain, each placed 80 pixels right of tbv(i - 1).
                TextBox c = (this.Controls.Find("tbv" + (i - 1), true).FirstOrDefault() as TextBox);
                tb_name.Size = new Size(a, 20);
                tb_name.Location = new Point(c.Location.X + 80, c.Location.Y);
                tb_name.BackColor = Color.Azure;
                tb_name.RightToLeft = RightToLeft.No;
                tb_name.Name = "tbv" + i;
                tb_name.KeyDown += grid_KeyDown;
                this.Invoke((MethodInvoker)(() =>
                {
                    panel1.Controls.Add(tb_name);
                }));
            }
            //maiain
            for (int j = 10; j <= y + 8; j++)
                for (int i = 9; i <= x + 8; i++)
                {
                    // Cancellation is checked only between cells. Returning with e.Cancel set
                    // makes RunWorkerCompleted see Cancelled and reset the matrix, which discards
                    // the partly built grid.
                    if (BG.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    TextBox tb = new TextBox();
                    // A cell is placed from its left neighbour in the same alternative, tb i-(j -
                    // 1). Criterion 9 cells must therefore already exist, which is why j starts at
                    // 10 while i starts at 9.
                    TextBox c = (this.Controls.Find("tb" + i + "-" + (j - 1), true).FirstOrDefault() as TextBox);
                    tb.Size = new Size(a, 20);

                    tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    tb.Location = new Point(c.Location.X + 80, c.Location.Y);
                    tb.Name = "tb" + i + "-" + j;
                    tb.KeyDown += grid_KeyDown;
                    tb.RightToLeft = RightToLeft.No;

                    this.Invoke((MethodInvoker)(() =>
                    {
                        panel1.Controls.Add(tb);
                        // Progress follows the criterion: with y = 4, cells of criterion 10 show
                        // 50 and those of criterion 12 show 100.
                        progressBar1.Value = (j - 8) * 100 / y;
                    }));

                }
            //checkbox
            for (int j = 0; j < y; j++)
            {
                // One check box per criterion along the top, spaced 80 pixels like the cells: j =
                // 0 sits at Left 26 and j = 2 at Left 186.
                CheckBox chk = new CheckBox();
                chk.Top = 56;
                // The check boxes are named chk1 to chkY with 1-based indices, while the other
                // controls use 9-based ones; the other handlers look them up as "chk" + (j - 8).
                chk.Left = 26 + j * 80;
                chk.Name = "chk" + (j + 1);
                chk.RightToLeft = RightToLeft.No;
                chk.CheckAlign = ContentAlignment.MiddleRight;

                this.Invoke((MethodInvoker)(() =>
                {
                    panel1.Controls.Add(chk);
                    // This bar peaks at (y - 1) * 100 / y, for example 75 with y = 4, since j
                    // stops at y - 1.
                    progressBar1.Value = j * 100 / y;
                }));
            }
            // Tab order bases: alternative headers count up from 1000, criterion names from 2000
            // and weights from 3000. Tab, and Enter through grid_KeyDown, therefore visit
            // alternative headers before criterion names and criterion names before weights.
            int m = 1000;
            int l = 2000;
            int o = 3000;
            this.Invoke((MethodInvoker)(() =>
            {
                for (int i = 9; i <= y + 8; i++)
                {
                    TextBox tbsatr = (this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox);

                    tbsatr.TabIndex = l;
                    l++;

                    TextBox tbv = (this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox);
                    tbv.TabIndex = o;
                    o++;
                    // The alternative headers are renumbered on every criterion pass, so they keep
                    // the last batch. With x = 2 and y = 3, tbsoton9 ends at 1004 and tbsoton10 at
                    // 1005, which stays below 2000 while x * y is at most 1000.
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox tbsoton = (this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as TextBox);

                        tbsoton.TabIndex = m;
                        m++;
                    }

                }
            }));

            // done
            this.Invoke((MethodInvoker)(() =>
            {
                progressBar1.Visible = false;
                panel1.AutoScroll = true;
                textBox4.Text = "ماتریس با موفقیت ساخته شد. حال ماتریس را مقدار دهی و وزن دهی و سپس روی دکمه محاسبه کلیک نمایید." +
                    "میتوانید از Enter به جای TAB استفاده نمایید.";
            }));
        }

        private void button10_Click(object sender, EventArgs e)
        {

        }

        private void BG_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Cancelled is tested before Error. A successful run needs nothing here because DoWork
        /// already restored the panel and wrote the status text.
        /// </summary>
        private void BG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                reset_matris();
                MessageBox.Show("عملیات لغو گردید", "اعلان");
            }
            else if (e.Error != null)
            {
                MessageBox.Show("خطا: " + e.Error.Message);
            }
            else
            {

            }
        }
        /// <summary>
        /// Shows one of three stored flat arrays in the grid, chosen by exact item text, so
        /// changing a combo item's text stops its branch from matching. Values are laid out
        /// criterion by criterion, so index = (criterion - 9) * x + (alternative - 9); with x = 3,
        /// cell tb11-10 reads index 5.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem.ToString() == "ماتریس تصمیم")
            {
                int ind = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        c.Text = decision_values[ind].ToString();
                        ind++;
                    }
                }
            }
            if (comboBox1.SelectedItem.ToString() == "ماتریس نرمال شده")
            {
                int ind = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        c.Text = normalized_values[ind].ToString();
                        ind++;
                    }
                }
            }
            if (comboBox1.SelectedItem.ToString() == "ماتریس وزن دهی شده")
            {
                int ind = 0;
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        c.Text = weighted_values[ind].ToString();
                        ind++;
                    }
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Computes Shannon entropy weights into the tbv boxes when radioButton1 is checked, using
        /// the grid cells themselves as scratch space and restoring them afterwards. For x = 2, a
        /// criterion with values 1 and 3 gives p = 0.25 and 0.75, entropy 0.811 and divergence
        /// 0.189. A criterion with 2 and 2 gives entropy 1 and divergence 0, so the weights come
        /// out 1 and 0.
        /// </summary>
        public void entropy_weights()
        {
            // c2 keeps the entered values, since the normalization below overwrites the cell
            // texts.
            double[] c2 = new double[x * y];
            int ind = 0;
            for (int i = 9; i <= y + 8; i++)
            {
                for (int j = 9; j <= x + 8; j++)
                {
                    TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                    // double.Parse uses the current culture and throws FormatException on text
                    // that is not a number, including an empty cell.
                    c2[ind] = double.Parse(c.Text);
                    ind++;
                }
            }
            if (radioButton1.Checked)
            {
                for (int i = 9; i <= y + 8; i++)
                {
                    double sum = 0;
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        // A zero becomes 1e-11 because ln(0) is negative infinity and 0 times that
                        // is NaN, which would spread through the sums. The altered text is later
                        // overwritten from c2, which still holds the 0.
                        if (double.Parse(c.Text) == 0)
                        {
                            c.Text = "0.00000000001";
                        }
                        sum += double.Parse(c.Text);
                    }
                    double ans = 0;
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        // Each value is divided by its criterion's total, so the values of one
                        // criterion across all alternatives sum to 1.
                        ans = double.Parse(c.Text) / sum;
                        c.Text = ans.ToString();
                        c.TextAlign = HorizontalAlignment.Left;
                    }
                }
                //entropy algorithm
                double[] divergence = new double[y];
                double k = 0, value = 0, sum2 = 0;
                for (int i = 9; i <= y + 8; i++)
                {

                    double sum3 = 0;
                    // k = 1 / ln x scales the entropy so that equal shares across x alternatives
                    // give exactly 1.
                    k = 1 / Math.Log(x);
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        value = double.Parse(c.Text);
                        // The sign is dropped before taking the logarithm, because the log of a
                        // negative number is NaN.
                        if (value < 0)
                        {
                            value = -1 * value;
                        }
                        sum3 += value * Math.Log(value);

                    }
                    double amlEntropy = -(k) * sum3;
                    // Divergence 1 - entropy is larger when a criterion separates the alternatives
                    // more, and sum2 collects the divergences for normalization.
                    divergence[i - 9] = 1 - amlEntropy;
                    sum2 += divergence[i - 9];
                }

                for (int i = 9; i <= y + 8; i++)
                {
                    // Dividing by sum2 makes the weights total 1 before rounding; rounding to six
                    // places can leave the displayed total slightly off 1.
                    divergence[i - 9] = Math.Round((divergence[i - 9] / sum2), 6);
                    TextBox c = (this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox);
                    c.Text = divergence[i - 9].ToString();
                }



                ind = 0;
                // Restoring walks the grid in the same order as the copy into c2.
                for (int i = 9; i <= y + 8; i++)
                {
                    for (int j = 9; j <= x + 8; j++)
                    {
                        TextBox c = (this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox);
                        c.Text = c2[ind].ToString();
                        ind++;

                    }
                }
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            MessageBox.Show("با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود.", "اعلان");

        }

        private void سایتپارسمدیرToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.decision-tools.example/electre");
            System.Diagnostics.Process.Start(@"http://www.decision-tools.example");
        }

        private void فعالسازینرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// FilterIndex is 1-based and follows the Filter order, so 1 saves PNG and 2 saves JPEG.
        /// Any exception from SaveImage, such as a write failure, is shown in a message box.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PNG Image|*.png|JPeg Image|*.jpg";
            dlg.Title = "Save Chart As Image File";
            dlg.FileName = "chart.png";
            dlg.RestoreDirectory = true;
            DialogResult r = dlg.ShowDialog();
            if ((r == DialogResult.OK) && (dlg.FileName != ""))
            {
                try
                {

                    if (dlg.CheckPathExists)
                    {
                        if (dlg.FilterIndex == 2)
                            this.chart1.SaveImage(dlg.FileName, ChartImageFormat.Jpeg);
                        else if (dlg.FilterIndex == 1)
                            this.chart1.SaveImage(dlg.FileName, ChartImageFormat.Png);
                    }
                    else
                    {
                        MessageBox.Show("آدرس مورد نظر وجود ندارد");

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Draws one column per alternative, labelled with its header text and with height taken
        /// from dominance_counts. The chart is rebuilt from scratch, so it reflects the current
        /// header texts.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series.Clear();
            this.chart1.Palette = ChartColorPalette.None;
            chart1.Titles.Clear();
            this.chart1.Titles.Add("نمودار مقایسه گزینه ها");

            this.chart1.Series.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            for (int j = 9; j <= x + 8; j++)
            {
                TextBox tbsoton = (this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as TextBox);
                string soton = tbsoton.Text;
                // dominance_counts is indexed by alternative, so it must hold at least x values.
                series1.Points.AddXY(soton, dominance_counts[j - 9]);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Draws one column per criterion from the name and weight boxes. Y values are passed as
        /// the weight text rather than a parsed number.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            this.chart1.Palette = ChartColorPalette.None;
            chart1.Titles.Clear();
            chart1.Titles.Add("نمودار مقایسه وزن ها");
            this.chart1.Series.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            for (int j = 9; j <= y + 8; j++)
            {
                TextBox tbsatr = (this.Controls.Find("tbsatr" + j, true).FirstOrDefault() as TextBox);
                TextBox tbv = (this.Controls.Find("tbv" + j, true).FirstOrDefault() as TextBox);
                string soton = tbsatr.Text;
                series1.Points.AddXY(soton, tbv.Text);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Enter moves focus to the next control in tab order, as set in BG_DoWork. Handled stops
        /// the key from reaching the text box once a next control exists.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        /// <summary>
        /// Same Enter-to-next-control behaviour as grid_KeyDown, for textBox1.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        /// <summary>
        /// The reverse of the purchase menu check: Form2 opens modally only while the tbs setting
        /// does not match the fixed value.
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.tbs != "EL110")
            {
                Form2 MYFORM = new Form2();
                MYFORM.ShowDialog();
            }
            else
            {
                MessageBox.Show("نرم افزار شما فعال گردیده است");
            }
        }
    }
}
