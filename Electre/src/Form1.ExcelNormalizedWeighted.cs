/*
 * Two menu handlers export a result matrix to a new, visible Excel workbook: one writes
 * normalized_values and the other writes weighted_values. Each handler checks the create_matris
 * and calculated flags, then increments and saves the t_int_save setting, and then opens Excel
 * through COM interop to fill one sheet. Cell A1 holds a title, row 1 takes criterion names from
 * the tbsatr text boxes, and column 1 takes alternative names from the tbsoton text boxes. Both
 * handlers read the flat arrays with one running index, so each array needs at least x*y entries.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Excel=Microsoft.Office.Interop.Excel;

namespace topsis3
{
    public partial class Form1 : Form
    {
        private void ماتریسنرمالشدهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // The flags are checked in this order, so only the first missing step is reported, and
            // no workbook is opened in either error case.
            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (!calculated)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }
            else
            {
                try
                {
                    // The counter is incremented and persisted before Excel starts, so an export
                    // that fails later inside the try block is still counted.
                    Properties.Settings.Default.t_int_save++;
                    Properties.Settings.Default.Save();
                    Excel.Application oXL;
                    Excel.Workbook oWB;
                    Excel.Worksheet oSheet;
                    oXL = new Excel.Application();
                    oWB = oXL.Workbooks.Add(Excel.XlSheetType.xlWorksheet);
                    oSheet = (Excel.Worksheet)oXL.ActiveSheet;
                    // Excel becomes visible before any cell is written, so a failure partway
                    // through leaves a partly filled workbook open.
                    oXL.Visible = true;
                    oSheet.Cells[1, 1] = "ماتریس نرمال شده";
                    oSheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);                    
                    //write name of headings in the first row and column
                    int n = 0;
                    // The index i runs from 9 to y+8 over the criteria and maps to sheet column
                    // i-7, so i=9 lands in column 2 and column 1 stays free for the row headers.
                    for (int i = 9; i <= y + 8; i++)
                    {
                      
                        // Controls.Find also searches nested controls; if no text box matches, f
                        // is null, and the exception that follows ends the export through the
                        // catch below.
                        TextBox f = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                        oSheet.Cells[1, i-7] = f.Text;//header
                         oSheet.Cells[1, i-7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                        // The index j runs from 9 to x+8 over the alternatives and maps to sheet
                        // row j-7, so j=9 becomes row 2, just under the header row.
                        for (int j = 9; j <= x+8; j++)
                        {
                                                   
                            // normalized_values is read column by column: n = (i-9)*x + (j-9), so with x = 3
                            // alternatives the cell in column 3 (i = 10), row 4 (j = 11) takes
                            // normalized_values[5]. The order of the two loops must match this layout.
                            oSheet.Cells[j-7, i-7] = "" + normalized_values[n]+ "";
                            oSheet.Cells[j - 7, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                           n++;
                            // On every pass of the outer loop, the row header for row j-7 is
                            // written again from the same text box.
                            TextBox f1 = this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as TextBox;
                            
                            oSheet.Cells[j-7, 1] = "" + f1.Text + "";//header
                            oSheet.Cells[j-7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                          
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("پیغام خطا: " + ex.Message); MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد"); }
            }
        }
        /// <summary>
        /// This handler repeats the normalised export step for step but uses a different title and
        /// source array, so the two sheets share a layout only while both handlers are changed
        /// together.
        /// </summary>
        private void ماتریسوزینToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!create_matris)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (!calculated)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }
            else
            {
                try
                {
                    Properties.Settings.Default.t_int_save++;
                    Properties.Settings.Default.Save();
                    Excel.Application oXL;
                    Excel.Workbook oWB;
                    Excel.Worksheet oSheet;
                    oXL = new Excel.Application();
                    oWB = oXL.Workbooks.Add(Excel.XlSheetType.xlWorksheet);
                    oSheet = (Excel.Worksheet)oXL.ActiveSheet;
                    oXL.Visible = true;
                    oSheet.Cells[1, 1] = "ماتریس وزین";
                    oSheet.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);
                    //write name of headings in the first row and column
                    int n = 0;
                    for (int i = 9; i <= y + 8; i++)
                    {
                        TextBox f = this.Controls.Find("tbsatr" + i, true).FirstOrDefault() as TextBox;
                        oSheet.Cells[1, i - 7] = f.Text;//header
                        oSheet.Cells[1, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                        // When x is zero, the inner loop never runs and the sheet gets only the
                        // title and the criterion headers.
                        for (int j = 9; j <= x + 8; j++)
                        {
                            // This is the same column-by-column layout as the normalised export,
                            // reading weighted_values instead of normalized_values.
                            oSheet.Cells[j - 7, i - 7] = "" + weighted_values[n] + "";
                            oSheet.Cells[j - 7, i - 7].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                            n++;
                            TextBox f1 = this.Controls.Find("tbsoton" + j, true).FirstOrDefault() as TextBox;
                            oSheet.Cells[j - 7, 1] = "" + f1.Text + "";//header
                            oSheet.Cells[j - 7, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("پیغام خطا: " + ex.Message); MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد"); }
            }
        }
    }
}
