/*
 * Manages the matrix-editing form's menu actions, startup activation check and printing. The
 * matrix is a grid of dynamically created TextBoxes found by name, with rows indexed 9 to x+8 and
 * columns 9 to y+8, so column removal and printing both rebuild those names from the counters x
 * and y. The flags create_matris and calculated gate which actions may run. Printing builds a
 * PrintDocument whose page handler draws the same named controls plus chart1.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the last criterion column: it decrements the column count, then disposes that
        /// column's cell in every row together with its header and weight boxes.
        /// </summary>
        private void remove_soton()
        {


            if (create_matris == false)
            {
                MessageBox.Show("لطفا ابتدا ماتریس مورد نظر را بسازید ","خطا");
            }
            else if (int.Parse(textBox2.Text) <= 2)
            {
                // Refuses when two or fewer columns remain, so at least two criteria always stay,
                // for example 3 becomes 2 but 2 stays 2.
                MessageBox.Show("!مقدار ستون کمتر نمی شود! ", "خطا");
            }
            else
            {
                // Derives the new count from y rather than the text, so y and textBox2 must
                // already agree.
                textBox2.Text = (y - 1).ToString();
                y = int.Parse(textBox2.Text);
                progressBar1.Visible = true;
                for (int i = 9; i <= (x + 8); i++)
                {
                    // The removed column's index is the new count plus 9, for example going from 4
                    // to 3 columns gives j = 12, the fourth column in the 9-based scheme.
                    int j = (int.Parse(textBox2.Text) + 9);
                    var control = this.Controls.Find("tb" + i + j, true).FirstOrDefault() as TextBox;
                    control?.Dispose();

                    // The header and weight boxes do not depend on i, so the null-conditional lets
                    // a missing control pass without error.
                    var control1 = this.Controls.Find("tbsatr" + j, true).FirstOrDefault() as TextBox;
                    control1?.Dispose();

                    var control2 = this.Controls.Find("tbv" + j, true).FirstOrDefault() as TextBox;
                    control2?.Dispose();

                    // With x = 3, i runs 9 to 11 and the bar shows 81, 90, then 100.
                    progressBar1.Value = ((i * 100) / (x + 8));


                }



            }
            // Runs on every path, including the error branches, so the bar and the hint text are
            // reset even when nothing was removed.
            progressBar1.Visible = false;

            textBox4.Text = "لطفا بعد از تکمیل ماتریس روی دکمه محاسبه کلیک نمایید.";
        }

        /// <summary>
        /// Sets the starting UI state, then checks activation, first for a registry value and then
        /// by comparing selected characters of the saved serial with selected characters of that
        /// value.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {



            textBox4.Text = " برای شروع تعداد گزینه و تعداد معیار را وارد و روی دکمه ساخت ماتریس کلیک نمایید. ";
            comboBox1.Enabled = false;
            radioButton3.Checked = true;
            progressBar1.Visible = false;
            textBox3.Text = a.ToString();



            string serial = Properties.Settings.Default.tb2;
            string reg = "sdfasdgabsdkgbaasdfsdaf";



            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\ent");

            // If the key or value is absent, a marker is written to settings, this form is hidden
            // and Form2 is shown modally, and loading stops.
            if (rk == null || rk.GetValue("ENT110") == null)
            {
                Properties.Settings.Default.tb = "sadvfj";
                Form2 F2 = new Form2();
                Hide();
                F2.ShowDialog();
                return;
            }
            else
            {

                reg = rk.GetValue("ENT110").ToString();


            }


            // Each comparison takes one character, so the serial must be long enough for index 18.
            if (serial.Substring(0, 1) != "B" || serial.Substring(1, 1) != reg.Substring(5, 1) || serial.Substring(2, 1) != reg.Substring(16, 1) || serial.Substring(18, 1) != reg.Substring(17, 1))
            {
                Properties.Settings.Default.tb = "kasdfkjhjvkas";
                Form2 F2 = new Form2();
                Hide();
                F2.ShowDialog();
                return;
            }


            // Reached only when both activation checks pass.
            button10.Visible = false;

        }
        /// <summary>
        /// Draws counts, row labels, weights, column headers and every cell at fixed coordinates,
        /// then the chart; any exception is reported in a message box instead of ending printing.
        /// </summary>
        private void PrintDocumentOnPrintPage(object sender, PrintPageEventArgs e)
        {

            try
            {
                e.Graphics.DrawString("تعداد سطر", this.textBox1.Font, Brushes.Black, 65, 25);
                e.Graphics.DrawString(this.textBox1.Text, this.textBox1.Font, Brushes.Black, 85, 55);

                e.Graphics.DrawString("تعداد ستون", this.textBox1.Font, Brushes.Black, 150, 25);
                e.Graphics.DrawString(this.textBox2.Text, this.textBox2.Font, Brushes.Black, 170, 55);

                e.Graphics.DrawString("وزن ها", this.textBox1.Font, Brushes.Black, 65, 405);




                // Rows are spaced 25 units apart, so the first row, i = 9, is drawn at 467.
                for (int i = 9; i <= (x + 8); i++)
                {
                    var control = this.Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;

                    e.Graphics.DrawString(control.Text, this.textBox2.Font, Brushes.Black, 60, (242 + (i * 25)));


                }
                for (int i = 9; i <= (y + 8); i++)
                {
                    var control = this.Controls.Find("tbv" + i, true).FirstOrDefault() as TextBox;
                    // Columns are spaced 70 units apart, so i = 9 lands at 130 and i = 10 at 200.
                    e.Graphics.DrawString(control.Text, this.textBox2.Font, Brushes.Black, (-500 + (i * 70)), 405);
                }

                for (int i = 9; i <= (y + 8); i++)
                {
                    var control = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                    e.Graphics.DrawString(control.Text, this.textBox2.Font, Brushes.Black, (-500 + (i * 70)), 445);
                }

                for (int i = 9; i <= (y + 8); i++)
                {
                    for (int l = 9; l <= (x + 8); l++)
                    {
                        var control = this.Controls.Find("tb" + l + i, true).FirstOrDefault() as TextBox;
                        e.Graphics.DrawString(control.Text, this.textBox2.Font, Brushes.Black, (-500 + (i * 70)), (242 + (l * 25)));
                    }

                }





                chart1.Printing.PrintPaint(e.Graphics, new System.Drawing.Rectangle(9, 160, chart1.Width, chart1.Height));

            }

            catch (Exception ex)
            {
                MessageBox.Show("پیغام خطا: " + ex.Message);
            }

        }
        /// <summary>
        /// Prints only if activated, a matrix exists and a calculation has been done; over 10
        /// criteria it only warns and still continues.
        /// </summary>
        private void چاپToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.tb != "ent110")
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

            if (y > 10)
            {
                MessageBox.Show("برای معیار های بالای 10 مورد، بهتر است بعد از ذخیره در اکسل، از داخل اکسل پرینت شود");
            }

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // prints the document
                System.Drawing.Printing.PrintDocument d = new System.Drawing.Printing.PrintDocument();
                // A fresh document is built for each print, wired to the page handler, given the
                // dialog's printer settings, and disposed after Print returns.
                d.PrintPage += new PrintPageEventHandler(PrintDocumentOnPrintPage);
                d.PrinterSettings = printDialog1.PrinterSettings;
                d.Print();
                d.Dispose();
            }
        }
        private void شروعمجددToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resets only after the user confirms with Yes.
            if (MessageBox.Show("آیا مطمئن هستید", "هشدار", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                reset_matris();
            }
        }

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
