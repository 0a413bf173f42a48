/*
 * Builds and runs a grid of TextBoxes for Shannon-entropy weighting. The grid holds alternatives
 * (tbsoton), criterion names (tbsatr), weights (tbv) and cells (tb + alternative index + criterion
 * index), and every box is reached only by name through Controls.Find, with indices starting at 9.
 * The form fields x (alternatives), y (criteria) and a (box width) size every loop. BG_DoWork adds
 * the boxes from index 10 on a BackgroundWorker and places each one relative to the box before it,
 * so the index-9 boxes must already exist. entropy_weights turns the cells into proportions and
 * writes normalised weights into the tbv boxes, and comboBox1 later refills the same cells from
 * result arrays kept on the form.
 */
namespace topsis3
{
    using Microsoft.VisualBasic;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class Form1 : Form
    {
        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so Dispose releases the
        /// about box once the dialog returns.
        /// </summary>
        private void دربارهToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
            about.Dispose();
        }

        private void خریدنرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Compares the stored setting tb with a fixed value. On a match only a message is
            // shown; otherwise Form5 opens modally and, after it closes, Process.Start opens a web
            // page in the default browser.
            if (Properties.Settings.Default.tb == "ent110")
            {
                MessageBox.Show("نرم افزار شما فعال است");
            }
            else
            {
                Form5 form = new Form5();
                form.ShowDialog();
                Process.Start("http://vendor-site.example/entropy-shannon/97-entropy-shannon-solver/529-entropy-shannon-solver.html");
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With YesNo buttons the result is Yes or No. Only No sets e.Cancel, so the form
            // closes on Yes and stays open on No.
            DialogResult result = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (result != DialogResult.Yes)
            {
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        

        
        /// <summary>
        /// Every box is looked up by name here and in button9_Click, so each name in the ranges
        /// 9..y+8 and 9..x+8 must exist; FirstOrDefault gives null for a missing name and the Size
        /// assignment then throws.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            this.progressBar1.Visible = true;
            // The cell width a is kept between 50 and 80. Each click widens every criterion,
            // weight, cell, alternative and result box by one pixel.
            if (this.a < 80)
            {
                this.a++;
                // Each pass covers one criterion: its name box, its weight box and the cell tb+j+i
                // of every alternative j.
                for (int i = 9; i <= (this.y + 8); i++)
                {
                    TextBox tbv = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                    TextBox tbsatr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                    tbsatr.Size = tbv.Size = new Size(this.a, 20);
                    for (int j = 9; j <= (this.x + 8); j++)
                    {
                        (this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                    }
                    // Progress here is (i-8)*100/y, which reaches 100 on the last row. For example,
                    // y=4 gives 25, 50, 75 and 100.
                    this.progressBar1.Value = ((i - 8) * 100) / this.y;
                }

                // The second pass covers the x alternative boxes and, after a calculation, their
                // result boxes; the progress value starts over from the first alternative.
                for (int k = 9; k <= (this.x + 8); k++)
                {
                    // The result boxes exist only while calculated is set.
                    if (this.calculated)
                    {
                        (this.Controls.Find("tbnnn" + k, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                        (this.Controls.Find("tbnr" + k, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                    }
                    (this.Controls.Find("tbsoton" + k, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                    this.progressBar1.Value = ((k - 8) * 100) / this.x;
                }
                // textBox3 shows the current width after each step.
                this.textBox3.Text = this.a.ToString();
            }
            this.progressBar1.Visible = false;
        }

        /// <summary>
        /// Mirrors button8_Click_1 but narrows by one pixel down to a floor of 50. For example a=51
        /// becomes 50, and later clicks change nothing.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            this.progressBar1.Visible = true;
            if (this.a > 50)
            {
                this.a--;
                // Same criterion pass as the widening handler: name, weight and every cell of that
                // criterion.
                for (int i = 9; i <= (this.y + 8); i++)
                {
                    TextBox tbv = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                    TextBox tbsatr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                    tbsatr.Size = tbv.Size = new Size(this.a, 20);
                    for (int j = 9; j <= (this.x + 8); j++)
                    {
                        (this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                    }
                    this.progressBar1.Value = ((i - 8) * 100) / this.y;
                 }
                for (int k = 9; k <= (this.x + 8); k++)
                {
                    // The tbnnn and tbnr boxes are resized only while calculated is set.
                    if (this.calculated)
                    {
                        TextBox tbnnn = this.Controls.Find("tbnnn" + k, true).FirstOrDefault() as TextBox;
                        TextBox tbnr = this.Controls.Find("tbnr" + k, true).FirstOrDefault() as TextBox;
                        tbnnn.Size = tbnr.Size = new Size(this.a, 20);
                    }
                    (this.Controls.Find("tbsoton" + k, true).FirstOrDefault() as TextBox).Size = new Size(this.a, 20);
                    this.progressBar1.Value = ((k - 8) * 100) / this.x;
                }
                // Keeps the width display in textBox3 in step with a.
                this.textBox3.Text = this.a.ToString();
            }
            this.progressBar1.Visible = false;
        }

        /// <summary>
        /// This runs on the worker thread. New boxes are built here, but every Controls.Add,
        /// progress update and the tab order go through Invoke onto the UI thread.
        /// </summary>
        private void BG_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs the delegate on the UI thread and blocks the worker until it finishes,
            // so the bar is visible and scrolling is off before any box is added.
            this.Invoke(new MethodInvoker(() =>
            {
                this.progressBar1.Visible = true;
                this.panel1.AutoScroll = false;
            }));
            // Index 9 already exists, so the loop starts at 10 and places each alternative box 25
            // px below the previous one. With x=3 it adds tbsoton10 and tbsoton11, numbered 2 and
            // 3 in their text.
            for (int i = 10; i <= (this.x + 8); i++)
            {
                TextBox tb_name = new TextBox();
                TextBox before = this.Controls.Find("tbsoton" + (i - 1), true).FirstOrDefault() as TextBox;
                tb_name.Size = new Size(this.a, 20);
                tb_name.Location = new Point(before.Location.X, before.Location.Y + 25);
                tb_name.BackColor = Color.Aqua;
                tb_name.Name = "tbsoton" + i;
                tb_name.KeyDown += this.grid_KeyDown;
                tb_name.Text = "گزینه" + (i - 8);
                // Because Invoke is synchronous, the captured loop variable i still holds this
                // pass's value when the progress is computed on the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_name);

                    this.progressBar1.Value = ((i - 8) * 100) / this.x;
                }));
            }
            // Criterion name boxes run to the right at a fixed 80 px step, matching the upper
            // limit of a, and each is labelled with its number j-8.
            for (int j = 10; j <= (this.y + 8); j++)
            {
                TextBox tb_name = new TextBox();
                TextBox before = this.Controls.Find("tbsatr" + (j - 1), true).FirstOrDefault() as TextBox;
                tb_name.Size = new Size(this.a, 20);
                tb_name.Location = new Point(before.Location.X + 80, before.Location.Y);
                tb_name.BackColor = Color.Aqua;
                tb_name.Name = "tbsatr" + j;
                tb_name.KeyDown += this.grid_KeyDown;
                tb_name.Text = "معیار" + (j - 8);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_name);
                }));
            }
            // Weight boxes use the same 80 px step and are right-aligned. They start empty, for
            // the user or for entropy_weights to fill.
            for (int k = 10; k <= (this.y + 8); k++)
            {
                TextBox tb_name = new TextBox();
                TextBox before = this.Controls.Find("tbv" + (k - 1), true).FirstOrDefault() as TextBox;
                tb_name.Size = new Size(this.a, 20);
                tb_name.Location = new Point(before.Location.X + 80, before.Location.Y);
                tb_name.BackColor = Color.GreenYellow;
                tb_name.TextAlign = HorizontalAlignment.Right;
                tb_name.Name = "tbv" + k;
                tb_name.KeyDown += this.grid_KeyDown;
                this.Invoke(new MethodInvoker(() =>
                {
                    this.panel1.Controls.Add(tb_name);
                }));
            }
            // For each new criterion l from 10, one cell per alternative m is placed 80 px to the
            // right of that alternative's cell for l-1. The cells for criterion 9 must already
            // exist.
            for (int l = 10; l <= (this.y + 8); l++)
            {
                for (int m = 9; m <= (this.x + 8); m++)
                {
                    // Cancellation is checked only here, once before each cell. Returning with
                    // e.Cancel set lets RunWorkerCompleted see Cancelled.
                    if (this.BG.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    TextBox tb = new TextBox();
                    TextBox before = this.Controls.Find("tb" + m + (l - 1), true).FirstOrDefault() as TextBox;
                    tb.Size = new Size(this.a, 20);
                    tb.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    tb.Location = new Point(before.Location.X + 80, before.Location.Y);
                    tb.Name = "tb" + m + l;
                    tb.KeyDown += this.grid_KeyDown;
                    tb.TextAlign = HorizontalAlignment.Right;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.panel1.Controls.Add(tb);
                        // Progress follows the criterion column. With y=4, l=10, 11 and 12 give
                        // 50, 75 and 100.
                        this.progressBar1.Value = ((l - 8) * 100) / this.y;
                    }));
                  }
            }
            // Tab order puts alternatives from 1000, criterion names from 2000 and weights from
            // 3000. Enter follows the same order through grid_KeyDown.
            int alternativeTab = 1000;
            int nameTab = 2000;
            int weightTab = 3000;
            // Tab indices are set on the UI thread in one Invoke after all boxes are added.
            this.Invoke(new MethodInvoker(() =>
            {
                for (int n = 9; n <= (this.y + 8); n++)
                {
                    (this.Controls.Find("tbsatr" + n, true).FirstOrDefault() as TextBox).TabIndex = nameTab;
                    nameTab++;
                    (this.Controls.Find("tbv" + n, true).FirstOrDefault() as TextBox).TabIndex = weightTab;
                    weightTab++;
                    // Alternatives are renumbered on every row pass, so alternativeTab ends at 1000+x*y. It
                    // stays below the criterion range only while x*y is at most 1000.
                    for (int m = 9; m <= (this.x + 8); m++)
                    {
                        (this.Controls.Find("tbsoton" + m, true).FirstOrDefault() as TextBox).TabIndex = alternativeTab;
                        alternativeTab++;
                    }
                }
            }));
            // The last UI step hides the bar, turns scrolling back on and shows the instructions
            // in textBox4.
            this.Invoke(new MethodInvoker(() =>
            {
                this.progressBar1.Visible = false;
                this.panel1.AutoScroll = true;
                this.textBox4.Text = "ماتریس با موفقیت ساخته شد. حال ماتریس را مقدار دهی و وزن دهی و سپس روی دکمه محاسبه کلیک نمایید.میتوانید از Enter به جای TAB استفاده نمایید.";
            }));
        }

        private void button10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the percentage passed to ReportProgress onto the bar.
        /// </summary>
        private void BG_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs after BG_DoWork ends. On cancel it calls reset_matris and shows a notice; on an
        /// exception it shows the error message; on success it does nothing more, because BG_DoWork
        /// already wrote the status text.
        /// </summary>
        private void BG_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.reset_matris();
                MessageBox.Show("عملیات لغو گردید", "اعلان");
            }
            else if (e.Error != null)
            {
                MessageBox.Show("خطا: " + e.Error.Message);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each view is chosen by its display text. It refills the same cells from a flat array
            // in row-major order: criterion row first, then alternative. This is the order
            // entropy_weights uses to fill normalized_values.
            if (this.comboBox1.SelectedItem.ToString() == "ماتریس تصمیم")
            {
                // ind walks the cells in criterion-then-alternative order, so ind = (i-9)*x +
                // (j-9). With x=3, i=10 and j=11 it is 5, and decision_values needs at least x*y
                // entries.
                int ind = 0;

                for (int i = 9; i <= (this.y + 8); i++)
                {
                    for (int j = 9; j <= (this.x + 8); j++)
                    {
                        TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;
                        tb.Text = this.decision_values[ind].ToString();

                        ind++;
                    }
                }

            }


            // Shows normalized_values as entropy_weights filled it, rounded to 6 places, in the
            // same index order.
            if (this.comboBox1.SelectedItem.ToString() == "ماتریس نرمال شده")
            {
                int ind = 0;
                for (int i = 9; i <= (this.y + 8); i++)
                {

                    for (int j = 9; j <= (this.x + 8); j++)
                    {

                        TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;
                        tb.Text = this.normalized_values[ind].ToString();
                        ind++;
                    }

                }
               
            }


            // Same walk over weighted_values; the array must hold x*y entries.
            if (this.comboBox1.SelectedItem.ToString() == "ماتریس وزن دهی شده")
            {
                int ind = 0;
                for (int i = 9; i <= (this.y + 8); i++)
                {
                    for (int j = 9; j <= (this.x + 8); j++)
                    {
                        TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;
                        tb.Text = this.weighted_values[ind].ToString();
                        ind++;
                    }
                }
               
            }


            // Positive and negative ideal view. Each criterion row shows positive_ideal in column 9 and
            // negative_ideal in column 10, so this view needs at least two alternatives.
            if (this.comboBox1.SelectedItem.ToString() == "راه حل بهینه مثبت و منفی")
            {
                // Here ind counts criteria, one ideal pair per criterion. Every cell of the row is
                // cleared first, so only the two ideal columns show values.
                int ind = 0;
               
                for (int jh = 9; jh <= (this.y + 8); jh++)
                {
                    for (int k = 9; k <= (this.x + 8); k++)
                    {
                        TextBox tb = this.Controls.Find("tb" + k + jh, true).FirstOrDefault() as TextBox;
                        tb.Text = "";
                    }
                    TextBox positive = this.Controls.Find("tb" + 9 + jh, true).FirstOrDefault() as TextBox;
                    positive.Text = this.positive_ideal[ind].ToString();
                  
                    TextBox negative = this.Controls.Find("tb" + 10 + jh, true).FirstOrDefault() as TextBox;
                    negative.Text = this.negative_ideal[ind].ToString();
                  

                    ind++;
                }
               
            }
            // Distance view. Row 9 takes positive_distance and row 10 takes negative_distance, one value per
            // alternative, so it needs at least two criteria.
            if (this.comboBox1.SelectedItem.ToString() == "اندازه فاصله مثبت و منفی")
            {
                // Here ind counts alternatives. All cells are cleared before the two distance rows
                // are written.
                int ind = 0;

                for (int i = 9; i <= (this.y + 8); i++)
                {
                    for (int j = 9; j <= (this.x + 8); j++)
                    {
                        TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;
                        tb.Text = "";
                    }
                }

                for (int k = 9; k <= (this.x + 8); k++)
                {
                    TextBox positive = this.Controls.Find("tb" + k + 9, true).FirstOrDefault() as TextBox;
                    positive.Text = this.positive_distance[ind].ToString();
                    
                    TextBox negative = this.Controls.Find("tb" + k + 10, true).FirstOrDefault() as TextBox;
                    negative.Text = this.negative_distance[ind].ToString();
                    
                    ind++;
                }
               
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs every cell to hold a number, because double.Parse throws on empty or non-numeric
        /// text. It also needs x of at least 2, since scale = 1/ln x and ln 1 is 0. The proportions
        /// are written back into the cells, replacing the entered values.
        /// </summary>
        public void entropy_weights()
        {
            int ind = 0;
            for (int i = 9; i <= (this.y + 8); i++)
            {
                double rowSum = 0.0;
                for (int j = 9; j <= (this.x + 8); j++)
                {
                    TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;

                    // A zero would make the later p*ln(p) into 0 times negative infinity, which is
                    // NaN. Replacing it with 1e-11 keeps the term finite, and the replacement is
                    // written back to the box.
                    if (double.Parse(tb.Text) == 0)
                    {
                        tb.Text = "0.00000000001";
                    }

                    // The normalisation below divides by this row sum.
                    rowSum += double.Parse(tb.Text);
                }
                double proportion = 0.0;
                for (int k = 9; k <= (this.x + 8); k++)
                {
                    TextBox tb = this.Controls.Find("tb" + k + i, true).FirstOrDefault() as TextBox;
                    // Example: values 2, 3 and 5 give a sum of 10 and proportions 0.2, 0.3 and 0.5
                    // for that criterion.
                    proportion = double.Parse(tb.Text) / rowSum;
                    tb.Text = proportion.ToString();
                    // normalized_values keeps a copy rounded to 6 places for the normalised-matrix view.
                    this.normalized_values[ind] = Math.Round(double.Parse(tb.Text), 6);
                    ind++;
                }
            }


            // One weight per criterion. divergence and entropy_constant are form fields set during
            // the loop.
            double[] weights = new double[this.y];
            double scale = 0.0;
            double p = 0.0;
            double divergenceSum = 0.0;
            for (int m = 9; m <= (this.y + 8); m++)
            {
                double sumPLogP = 0.0;
                // k = 1/ln x is the same for every criterion, so E lies between 0 and 1. With x=3,
                // k is about 0.9102.
                scale = 1.0 / Math.Log(this.x);
                entropy_constant = scale;
                for (int n = 9; n <= (this.x + 8); n++)
                {
                    // p is read back from the box text written by proportion.ToString(), not from
                    // the 6-place copy in normalized_values.
                    p = double.Parse((this.Controls.Find("tb" + n + m, true).FirstOrDefault() as TextBox).Text);
                    
                    sumPLogP += p * Math.Log(p);
                    
                }
                // For 0.2, 0.3 and 0.5 the sum of p ln p is about -1.0297, so E is about
                // 0.9102*1.0297, or 0.9372. Evenly spread values push E toward 1.
                double entropy = -scale * sumPLogP;
                // The degree of diversification is d = 1 - E, which is about 0.4882 in the
                // example. divergence keeps d before it is normalised.
                this.divergence[m - 9] = 1.0 - entropy;
                weights[m - 9] = 1.0 - entropy;
                divergenceSum += weights[m - 9];
            }
            // Each weight is d divided by the sum of all d, rounded to 6 places, so the weights
            // add up to about 1. For example, d values 0.06 and 0.18 give 0.25 and 0.75.
            for (int i = 9; i <= (this.y + 8); i++)
            {
                
                weights[i - 9] = Math.Round(weights[i - 9] / divergenceSum, 6);
                TextBox tb = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                tb.Text = weights[i - 9].ToString();
            }
        }

        /// <summary>
        /// Shows an informational message only; no weighting happens here.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            MessageBox.Show("با استفاده از تکنیک انتروپی شانون وزن دهی به صورت خودکار انجام می شود.", "اعلان");
        }

        /// <summary>
        /// Opens two web pages in the default browser, one after the other.
        /// </summary>
        private void سایتnorvenixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://vendor-site.example/entropy-shannon.html");
            Process.Start("http://www.vendor-site.example");
        }

        private void فعالسازینرمافزارToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Saves chart1 as an image. FilterIndex is 1-based and follows the pairs in Filter, so 1
        /// is PNG and 2 is JPEG. Any exception from SaveImage is shown as a message instead of
        /// escaping the handler.
        /// </summary>
        private void button11_Click_1(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "PNG Image|*.png|JPeg Image|*.jpg";
            dlg.Title = "Save Chart As Image File";
            dlg.FileName = "chart.png";
            dlg.RestoreDirectory = true;
            DialogResult result = dlg.ShowDialog();
            if ((result == DialogResult.OK) && (dlg.FileName != ""))
            {
                try
                {
                    if (dlg.CheckPathExists)
                    {
                        if (dlg.FilterIndex == 2)
                        {
                            this.chart1.SaveImage(dlg.FileName, ChartImageFormat.Jpeg);
                        }
                        else if (dlg.FilterIndex == 1)
                        {
                            this.chart1.SaveImage(dlg.FileName, ChartImageFormat.Png);
                        }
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
        /// Rebuilds chart1 as one horizontal bar series with one point per criterion: the name box
        /// text as the X label and the weight box text as the value. Clearing Series first means
        /// each switch replaces the chart rather than adding to it.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            this.chart1.Palette = ChartColorPalette.None;
            this.chart1.Titles.Clear();
            this.chart1.Titles.Add("نمودار میله ای افقی");
            this.chart1.Series.Clear();
            Series series1 = new Series();
            series1.ChartType = SeriesChartType.Bar;
            series1.IsVisibleInLegend = false;
            for (int i = 9; i <= (this.y + 8); i++)
            {
                TextBox tbsatr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                TextBox tbv = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                series1.Points.AddXY(tbsatr.Text, tbv.Text);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Same rebuild as radioButton3_CheckedChanged, but with vertical columns and its own
        /// title.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            this.chart1.Palette = ChartColorPalette.None;
            this.chart1.Titles.Clear();
            this.chart1.Titles.Add("نمودار میله ای عمودی");
            this.chart1.Series.Clear();
            Series series1 = new Series();
            series1.ChartType = SeriesChartType.Column;
            series1.IsVisibleInLegend = false;
            for (int i = 9; i <= (this.y + 8); i++)
            {
                TextBox tbsatr = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                TextBox tbv = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                series1.Points.AddXY(tbsatr.Text, tbv.Text);
            }
            this.chart1.Series.Add(series1);
        }

        /// <summary>
        /// Makes Enter act like Tab by moving focus forward to the next control in tab order, so it
        /// follows the indices set at the end of BG_DoWork. Handled marks the key as consumed. When
        /// there is no next control, Enter is left alone.
        /// </summary>
        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (GetNextControl(this.ActiveControl, true) != null))
            {
                e.Handled = true;
                GetNextControl(this.ActiveControl, true).Focus();
            }
        }

        /// <summary>
        /// Same Enter-as-Tab handling, attached to textBox1.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (this.GetNextControl(this.ActiveControl, true) != null))
            {
                e.Handled = true;
                this.GetNextControl(this.ActiveControl, true).Focus();
            }
        }

        /// <summary>
        /// Uses the opposite test to the purchase item: Form2 opens modally only when the setting
        /// tb differs from the fixed value; otherwise an activated message is shown.
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.tb != "ent110")
            {
                Form2 form = new Form2();
                form.ShowDialog();
            }
            else
            {
            MessageBox.Show("نرم افزار شما فعال گردیده است");
            }
        }
    }
}
