/*
 * Keeps an alternatives-by-criteria decision matrix as named TextBoxes in panel1, grows, shrinks
 * or clears it, and ranks the alternatives by TOPSIS closeness. Controls are found by name through
 * Controls.Find, with indices starting at 9, so the cell of row r and column c (both from 1) is
 * tb{r+8}{c+8}, the row header tbsoton{r+8} and the weight box tbv{c+8}. build_matris, new_satr
 * and new_soton call fit_arrays right after setting x or y. button2_Click writes the ranking into
 * panel2 as tbnnn and tbnr boxes, which remove_satr and reset_matris also dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void button1_Click(object sender, EventArgs e)
        {
            build_matris();
        }

        /// <summary>
        /// Builds the matrix: reads the counts, places the index-9 controls that BG_DoWork,
        /// new_satr and new_soton place the rest against, then starts BG.
        /// </summary>
        private void build_matris()
        {
            int n1, n2;
            if (create_matris == true)
            {
                MessageBox.Show("لطفا ابتدا ماتریس فعلی را ریست نمایید", "خطا");
            }
            else if (!int.TryParse(textBox1.Text, out n1) || !int.TryParse(textBox2.Text, out n2) || n1 < 2 || n2 < 2)
            {
                // Text that is not a whole number, or a count under 2, such as 1 alternative with
                // 3 criteria, stops here.
                MessageBox.Show("لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید", "خطا");
            }
            else if (Properties.Settings.Default.tb != "ent110" & (n1 > 4 | n2 > 4))
            {
                // Without the activation value, a count above 4 on either side is refused: 5 by 3
                // stops here, 4 by 4 goes on.
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان");
            }
            else
            {
                x = n1;
                y = n2;
                create_matris = true;
                fit_arrays();
                panel1.Controls.Add(grid_box("tbsoton9", 10, 80, Color.Aqua, "گزینه1"));
                panel1.Controls.Add(grid_box("tbsatr9", 100, 35, Color.Aqua, "معیار1"));
                TextBox tbv = grid_box("tbv9", 100, 10, Color.GreenYellow, "");
                tbv.TextAlign = HorizontalAlignment.Right;
                panel1.Controls.Add(tbv);
                // The first column's cells join the two indices with no separator: with x = 3 they
                // are tb99, tb109 and tb119 at tops 80, 105 and 130.
                for (int i = 9; i <= x + 8; i++)
                {
                    panel1.Controls.Add(grid_cell("tb" + i + "9", 100, 80 + (i - 9) * 25, ""));
                }
                // RunWorkerAsync returns at once, so the rest of the grid appears while BG runs;
                // it throws if BG is still busy.
                BG.RunWorkerAsync();
            }
        }

        private TextBox grid_box(string name, int left, int top, Color color, string text)
        {
            TextBox box = new TextBox();
            box.Size = new Size(a, 20);
            box.Location = new Point(left, top);
            box.BackColor = color;
            box.Name = name;
            box.Text = text;
            box.KeyDown += grid_KeyDown;
            return box;
        }

        private TextBox grid_cell(string name, int left, int top, string text)
        {
            TextBox box = grid_box(name, left, top, SystemColors.Window, text);
            box.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            box.TextAlign = HorizontalAlignment.Right;
            return box;
        }

        /// <summary>
        /// Sizes the result arrays to the matrix, so a calculation, a view or an export never
        /// reads past them.
        /// </summary>
        private void fit_arrays()
        {
            // Array.Resize keeps values up to the new length and creates the array when it is
            // still null; cell arrays hold x * y values, the ideals and divergence one per
            // criterion, the distances one per alternative.
            Array.Resize(ref decision_values, x * y);
            Array.Resize(ref normalized_values, x * y);
            Array.Resize(ref weighted_values, x * y);
            Array.Resize(ref positive_ideal, y);
            Array.Resize(ref negative_ideal, y);
            Array.Resize(ref divergence, y);
            Array.Resize(ref positive_distance, x);
            Array.Resize(ref negative_distance, x);
        }

        /// <summary>
        /// Adds one alternative row below the last one; in a trial, no more than 4.
        /// </summary>
        private void new_satr()
        {
            // Before a build nothing is added; in a trial, a row count already at 4 in textBox1
            // stops a fifth row.
            if (create_matris == false) { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (Properties.Settings.Default.tb != "ent110" & int.Parse(textBox1.Text) >= 4) { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
                progressBar1.Visible = true;
                // The new count is written to textBox1 and read back, so the box and x agree.
                textBox1.Text = (x + 1).ToString();
                x = int.Parse(textBox1.Text);
                fit_arrays();
                // NUMBER is the new row's index: x going from 3 to 4 gives 12, and row 11 supplies
                // the positions, 25 pixels higher.
                int NUMBER = x + 8;
                TextBox hh1 = this.Controls.Find("tbsoton" + (NUMBER - 1), true).FirstOrDefault() as TextBox;
                panel1.Controls.Add(grid_box("tbsoton" + NUMBER, hh1.Location.X, hh1.Location.Y + 25, Color.Aqua, "گزینه" + x));
                for (int gg = 9; gg <= y + 8; gg++)
                {
                    // A new cell starts with the alternative number, so that it parses.
                    TextBox before = this.Controls.Find("tb" + (NUMBER - 1) + gg, true).FirstOrDefault() as TextBox;
                    panel1.Controls.Add(grid_cell("tb" + NUMBER + gg, before.Location.X, before.Location.Y + 25, x.ToString()));
                    // The bar climbs with the column index: with y = 3, gg runs 9 to 11 and the
                    // bar reads 81, 90 and 100.
                    progressBar1.Value = (gg * 100) / (y + 8);
                }
            }
            // The hint and the hidden bar follow every path, refusals included.
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Adds one criterion column right of the last one; in a trial, no more than 4.
        /// </summary>
        private void new_soton()
        {
            if (create_matris == false) { MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا"); }
            else if (Properties.Settings.Default.tb != "ent110" & int.Parse(textBox2.Text) >= 4) { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان"); }
            else
            {
                progressBar1.Visible = true;
                textBox2.Text = (y + 1).ToString();
                y = int.Parse(textBox2.Text);
                fit_arrays();
                // j is the new column's index: y going from 3 to 4 gives 12, and each new box sits
                // 80 pixels right of its twin in column 11.
                int j = y + 8;
                TextBox tbsatr = this.Controls.Find("tbsatr" + (j - 1), true).FirstOrDefault() as TextBox;
                panel1.Controls.Add(grid_box("tbsatr" + j, tbsatr.Location.X + 80, tbsatr.Location.Y, Color.Aqua, "معیار" + y));
                TextBox tbv = this.Controls.Find("tbv" + (j - 1), true).FirstOrDefault() as TextBox;
                TextBox box = grid_box("tbv" + j, tbv.Location.X + 80, tbv.Location.Y, Color.GreenYellow, "");
                box.TextAlign = HorizontalAlignment.Right;
                panel1.Controls.Add(box);
                for (int i = 9; i <= x + 8; i++)
                {
                    // A new cell starts with the criterion number, so that it parses.
                    TextBox before = this.Controls.Find("tb" + i + (j - 1), true).FirstOrDefault() as TextBox;
                    panel1.Controls.Add(grid_cell("tb" + i + j, before.Location.X + 80, before.Location.Y, y.ToString()));
                    progressBar1.Value = (i * 100) / (x + 8);
                }
            }
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        /// <summary>
        /// Removes the last alternative row and its results. At least two rows are always kept.
        /// </summary>
        private void remove_satr()
        {
            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }
            else if (int.Parse(textBox1.Text) <= 2)
            {
                MessageBox.Show("!مقدار سطر کمتر نمی شود! ", "خطا");
            }
            else
            {
                // x drops first, so i4 = x + 9 is the old last row: x going from 4 to 3 gives 12,
                // removing tbsoton12, the tbnnn12 and tbnr12 results and the cells from tb129
                // onward.
                textBox1.Text = (x - 1).ToString();
                x = int.Parse(textBox1.Text);
                int i4 = x + 9;
                // Dispose takes a control off its parent, and ?. skips names that are absent, such
                // as the result boxes before any calculation.
                this.Controls.Find("tbsoton" + i4, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbnr" + i4, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbnnn" + i4, true).FirstOrDefault()?.Dispose();
                for (int i = 9; i <= (y + 8); i++)
                {
                    this.Controls.Find("tb" + i4 + i, true).FirstOrDefault()?.Dispose();
                }
            }
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        /// <summary>
        /// Removes every grid control and result box, clears the counts, the chart and the views.
        /// </summary>
        public void reset_matris()
        {
            comboBox1.Enabled = false;
            textBox1.Text = ""; textBox2.Text = "";
            create_matris = false;
            // These loops read x and y, so they must run before both are zeroed below.
            for (int j = 9; j <= y + 8; j++)
            {
                this.Controls.Find("tbv" + j, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbsatr" + j, true).FirstOrDefault()?.Dispose();
                for (int i = 9; i <= x + 8; i++)
                {
                    this.Controls.Find("tb" + i + j, true).FirstOrDefault()?.Dispose();
                }
            }
            for (int j = 9; j <= x + 8; j++)
            {
                this.Controls.Find("tbnnn" + j, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbnr" + j, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbsoton" + j, true).FirstOrDefault()?.Dispose();
            }
            x = 0;
            y = 0;
            calculated = false;
            chart1.Series.Clear();
            textBox4.Text = "  برای شروع تعداد گزینه و تعداد معیار را وارد و ماتریس را بسازید. ";
        }

        /// <summary>
        /// TOPSIS: entropy weights, the weighted matrix, the positive and negative ideal of each
        /// criterion, each alternative's distance to them and its closeness d- / (d+ + d-),
        /// ranked highest first into panel2.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید و مقدار دهی نمایید", "خطا");
                return;
            }
            double s;
            int u = 0;
            // decision_values keeps the raw cells criterion by criterion, the order every view uses.
            for (int i = 9; i <= y + 8; i++)
            {
                for (int j = 9; j <= x + 8; j++)
                {
                    // Cell tb{j}{i} is alternative j - 8 under criterion i - 8; with x = 3, u = 4
                    // is alternative 2 under criterion 2.
                    TextBox tb = this.Controls.Find("tb" + j + i, true).FirstOrDefault() as TextBox;
                    // TryParse follows the current culture's decimal separator, and the first cell
                    // that fails ends the method before any array other than decision_values
                    // changes.
                    if (!double.TryParse(tb.Text, out s))
                    {
                        MessageBox.Show("ماتریس تصمیم را تکمیل کنید", "خطا");
                        MessageBox.Show("در وارد کردن اعداد اعشاری دقت نمایید. بسته به تعریف ویندوز ممکن است به جای نقطه از / به عنوان اعشار استفاده شود.", "توجه");
                        return;
                    }
                    decision_values[u] = s;
                    u++;
                }
            }
            progressBar1.Visible = true;
            entropy_weights();

            u = 0;
            for (int i = 9; i <= y + 8; i++)
            {
                TextBox tbv = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                // These extreme seeds make the first weighted value of the criterion replace both
                // ideals.
                positive_ideal[i - 9] = double.MinValue;
                negative_ideal[i - 9] = double.MaxValue;
                for (int j = 9; j <= x + 8; j++)
                {
                    // Each weighted value is the normalized value times the weight read from that
                    // criterion's tbv box, rounded to 6 places before it feeds the ideals.
                    weighted_values[u] = Math.Round(normalized_values[u] * double.Parse(tbv.Text), 6);
                    // Every criterion is treated alike: its largest weighted value is the positive
                    // ideal and its smallest the negative one.
                    positive_ideal[i - 9] = Math.Max(positive_ideal[i - 9], weighted_values[u]);
                    negative_ideal[i - 9] = Math.Min(negative_ideal[i - 9], weighted_values[u]);
                    u++;
                }
                // i - 8 is the criterion's number from 1, so with y = 4 the bar steps 25, 50, 75,
                // 100.
                progressBar1.Value = ((i - 8) * 100) / y;
            }

            double[] closeness = new double[x];
            for (int j = 0; j < x; j++)
            {
                double positive = 0, negative = 0;
                for (int i = 0; i < y; i++)
                {
                    // Index i * x + j picks alternative j under criterion i in the criterion-major
                    // layout; each distance is Euclidean over all y criteria.
                    positive += Math.Pow(weighted_values[i * x + j] - positive_ideal[i], 2);
                    negative += Math.Pow(weighted_values[i * x + j] - negative_ideal[i], 2);
                }
                positive_distance[j] = Math.Round(Math.Sqrt(positive), 6);
                negative_distance[j] = Math.Round(Math.Sqrt(negative), 6);
                // Worked: d+ = 0.3 and d- = 0.1 give 0.1 / 0.4 = 0.25, and the value nears 1 as
                // the alternative nears the positive ideal; two zero distances give NaN.
                closeness[j] = Math.Round(negative_distance[j] / (positive_distance[j] + negative_distance[j]), 6);
            }

            // Earlier result boxes are removed first, so a rerun does not stack duplicates.
            for (int i = 9; i <= x + 8; i++)
            {
                this.Controls.Find("tbnnn" + i, true).FirstOrDefault()?.Dispose();
                this.Controls.Find("tbnr" + i, true).FirstOrDefault()?.Dispose();
            }
            TextBox hh = this.Controls.Find("tbv9", true).FirstOrDefault() as TextBox;
            for (int i = 9; i <= x + 8; i++)
            {
                // Result box i sits at tbv9's X + 80 * i - 725: with tbv9 at 100, index 9 lands at
                // 95 and index 10 at 175; names go at top 7, closeness at top 32.
                TextBox box = grid_box("tbnr" + i, hh.Location.X + ((i * 80) - 725), 32, Color.GreenYellow, "");
                box.TextAlign = HorizontalAlignment.Right;
                panel2.Controls.Add(box);
                panel2.Controls.Add(grid_box("tbnnn" + i, hh.Location.X + ((i * 80) - 725), 7, Color.Cornsilk, ""));
            }
            // The highest closeness goes first, the first one on ties; a chosen one is set below
            // every closeness so it is not chosen again.
            for (int i = 9; i <= x + 8; i++)
            {
                // Worked: closeness 0.4, 0.7, 0.7 ranks alternative 2, then 3, then 1, since the
                // later 0.7 never beats the earlier one.
                int best = 0;
                for (int j = 1; j < x; j++)
                {
                    if (closeness[j] > closeness[best]) best = j;
                }
                // The name is read from the row header box, so the ranking shows whatever text
                // that header holds.
                TextBox name = this.Controls.Find("tbsoton" + (best + 9), true).FirstOrDefault() as TextBox;
                (this.Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox).Text = name.Text;
                (this.Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox).Text = closeness[best].ToString();
                closeness[best] = -1;
            }
            // Unchecking then checking raises CheckedChanged even when radioButton3 was already
            // checked, so its handler runs with the new results.
            radioButton3.Checked = false;
            radioButton3.Checked = true;
            calculated = true;
            progressBar1.Visible = false;
            // Stepping to index 1 and back to 0 raises SelectedIndexChanged even when 0 was
            // already selected, so its handler runs again with the new arrays.
            comboBox1.SelectedIndex = 1;
            comboBox1.SelectedIndex = 0;
            textBox4.Text = "محاسبه با موفقیت انجام شد. حال می توانید از منو فایل آن را پرینت یا در اکسل ذخیره نمایید.";
            comboBox1.Enabled = true;
        }
    }
}
