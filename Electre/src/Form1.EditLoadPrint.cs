/*
 * Grows and shrinks a grid of TextBox and CheckBox controls created at run time inside panel1,
 * checks a registry value against a saved setting at startup, and prints the grid with chart1.
 * Every control is found by a name built from an offset index: rows run 9..x+8 and columns 9..y+8,
 * so the first row or column has index 9. Cells are "tb{row}-{col}". Each column also has
 * "tbsatr", "tbv" and "chk" controls, and each row has "tbsoton", "tbnr" and "tbnnn" controls. The
 * fields x, y, a, create_matris and calculated are shared with the rest of the class and must
 * agree with textBox1 and textBox2.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
namespace topsis3
{
    public partial class Form1 : Form
    {
        private void new_soton()
        {
            // Nothing is added until the matrix exists. Without the "EL110" setting, a request is
            // refused once the column count has reached 4.
            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }
            else if (Properties.Settings.Default.tbs != "EL110" & int.Parse(textBox2.Text) >= 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید. حداکثر تعداد سطر و ستون قابل استفاده 4 می باشد", "اعلان");
            }
            else
            {
                // The count is raised in textBox2 and then read back into y, so the field and the
                // box stay equal.
                textBox2.Text = (y + 1).ToString();
                y = int.Parse(textBox2.Text);
                fit_arrays();
                progressBar1.Visible = true;
                // j is the new column's name index, for example y going from 3 to 4 gives j = 12,
                // so it is placed after "tbsatr11".
                int j = int.Parse(textBox2.Text) + 8;
                var tbsatr = new TextBox();
                tbsatr.Size = new Size(a, 20);
                // Layout is relative: the previous column's header and weight box must exist, and
                // the new ones go 80 pixels to their right.
                TextBox tbsatr_before = (this.Controls.Find("tbsatr" + (j - 1), true).FirstOrDefault() as TextBox);
                tbsatr.Location = new Point(tbsatr_before.Location.X + 80, tbsatr_before.Location.Y);
                tbsatr.BackColor = Color.Aqua;
                tbsatr.Name = "tbsatr" + j;
                tbsatr.Text = "معیار" + (j - 8);
                this.panel1.Controls.Add(tbsatr);

                var tbv = new TextBox();
                tbv.Size = new Size(a, 20);
                TextBox tbv_before = (this.Controls.Find("tbv" + (j - 1), true).FirstOrDefault() as TextBox);
                tbv.Location = new Point(tbv_before.Location.X + 80, tbv_before.Location.Y);
                tbv.BackColor = Color.Azure;
                tbv.RightToLeft = RightToLeft.No;
                tbv.Name = "tbv" + j;
                // New weight boxes start with this fixed text until the user edits them.
                tbv.Text = "0.11111";
                this.panel1.Controls.Add(tbv);
                for (int i = 9; i <= (x + 8); i++)
                {
                    var tb = new TextBox();
                    tb.Size = new Size(a, 20);
                    tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // Row i sits (i - 7) * 25 - 5 pixels below the header, so the first row (i =
                    // 9) is 45 pixels below it and each later row is 25 pixels lower.
                    tb.Location = new Point(tbsatr_before.Location.X + 80, tbsatr_before.Location.Y - 5 + (i - 7) * 25);
                    tb.Name = "tb" + (i) + "-" + j;
                    // New cells are prefilled with the column number (j - 8).
                    tb.Text = (j - 8).ToString();
                    tb.RightToLeft = RightToLeft.No;
                    this.panel1.Controls.Add(tb);
                    // With x = 3 the bar reaches 81, 90 and then 100 on the last row (i = 11).
                    progressBar1.Value = (i * 100) / (x + 8);
                }
                var chk = new CheckBox();
                // Checkboxes are numbered by plain column count, so the previous one is "chk{y-1}"
                // and the new one is "chk{y}".
                CheckBox chk_before = (this.Controls.Find("chk" + (j - 9), true).FirstOrDefault() as CheckBox);
                chk.Location = new Point(chk_before.Location.X + 80, chk_before.Location.Y);
                chk.Name = "chk" + (j - 9 + 1);
                chk.RightToLeft = RightToLeft.No;
                chk.CheckAlign = ContentAlignment.MiddleRight;
                this.panel1.Controls.Add(chk);
            }
            // This runs on every path, including the refusals above, so the bar never stays
            // visible.
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        private void button6_Click(object sender, EventArgs e)
        {

            remove_satr();
        }

        private void remove_satr() 
        {
            // At least 2 rows are always kept. Anything at or below 2 in textBox1 is refused.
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
                // x drops first, so x + 9 below equals the old x + 8, the name index of the row
                // being removed. For example, x going from 5 to 4 removes row index 13.
                textBox1.Text = (x - 1).ToString();
                x = int.Parse(textBox1.Text);

                progressBar1.Visible = true;

                for (int i = 9; i <= (y + 8); i++)
                {
                    int i4 = Convert.ToInt32(textBox1.Text) + 9;
                    // One cell is removed per column. The row's own "tbsoton", "tbnr" and "tbnnn"
                    // boxes are looked up on each pass, but after the first Dispose takes them off
                    // the form, the lookups return null, which the ?. calls tolerate.
                    TextBox tb = (this.Controls.Find("tb" + i4 + "-" + i, true).FirstOrDefault() as TextBox);
                    tb?.Dispose();
                    TextBox tbsoton = (this.Controls.Find("tbsoton" + i4 , true).FirstOrDefault() as TextBox);
                    tbsoton?.Dispose();
                    TextBox tbnr = (this.Controls.Find("tbnr" + i4, true).FirstOrDefault() as TextBox);
                    tbnr?.Dispose();
                    TextBox tbnnn = (this.Controls.Find("tbnnn" + i4, true).FirstOrDefault() as TextBox);
                    tbnnn?.Dispose();
                    progressBar1.Value = (i * 100) / (y + 8);
                }
            }
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }


        private void button7_Click(object sender, EventArgs e)
        {
            remove_soton();
        }

        private void remove_soton()
        {
            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ", "خطا");
            }
            else if (int.Parse(textBox2.Text) <= 2)
            {
                MessageBox.Show("!مقدار ستون کمتر نمی شود! ", "خطا");
            }
            else
            {
                textBox2.Text = (y - 1).ToString();
                y = int.Parse(textBox2.Text);

                progressBar1.Visible = true;

                for (int i = 9; i <= (x + 8); i++)
                {
                    // After y is lowered, i4 = old y + 8 is the last column's index, and i4 - 8 =
                    // old y matches the "chk{y}" naming used when the column was added.
                    int i4 = Convert.ToInt32(textBox2.Text) + 9;
                    // The loop walks the rows to remove one cell each, while the column's header,
                    // weight and checkbox are removed on the first pass and found as null
                    // afterward.
                    TextBox tb = (this.Controls.Find("tb" + i + "-" + i4, true).FirstOrDefault() as TextBox);
                    tb?.Dispose();
                    TextBox tbsatr = (this.Controls.Find("tbsatr" + i4, true).FirstOrDefault() as TextBox);
                    tbsatr?.Dispose();
                    TextBox tbv = (this.Controls.Find("tbv" + i4, true).FirstOrDefault() as TextBox);
                    tbv?.Dispose();
                    CheckBox chk = (this.Controls.Find("chk" + (i4 - 8), true).FirstOrDefault() as CheckBox);
                    chk?.Dispose();
                    progressBar1.Value = (i * 100) / (x + 8);
                }
            }
            progressBar1.Visible = false;
            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            textBox4.Text=" برای شروع تعداد گزینه و تعداد معیار را وارد و روی دکمه ساخت ماتریس کلیک نمایید. ";
            comboBox1.Enabled = false;
            radioButton2.Checked = true;
            radioButton3.Checked = true;
            progressBar1.Visible = false;
            // textBox3 shows the current width used for new boxes.
            textBox3.Text = (a).ToString();
            string tbss = Properties.Settings.Default.tb2;
            string delivery = "sdfasdgabsdkgbaasdfsdaf";
            // A missing key or a missing "EL110" value under HKCU sends the user to Form2 with
            // this form hidden. ShowDialog blocks Load until Form2 closes.
            RegistryKey HKLM_HKCU_Run2 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\el");
            if (HKLM_HKCU_Run2 == null || HKLM_HKCU_Run2.GetValue("EL110") == null)
            {
                Properties.Settings.Default.tbs = "sadvfj";
                Form2 dd = new Form2();
                this.Hide();
                dd.ShowDialog();
            }
            else
            {
                delivery = HKLM_HKCU_Run2.GetValue("EL110").ToString();
                 // Compares characters at a few fixed positions of the saved tb2 string with the
                 // registry value. Substring throws unless tb2 has at least 19 characters and the
                 // registry value at least 18.
                 if (tbss.Substring(0, 1) != "F" || tbss.Substring(1, 1) != delivery.Substring(5, 1) || tbss.Substring(2, 1) != delivery.Substring(16, 1) || tbss.Substring(18, 1) != delivery.Substring(17, 1))
                {
                    // This method assigns tbs only on these failing paths. A match only hides
                    // button10.
                    Properties.Settings.Default.tbs = "kasdfkjas";
                    Form2 dd = new Form2();
                    this.Hide();
                    dd.ShowDialog();
                }
                else
                {
                    button10.Visible = false;
                }
            }
        }

        /// <summary>
        /// Draws one page in fixed page coordinates. HasMorePages is never set, so a large grid is
        /// clipped rather than continued.
        /// </summary>
        private void PrintDocumentOnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                e.Graphics.DrawString("تعداد گزینه", textBox1.Font, System.Drawing.Brushes.Black, 65, 25);
                e.Graphics.DrawString(textBox1.Text, textBox1.Font, System.Drawing.Brushes.Black, 85, 55);
                e.Graphics.DrawString("تعداد شاخص", textBox1.Font, System.Drawing.Brushes.Black, 150, 25);
                e.Graphics.DrawString(textBox2.Text, textBox2.Font, System.Drawing.Brushes.Black, 170, 55);
                e.Graphics.DrawString("نتیجه", textBox1.Font, System.Drawing.Brushes.Black, 65, 115);
                e.Graphics.DrawString("وزن ها", textBox1.Font, System.Drawing.Brushes.Black, 65, 405);


                // Row results run across the page at x = -500 + i * 70, so the first row (i = 9)
                // is drawn at x = 130 and each later one 70 further right.
                for (int i = 9; i <= (x + 8); i++)
                {
                    TextBox tb = (this.Controls.Find("tbnnn" + i, true).FirstOrDefault() as TextBox);
                    e.Graphics.DrawString(tb.Text, textBox2.Font, System.Drawing.Brushes.Black, -500 + i * 70, 105);
                }


                for (int i = 9; i <= (x + 8); i++)
                {
                    TextBox tb = (this.Controls.Find("tbnr" + i, true).FirstOrDefault() as TextBox);
                    e.Graphics.DrawString(tb.Text, textBox2.Font, System.Drawing.Brushes.Black, -500 + i * 70, 125);
                }


                for (int i = 9; i <= (x + 8); i++)
                {
                    TextBox tb = (this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox);
                    // Row labels run down the page at y = 242 + i * 25, so the first row is at y =
                    // 467. The cell loop below uses the same row offset, which keeps cells level
                    // with their labels.
                    e.Graphics.DrawString(tb.Text, textBox2.Font, System.Drawing.Brushes.Black, 60, 242 + i * 25);
                }

                for (int j = 9; j <= (y + 8); j++)
                {
                    TextBox tb = (this.Controls.Find("tbv" + j, true).FirstOrDefault() as TextBox);
                    // Weights (y = 405) and column headers (y = 422) share the column x offset
                    // with the cells, so each column lines up vertically.
                    e.Graphics.DrawString(tb.Text, textBox2.Font, System.Drawing.Brushes.Black, -500 + j * 70, 405);
                }
                for (int j = 9; j <= (y+8); j++)
                {
                    TextBox tb = (this.Controls.Find("tbsatr" + j, true).FirstOrDefault() as TextBox);
                    e.Graphics.DrawString(tb.Text, textBox2.Font, System.Drawing.Brushes.Black, -500 + j * 70, 422);
                }
                for (int j = 9; j <= (y + 8); j++)
                {
                    for (int m = 9; m <= (x + 8); m++)
                    {
                        TextBox tb2 = (this.Controls.Find("tb" + m + "-" + j, true).FirstOrDefault() as TextBox);
                        e.Graphics.DrawString(tb2.Text, textBox2.Font, System.Drawing.Brushes.Black, -500 + j * 70, 242 + m * 25);
                    }
                }
                // The chart is printed at its on-screen size, with its top-left corner at (200,
                // 160).
                this.chart1.Printing.PrintPaint(e.Graphics, new Rectangle(200, 160, this.chart1.Width, this.chart1.Height));
            }

            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);
            }
        }


        private void چاپToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing needs the "EL110" setting, a built matrix and a finished calculation,
            // checked in that order, and the first failure stops the method.
            if (Properties.Settings.Default.tbs != "EL110")
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
                return;
            }
            if (create_matris == false)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
                return;
            }
            if (calculated == false)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
                return;
            }
            // More than 10 columns only triggers a warning, and printing still goes ahead.
            if (y > 10)
            {
                MessageBox.Show("برای معیار های بالای 10 مورد، بهتر است بعد از ذخیره در اکسل، از داخل اکسل پرینت شود");
            }
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // A new document is made for each print job and given the dialog's printer. Print
                // raises PrintPage into the handler above, and the document is disposed
                // afterwards.
                PrintDocument doc = new PrintDocument();
                doc.PrintPage += new PrintPageEventHandler(PrintDocumentOnPrintPage);
                doc.PrinterSettings = printDialog1.PrinterSettings;
                doc.Print();
                doc.Dispose();
            }
        }

        private void شروعمجددToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of these menu handlers only forwards to a routine, so the checks and control
        /// bookkeeping stay in one place.
        /// </summary>
        private void اضافهکردنگزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
           new_satr();
         }

        private void اضافهکردنمعیارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new_soton(); 
        }

        private void حذفگزینهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remove_satr();
        }

        private void حذفمعیارToolStripMenuItem_Click(object sender, EventArgs e)
        {
            remove_soton();
        }
    }
}
