/*
 * Runs an ELECTRE-style outranking calculation over a grid of text boxes created at run time, and
 * manages that grid. button2_Click checks every matrix cell and weight, normalises each criterion
 * by its vector length and writes the weighted values back into the grid. It then builds
 * concordance and discordance sets and indices for each ordered pair of alternatives, compares
 * each index with its average, and counts how many alternatives each one dominates. Results are
 * copied into form-level arrays such as concordance, discordance and dominance_counts, and ranked
 * output boxes are created in panel2. Controls are found only by name, so reset_matris and
 * new_satr must keep the tb{alternative}-{criterion}, tbv, chk, tbsoton, tbnnn and tbnr names in
 * step with x and y.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Requires create_matris. A non-numeric cell or weight stops the run before any result
        /// array is written. On success the grid cells are left holding weighted values, not raw
        /// ones, so running it again starts from those weighted numbers.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            if (create_matris == false) { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", "خطا"); }
            else
            {
                // q receives each TryParse result and s only receives the parsed value. ss blocks
                // the calculation, and sss also skips the weight check after a bad matrix cell.
                bool q = false;
                double s = 0.0;
                bool ss = false;
                bool sss = false;
                progressBar1.Visible = true;

                //بررسی صحت اطلاعات ماتریس تصمیم
                for (int i = 9; i <= y + 8; i++)
                {
                    // Progress is i*100/(y+8) with i starting at 9, so with y = 3 it shows 81, 90,
                    // then 100 rather than starting near 0.
                    progressBar1.Value = ((i * 100) / (y + 8));
                    for (int j = 9; j <= x + 8; j++)
                    {
                        // Controls.Find with true also searches nested containers such as the
                        // panels the boxes were added to.
                        TextBox hh1 = this.Controls.Find("tb" + j + "-" + i, true).FirstOrDefault() as TextBox;
                        // double.TryParse and the Double.Parse calls below use the current
                        // culture, which is why the next message warns about the decimal
                        // separator.
                        q = double.TryParse(hh1.Text, out s);
                        if (q == false)
                        {
                            MessageBox.Show("ماتریس تصمیم را تکمیل کنید", "خطا");
                            MessageBox.Show("در وارد کردن اعداد اعشاری دقت نمایید. بسته به تعریف ویندوز ممکن است به جای نقطه از / به عنوان اعشار استفاده شود.", "توجه");
                            ss = true;
                            sss = true;
                            // Setting i to y + 9 makes the outer loop's next test fail, and break
                            // leaves the inner loop, so only the first bad cell is reported.
                            i = y + 9;
                            progressBar1.Visible = false;
                            break;
                        }
                    }
                }

                //بررسی صحت اطلاعات وزن شاخص ها
                if (sss == false)
                {
                    if (radioButton1.Checked == true)
                    {
                        // entropy_weights() runs only when radioButton1 is selected, before the weights
                        // are validated.
                        entropy_weights();
                    }
                    for (int i = 9; i <= y + 8; i++)
                    {

                        TextBox hh1 = this.Controls.Find("tbv" + i + "", true).FirstOrDefault() as TextBox;
                        q = double.TryParse(hh1.Text, out s);
                        if (q == false)
                        {
                            MessageBox.Show("وزن شاخص‌ها وارد نشده است", "خطا");
                            ss = true;
                            i = y + 9;
                            progressBar1.Visible = false;
                            break;
                        }
                    }
                }

                // Reached only when every cell and weight parsed, which the later Double.Parse
                // calls rely on.
                if (ss == false)
                {
                    // u is the flat index for decision_values, normalized_values and
                    // weighted_values. It is reset to 0 before each pass so all three use the same
                    // order: index = (criterion - 9) * x + (alternative - 9).
                    int u = 0;

                    //تبدیل مقادیر وارد شده در جدول به آرایه
                    for (int i = 9; i <= y + 8; i++)
                    {
                        for (int a = 9; a <= x + 8; a++)
                        {
                            TextBox hh1 = this.Controls.Find("tb" + a + "-" + i + "", true).FirstOrDefault() as TextBox;
                            // decision_values keeps the raw values in row-major order by criterion, then
                            // alternative, and is filled before the boxes are overwritten by the
                            // weighted values below.
                            decision_values[u] = Double.Parse(hh1.Text);
                            u = u + 1;
                        }
                    }
                    u = 0;

                    //مرحله اول پروسه حل شامل بی بعد سازی ماتریس
                    for (int i = 9; i <= y + 8; i++)
                    {
                        // m collects the sum of squares of one criterion over all alternatives,
                        // and its square root becomes the divisor.
                        double m = 0;
                        double bien;
                        for (int d = 9; d <= x + 8; d++)
                        {
                            TextBox hh1 = this.Controls.Find("tb" + d + "-" + i + "", true).FirstOrDefault() as TextBox;
                            // These are still the raw entered values, because the boxes are
                            // overwritten with weighted values only in the next pass.
                            m = m + Math.Pow(Double.Parse(hh1.Text), 2);
                            progressBar1.Value = (i * 100) / (y + 8);
                        }
                        // For values 3 and 4, m is 5, giving 0.6 and 0.8, which are stored rounded
                        // to 8 places.
                        m = Math.Sqrt(m);
                        for (int f = 9; f <= x + 8; f++)
                        {
                            TextBox hh1 = this.Controls.Find("tb" + f + "-" + i + "", true).FirstOrDefault() as TextBox;
                            bien = Double.Parse(hh1.Text) / m;
                            normalized_values[u] = Math.Round(bien, 8);
                            u = u + 1;
                        }
                    }

                    u = 0;
                    int u5 = 0;
                    for (int i = 9; i <= y + 8; i++)
                    {
                        double k = 0;
                        for (int a = 9; a <= x + 8; a++)
                        {
                            TextBox hh1 = this.Controls.Find("tb" + a + "-" + i + "", true).FirstOrDefault() as TextBox;
                            // hh2 is the criterion's weight box, the same one for every
                            // alternative in this inner loop.
                            TextBox hh2 = this.Controls.Find("tbv" + i + "", true).FirstOrDefault() as TextBox;
                            // u5 walks normalized_values in the same criterion-then-alternative order it was
                            // filled in, so each normalised value is paired with its own cell. The
                            // weighted value is written back into the grid, and every later step
                            // reads these weighted values from the text boxes.
                            k = normalized_values[u5] * Double.Parse(hh2.Text);
                            // With weight 0.5, the normalised 0.6 and 0.8 become 0.3 and 0.4. The
                            // box gets the unrounded value, while weighted_values keeps 6
                            // decimals.
                            hh1.Text = k.ToString();
                            weighted_values[u] = Math.Round(k, 6);
                            u = u + 1;
                            u5 = u5 + 1;
                            progressBar1.Value = (i * 100) / (y + 8);
                        }
                    }

                    //تعیین مجموعه هم پوشانی و عدم هم پوشانی
                    double[,,] tbd = new double[x, x, y];
                    // tbd and tbd2 are indexed [i, j, criterion] for alternative i against
                    // alternative j. The array that claims a criterion stores its 1-based number,
                    // the other stores -99, and the diagonal stores -98 in both, so later tests
                    // use > 0 to mean membership.
                    double[,,] tbd2 = new double[x, x, y];
                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            for (int a = 9; a <= y + 8; a++)
                            {
                                // From this point the grid holds weighted values, so comparisons
                                // and differences work on weighted numbers.
                                TextBox hh1 = this.Controls.Find("tb" + i + "-" + a + "", true).FirstOrDefault() as TextBox;
                                if (j != i)
                                {
                                    TextBox hh2 = this.Controls.Find("tb" + j + "-" + a + "", true).FirstOrDefault() as TextBox;
                                    CheckBox hh3 = this.Controls.Find("chk" + (a - 8) + "", true).FirstOrDefault() as CheckBox;
                                    // For a checked criterion (chk numbered 1 to y), the pair
                                    // counts as concordant when alternative j's value is at least
                                    // alternative i's; for an unchecked one, when j's value is at
                                    // most i's. Ties always go to tbd.
                                    if (hh3.Checked == true)
                                    {
                                        if (Double.Parse(hh2.Text) >= Double.Parse(hh1.Text))
                                        {
                                            tbd[i - 9, j - 9, a - 9] = a - 8;
                                            tbd2[i - 9, j - 9, a - 9] = -99;
                                        }
                                        else
                                        {
                                            tbd2[i - 9, j - 9, a - 9] = a - 8;
                                            tbd[i - 9, j - 9, a - 9] = -99;
                                        }
                                    }
                                    else
                                    {
                                        if (Double.Parse(hh2.Text) <= Double.Parse(hh1.Text))
                                        {
                                            tbd[i - 9, j - 9, a - 9] = a - 8;
                                            tbd2[i - 9, j - 9, a - 9] = -99;
                                        }
                                        else
                                        {
                                            tbd2[i - 9, j - 9, a - 9] = a - 8;
                                            tbd[i - 9, j - 9, a - 9] = -99;
                                        }
                                    }
                                }
                                else
                                {
                                    tbd2[i - 9, j - 9, a - 9] = -98;
                                    tbd[i - 9, j - 9, a - 9] = -98;
                                }
                            }
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                    }

                    // مشخص کردن وزن کلی هم پوشانی
                    double m6 = 0;
                    // mtv and concordance both hold, for each ordered pair, the sum of the weights
                    // of the criteria marked in tbd.
                    double[,] mtv = new double[x, x];
                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {


                            // m3 starts at -97 so the diagonal keeps a negative marker and is left
                            // out of m6 by the > 0 test.
                            double m3 = -97;
                            if (j != i)
                            {
                                m3 = 0;
                                for (int t = 9; t <= y + 8; t++)
                                {
                                    if (tbd[i - 9, j - 9, t - 9] > 0)
                                    {
                                        TextBox hh2 = this.Controls.Find("tbv" + t + "", true).FirstOrDefault() as TextBox;
                                        m3 = m3 + Double.Parse(hh2.Text);
                                    }
                                }
                            }
                            mtv[i - 9, j - 9] = m3;
                            concordance[i - 9, j - 9] = m3;
                            if (m3 > 0)
                            {
                                m6 = m6 + m3;
                            }
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                    }
                    // m6 is the average concordance over the x(x-1) ordered pairs; with x = 3 the
                    // sum is divided by 6. Pairs with zero concordance add nothing to the sum but
                    // still count in the divisor.
                    m6 = m6 / (x * (x - 1));

                    //مرحله دوم پروسه حل تفاوتها
                    double[,,] tbdiff = new double[x, x, y];
                    // tbdiff holds the absolute difference of the weighted values of i and j for
                    // each criterion; the diagonal gets -95.
                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            for (int t = 9; t <= y + 8; t++)
                            {
                                TextBox hh1 = this.Controls.Find("tb" + i + "-" + t + "", true).FirstOrDefault() as TextBox;
                                if (j != i)
                                {
                                    TextBox hh2 = this.Controls.Find("tb" + j + "-" + t + "", true).FirstOrDefault() as TextBox;
                                    tbdiff[i - 9, j - 9, t - 9] = Math.Abs(Double.Parse(hh1.Text) - Double.Parse(hh2.Text));
                                }
                                else
                                {
                                    tbdiff[i - 9, j - 9, t - 9] = -95;
                                }
                            }
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                    }
                    double[,] tbmin = new double[x, x];
                    double[,] tbmax = new double[x, x];
                    double[,] tbdif = new double[x, x];
                    double m5 = 0;
                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            // n1 ends as the largest difference over all criteria, starting from
                            // the first. n2 ends as the largest positive difference among criteria
                            // that tbd2 marks for this pair. On the diagonal the inner test skips
                            // everything, leaving n1 at -95 and n2 at 0.
                            double n1 = tbdiff[i - 9, j - 9, 0];
                            double n2 = 0;
                            for (int t = 9; t <= y + 8; t++)
                            {
                                if (j != i)
                                {
                                    if (n1 < tbdiff[i - 9, j - 9, t - 9])
                                    {
                                        n1 = tbdiff[i - 9, j - 9, t - 9];
                                    }
                                    if (tbdiff[i - 9, j - 9, t - 9] > 0 && tbd2[i - 9, j - 9, t - 9] > 0)
                                    {
                                        if (n2 < tbdiff[i - 9, j - 9, t - 9])
                                        {
                                            n2 = tbdiff[i - 9, j - 9, t - 9];
                                        }
                                    }
                                }
                                else { }
                            }
                            // tbmax receives n2 and tbmin receives n1, the overall largest
                            // difference, as computed above.
                            tbmax[i - 9, j - 9] = n2;
                            tbmin[i - 9, j - 9] = n1;
                            if (j != i)
                            {
                                // Discordance is n2 / n1. With 0.1 on a discordant criterion and
                                // 0.3 as the largest difference, it is 0.333333. If no criterion
                                // is in tbd2, n2 stays 0 and so does the index.
                                tbdif[i - 9, j - 9] = n2 / n1;
                                discordance[i - 9, j - 9] = Math.Round(tbdif[i - 9, j - 9], 6);
                            }
                            else
                            {
                                tbdif[i - 9, j - 9] = -94;
                            }
                            if (tbdif[i - 9, j - 9] > 0)
                            {
                                m5 = m5 + tbdif[i - 9, j - 9];
                            }
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                    }
                    // m5 averages the positive discordance values over the same x(x-1) divisor as
                    // m6.
                    m5 = m5 / (x * (x - 1));

                    //مرحله سوم پروسه حل استفاده از الگوریتم
                    double[,] tbhamgasti = new double[x, x];
                    double[,] tbnaamgasti = new double[x, x];

                    for (int i = 9; i <= x + 8; i++)
                    {
                        for (int j = 9; j <= x + 8; j++)
                        {
                            if (j != i)
                            {
                                // A pair passes the concordance test when its index is at least
                                // the average m6.
                                if (mtv[i - 9, j - 9] >= m6)
                                {
                                    tbhamgasti[i - 9, j - 9] = 1;
                                }
                                else
                                {
                                    tbhamgasti[i - 9, j - 9] = 0;
                                }
                                // A pair passes the discordance test (1) only when its index is
                                // strictly below m5; a value equal to the average gives 0.
                                if (tbdif[i - 9, j - 9] >= m5)
                                {
                                    tbnaamgasti[i - 9, j - 9] = 0;
                                }
                                else
                                {
                                    tbnaamgasti[i - 9, j - 9] = 1;
                                }
                            }

                            else
                            {

                                // The diagonal markers -93 and -92 are also copied into
                                // boolean_concordance and boolean_discordance.
                                tbhamgasti[i - 9, j - 9] = -93;
                                tbnaamgasti[i - 9, j - 9] = -92;
                            }
                            boolean_concordance[i - 9, j - 9] = tbhamgasti[i - 9, j - 9];
                            boolean_discordance[i - 9, j - 9] = tbnaamgasti[i - 9, j - 9];
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                    }

                    //مرحله چهارم پروسه حل جواب نهایی الگوریتم
                    double[,] tbjavab = new double[x, x];
                    double[] balater = new double[x];
                    for (int i = 9; i <= x + 8; i++)
                    {
                        int oo = 0;
                        for (int j = 9; j <= x + 8; j++)
                        {
                            if (j != i)
                            {
                                // A pair dominates only when both booleans are 1, so off the
                                // diagonal the product is 1 or 0, and oo counts the alternatives
                                // that i dominates.
                                tbjavab[i - 9, j - 9] = tbhamgasti[i - 9, j - 9] * tbnaamgasti[i - 9, j - 9];
                                if (tbjavab[i - 9, j - 9] > 0)
                                {
                                    oo = oo + 1;
                                }

                            }
                            else
                            {
                                tbjavab[i - 9, j - 9] = -91;
                            }
                            final_dominance[i - 9, j - 9] = tbjavab[i - 9, j - 9];
                        }
                        progressBar1.Value = (i * 100) / (x + 8);
                        balater[i - 9] = oo;
                    }
                    // boodandish is a working copy of the counts that the ranking loop below
                    // overwrites, so dominance_counts keeps the original counts.
                    double[] boodandish = new double[x];
                    for (int i = 9; i <= x + 8; i++)
                    {
                        dominance_counts[i - 9] = balater[i - 9];
                        boodandish[i - 9] = balater[i - 9];
                    }


                    //نمایش خروجی 
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Result boxes from an earlier run are disposed first, which removes them
                        // from their panel, so the lookups below find only the new boxes.
                        TextBox hh1 = this.Controls.Find("tbnnn" + i + "", true).FirstOrDefault() as TextBox;
                        hh1?.Dispose();
                        TextBox hh2 = this.Controls.Find("tbnr" + i + "", true).FirstOrDefault() as TextBox;
                        hh2?.Dispose();
                    }
                    panel1.AutoScroll = false;
                    for (int i = 9; i <= x + 8; i++)
                    {
                        TextBox box = new TextBox();
                        box.Size = new Size(a, 20);
                        TextBox hh = this.Controls.Find("tbv9", true).FirstOrDefault() as TextBox;
                        // Boxes sit 80 px apart relative to tbv9's X: i = 9 gives an offset of -5
                        // and i = 10 gives 75. The tbnr row is at y 32 and the tbnnn row at y 7.
                        box.Location = new Point(hh.Location.X + (((i * 80) - 725)), 32);
                        box.BackColor = Color.GreenYellow;
                        box.Name = "tbnr" + i;
                        box.TextAlign = HorizontalAlignment.Right;
                        panel2.Controls.Add(box);
                        progressBar1.Value = (i * 100) / ((x + 9));
                    }
                    for (int i = 9; i <= x + 8; i++)
                    {

                        TextBox box2 = new TextBox();
                        box2.Size = new Size(a, 20);
                        TextBox hh = this.Controls.Find("tbv9", true).FirstOrDefault() as TextBox;
                        box2.Location = new Point(hh.Location.X + (((i * 80) - 725)), 7);
                        box2.BackColor = Color.Cornsilk;
                        box2.Name = "tbnnn" + i;
                        panel2.Controls.Add(box2);

                    }
                    panel1.AutoScroll = true;
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // Each output position i takes the highest remaining count. For counts 2,
                        // 0, 2, position 9 gets the first alternative because the strict test
                        // keeps the first on ties, position 10 gets the third and position 11 the
                        // second. Inside this loop the local a is the alternative index and hides
                        // the form's a.
                        double max = boodandish[0];
                        int a = 9;
                        //پیدا کردن اولین بلندترین عدد
                        for (int j = 9; j <= x + 8; j++)
                        {
                            // Every alternative is compared; chosen ones are excluded by the large
                            // negative value, and the strict test keeps the first on ties.
                            if (max < boodandish[j - 9])
                            {
                                max = boodandish[j - 9];
                                a = j;
                            }
                            TextBox hh3 = this.Controls.Find("tbnnn" + i + "", true).FirstOrDefault() as TextBox;
                            TextBox hh4 = this.Controls.Find("tbnr" + i + "", true).FirstOrDefault() as TextBox;
                            TextBox hh5 = this.Controls.Find("tbsoton" + a + "", true).FirstOrDefault() as TextBox;
                            // The winner is written only after the last alternative has been
                            // scanned: its name from tbsoton{a} goes into tbnnn{i} and its count
                            // into tbnr{i}.
                            if (j == x + 8)
                            {
                                hh3.Text = hh5.Text;
                                hh4.Text = boodandish[a - 9].ToString();
                                boodandish[a - 9] = -9999999999999;
                            }
                        }
                    }
                    // Setting radioButton3 off then on, and comboBox1 to 1 then 0, makes each
                    // control raise its changed event even if it already held the final value.
                    radioButton3.Checked = false;
                    radioButton3.Checked = true;
                    // calculated tells reset_matris that tbnnn and tbnr boxes exist to dispose.
                    calculated = true;
                    progressBar1.Visible = false;
                    comboBox1.SelectedIndex = 1;
                    comboBox1.SelectedIndex = 0;
                    textBox4.Text = "محاسبه با موفقیت انجام شد. حال می توانید از منو فایل آن را پرینت یا در اکسل ذخیره نمایید.";
                    comboBox1.Enabled = true;
                }
            }
        }

        private void خروجToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void دربارهToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only Yes clears the grid; No leaves everything as it is.
            DialogResult show = MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo);
            if (show == DialogResult.Yes)
            {
                reset_matris();
            }
            else if (show == DialogResult.No)
            {
            }
        }
        /// <summary>
        /// Disposes every grid box by name and only then sets x and y to zero, because the loops
        /// build the names from the current x and y. Clearing create_matris makes button2_Click and
        /// new_satr refuse to run until a new matrix is built.
        /// </summary>
        public void reset_matris()
        {
            comboBox1.Enabled = false;
            radioButton2.Checked = true;
            progressBar1.Visible = true;
            textBox1.Text = ""; textBox2.Text = "";
            create_matris = false;
            for (int j = 9; j <= y + 8; j++)
            {

                // The ?. calls skip any box that is not found.
                CheckBox chk = this.Controls.Find("chk" + (j - 8) + "", true).FirstOrDefault() as CheckBox;
                TextBox tbv = this.Controls.Find("tbv" + j + "", true).FirstOrDefault() as TextBox;
                TextBox tbsatr = this.Controls.Find("tbsatr" + j + "", true).FirstOrDefault() as TextBox;
                chk?.Dispose();
                tbv?.Dispose();
                tbsatr?.Dispose();

                for (int i = 9; i <= x + 8; i++)
                {
                    TextBox textboxmatriks = this.Controls.Find("tb" + i + "-" + j + "", true).FirstOrDefault() as TextBox;
                    textboxmatriks?.Dispose();
                }
                progressBar1.Value = (j * 100) / (y + 8);

            }
            for (int j = 9; j <= x + 8; j++)
            {
                // The result boxes exist only after a successful calculation; calculated guards
                // their removal.
                if (calculated == true)
                { TextBox tbnnn = this.Controls.Find("tbnnn" + j + "", true).FirstOrDefault() as TextBox;
                TextBox tbnr = this.Controls.Find("tbnr" + j + "", true).FirstOrDefault() as TextBox;

                tbnnn?.Dispose();
                tbnr?.Dispose();
                }
                // The tbsoton name boxes are removed whether or not a calculation has been run.
                TextBox tbsoton = this.Controls.Find("tbsoton" + j + "", true).FirstOrDefault() as TextBox;
                tbsoton?.Dispose();
                progressBar1.Value = (j * 100) / (x + 8);
            }
            x = 0;
            y = 0;
            progressBar1.Visible = false;
            calculated = false;
            chart1.Series.Clear();

            textBox4.Text = "  برای شروع تعداد گزینه و تعداد معیار را وارد و ماتریس را بسازید. ";
        }

        private void chart1_Click(object sender, EventArgs e)
        {

        }

        private void lineShape3_Click(object sender, EventArgs e)
        {

        }

        private void button5_Click(object sender, EventArgs e)
        {
            new_satr();
        }

        /// <summary>
        /// Adds one alternative. It raises the count in textBox1 and x by one, calls fit_arrays
        /// after x has changed, and creates a name box plus one cell per criterion below the
        /// previous alternative's boxes.
        /// </summary>
        private void new_satr()
        {
            // Without the activation setting, a new alternative can only be added while the
            // current count in textBox1 is below 4, so the trial never goes past 4.
            if (create_matris == false) { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (Properties.Settings.Default.tbs != "EL110" & int.Parse(textBox1.Text) >= 4) { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
            
                    progressBar1.Visible = true;
                    // x is read back from the text box so the two stay equal. If textBox1 held 3,
                    // x becomes 4 and NUMBER becomes 12, creating tbsoton12 and cells tb12-9
                    // onward.
                    textBox1.Text = ((x + 1) + "");
                    x = int.Parse(textBox1.Text);
                    fit_arrays();
                    int NUMBER = ((int.Parse(textBox1.Text)) + 8);


                    TextBox box1 = new TextBox();
                    box1.Size = new Size(a, 20);
                    TextBox hh1 = this.Controls.Find("tbsoton" + (NUMBER - 1) + "", true).FirstOrDefault() as TextBox;
                    // The name box is placed 25 px below the previous alternative's tbsoton box,
                    // so that box must already exist.
                    box1.Location = new Point(hh1.Location.X, (hh1.Location.Y + 25));
                    box1.BackColor = Color.Aqua;
                    box1.Name = "tbsoton" + NUMBER + "";
                    box1.Text = "گزینه" + (NUMBER - 8) + "";
                    this.panel1.Controls.Add(box1);
                    for (int gg = 9; gg <= y + 8; gg++)
                    {
                        NUMBER = ((int.Parse(textBox1.Text)) + 8);
                        TextBox box = new TextBox();
                        box.Size = new Size(a, 20);
                        box.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        TextBox tbmen = this.Controls.Find("tbsoton" + (NUMBER - 1) + "", true).FirstOrDefault() as TextBox;
                        TextBox tbmatristameval = this.Controls.Find("tb" + (NUMBER - 1) + "-" + gg + "", true).FirstOrDefault() as TextBox;
                        // X comes from the previous alternative's cell for the same criterion and
                        // Y from 25 px below its name box, which keeps the columns aligned.
                        box.Location = new Point(tbmatristameval.Location.X, (tbmen.Location.Y + 25));
                        box.Name = "tb" + NUMBER + "-" + gg;
                        // New cells are prefilled with the alternative's number, for example 4.
                        box.Text = (NUMBER - 8) + "";
                        box.RightToLeft = RightToLeft.No;
                        this.panel1.Controls.Add(box);
                        progressBar1.Value = (gg * 100) / (y + 8);
                    

                }
            }
            // These two lines run on every path, including after either message.
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
            progressBar1.Visible = false;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            new_soton();
        }



    }
}
