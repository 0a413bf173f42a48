/*
 * Writes the final dominance matrix into a new, visible Excel workbook, but only after the matrix
 * has been built and the calculation has run. The labels come from text boxes named "tbsoton" plus
 * 9 through x+8 and are written as both the header row and the header column. Each off-diagonal
 * cell takes its value from final_dominance, and any exception reports Excel's message plus a
 * second notice. Dispose releases the form's components.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using topsis3.Properties;
using Application = Microsoft.Office.Interop.Excel.Application;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void ماتریسچیرگینهاییToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!create_matris)
                MessageBox.Show(@" ماتریس ساخته نشده است", @"خطا");
            else if (!calculated)
            {
                MessageBox.Show(@" محاسبه انجام نشده است", @"خطا");
            }
            else
            {
                try
                {
                    // The counter is saved before Excel starts, so it goes up even when opening
                    // Excel fails afterwards.
                    Settings.Default.t_int_save++;
                    Settings.Default.Save();
                    Application ex = new Application();
                    Workbook wb = ex.Workbooks.Add(XlSheetType.xlWorksheet);
                    Worksheet s = (Worksheet) ex.ActiveSheet;
                    ex.Visible = true;
                    s.Cells[1, 1] = @"چیرگی نهایی";
                    ((Range) s.Cells[1, 1]).Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                    // With x = 3, i runs from 9 to 11, which fills header cells B1..D1 and A2..A4
                    // and leaves A1 for the title.
                    for (int i = 9; i <= x + 8; i++)
                    {
                        // If no such box exists, tb is null, and the exception thrown on the next
                        // line is caught below.
                        TextBox tb = Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        s.Cells[1, i - 7] = tb.Text;
                        ((Range) s.Cells[1, i - 7]).Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                        TextBox tb2 = Controls.Find("tbsoton" + i, true).FirstOrDefault() as TextBox;
                        s.Cells[i - 7, 1] = tb2.Text;
                        ((Range) s.Cells[i - 7, 1]).Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                    }


                    for (int i = 9; i <= x + 8; i++)
                        for (int j = 9; j <= x + 8; j++)
                        {
                            // The diagonal compares an alternative with itself, so it gets "-"
                            // instead of a matrix value.
                            if (i == j)
                            {
                                s.Cells[i - 7, j - 7] = "-";
                            }
                            else
                            {
                                // final_dominance is indexed from zero, so i-9 and j-9 map sheet cell (i-7,
                                // j-7) to its x-by-x entries.
                                s.Cells[i - 7, j - 7] = final_dominance[i - 9, j - 9].ToString();
                            }
                            ((Range) s.Cells[i - 7, j - 7]).Interior.Color = ColorTranslator.ToOle(Color.Beige);
                        }
                }
                catch (Exception er)
                {
                    // The raw error text is shown first, then a fixed notice about Excel needing
                    // to be fully activated.
                    MessageBox.Show("پیغام خطا: " + er.Message);
                    MessageBox.Show(
                        "نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on an explicit dispose, and the base form is
            // disposed in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
