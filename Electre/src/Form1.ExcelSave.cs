/*
 * Exports the form's decision matrix into a new visible Excel worksheet through Office COM
 * interop, gated by a saved usage counter unless the stored setting matches a fixed code. Each
 * export increments and saves that counter first. The sheet takes the alternative and criterion
 * counts, the weights, the criterion flags, the criterion and alternative labels and every matrix
 * cell. It includes the per-alternative result rows only once the calculated flag is set. Cell
 * values are read from dynamically named controls located with Controls.Find.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Timers;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the sheet directly rather than to a file, so the workbook stays open and unsaved
        /// in Excel for the user.
        /// </summary>
        private void ذخیرهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Blocks export once the counter exceeds 4 unless the setting equals the code; the
            // else-if is the exact complement, so one branch always runs.
            if (topsis3.Properties.Settings.Default.tbs != "EL110" && topsis3.Properties.Settings.Default.t_int_save > 4)
            {
                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
            }
            else if((topsis3.Properties.Settings.Default.tbs == "EL110")|| (topsis3.Properties.Settings.Default.t_int_save <= 4))
            {
            try
            {
                // Incremented and persisted before Excel starts, so an attempt that later fails in
                // the catch still counts toward the limit.
                topsis3.Properties.Settings.Default.t_int_save++;
                topsis3.Properties.Settings.Default.Save();
                Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.Application();

                Microsoft.Office.Interop.Excel.Workbook wb; Microsoft.Office.Interop.Excel.Worksheet newsheet;

                wb = excelapp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

                newsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelapp.ActiveSheet;

                // Showing Excel before filling means the user sees cells populate; x is the
                // alternative count and y the criterion count.
                excelapp.Visible = true;
                newsheet.Cells[1, 1] = "تعداد گزینه ها";
                newsheet.Cells[1, 2] = "تعداد شاخص ها";
                newsheet.Cells[2, 1] = x;
                newsheet.Cells[2, 2] = y;

                newsheet.Cells[4, 1] = "نام";

                newsheet.Cells[5, 1] = "تعداد چیرگی";

                newsheet.Cells[7, 1] = "وزن ها";
                newsheet.Cells[8, 1] = "شاخص نامساعد؟";

                newsheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);
                newsheet.Cells[1, 2].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);

                newsheet.Cells[2, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                newsheet.Cells[2, 2].Interior.Color = ColorTranslator.ToOle(Color.Yellow);

                newsheet.Cells[4, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                newsheet.Cells[5, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                newsheet.Cells[7, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                newsheet.Cells[8, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);

                // zz runs 9..y+8 to match control-name suffixes, mapped to sheet column zz-7; with
                // y=3, criteria land in columns 2..4 and checkboxes chk1..chk3 are read.
                for (int zz = 9; zz <= y + 8; zz++)
                {
                    CheckBox chk1 = this.Controls.Find("chk" + (zz - 8), true).FirstOrDefault() as CheckBox;
                    if (chk1.Checked == true)
                    {
                        newsheet.Cells[8, zz - 7] = "بله";
                    }
                    else newsheet.Cells[8, zz - 7] = "خیر";

                    newsheet.Cells[8, zz - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                    TextBox tbv = this.Controls.Find("tbv" + zz, true).FirstOrDefault() as TextBox;
                    newsheet.Cells[7, zz - 7] = tbv.Text;
                    newsheet.Cells[7, zz - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                    TextBox tbsatr = this.Controls.Find("tbsatr" + zz, true).FirstOrDefault() as TextBox;
                    newsheet.Cells[9, zz-7] = tbsatr.Text;
                    newsheet.Cells[9, zz-7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                    // Alternative yy (9..x+8) goes to row yy+1, so the matrix body fills rows
                    // 10..x+9 below the criterion labels in row 9.
                    for (int yy=9;yy<=x+8;yy++)
                    {
                        TextBox tb = this.Controls.Find("tb" + yy + "-" + zz, true).FirstOrDefault() as TextBox;
                        newsheet.Cells[yy+1, zz - 7] = tb.Text;
                        newsheet.Cells[yy+1, zz - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                    }

                }

                // Second pass over alternatives; row labels go in column A at row zz+1, lining up
                // with matrix rows from the first loop.
                for (int zz = 9; zz <= x + 8; zz++)
                {
                                      
                    // Rows 4 and 5 are written only after a calculation, placing each
                    // alternative's values across columns 2..x+1.
                    if (calculated == true)
                    {
                        TextBox tbnnn = this.Controls.Find("tbnnn" + zz, true).FirstOrDefault() as TextBox;
                        newsheet.Cells[4, zz - 7] = tbnnn.Text;
                        newsheet.Cells[4, zz-7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
                        //NumberOfDominatoin
                        TextBox tbnr = this.Controls.Find("tbnr" + zz, true).FirstOrDefault() as TextBox;
                        newsheet.Cells[5, zz - 7] = tbnr.Text;
                        newsheet.Cells[5, zz - 7].Interior.Color = ColorTranslator.ToOle(Color.GreenYellow);
                    }

                    TextBox tbsoton = this.Controls.Find("tbsoton" + zz, true).FirstOrDefault() as TextBox;
                    newsheet.Cells[zz + 1, 1] = tbsoton.Text;
                    newsheet.Cells[zz + 1, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                }

                
                

            }
            catch (Exception ex)
            {
                // Any failure during export, including COM errors from Excel, is reported here,
                // followed by a note about Excel activation.
                MessageBox.Show("پیغام خطا: "+ex.Message);
            MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");

            }



            }
        }
    }
}
