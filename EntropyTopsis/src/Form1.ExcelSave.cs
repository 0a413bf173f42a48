/*
 * Exports the form's entropy-weighting data to a new, visible Excel worksheet through Office
 * interop when the save menu item is clicked. A persisted settings check runs first, and each
 * export that passes it increments and saves a counter. The method then writes the counts x and y,
 * entropy_constant and the divergence array. Next it reads text boxes found by name, with numeric
 * suffixes starting at 9, into a grid: weights in row 7, column headers in row 9, the matrix from
 * row 10 down and row labels in column 1. Any exception is reported in message boxes.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Sql;
namespace topsis3
{
    public partial class Form1 : Form
    {


        private void ذخیرهToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refuses the export once the counter is above 4, unless tb equals the fixed literal;
            // with the counter at 5 and tb different, nothing is written.
            if (topsis3.Properties.Settings.Default.tb != "ent110" && topsis3.Properties.Settings.Default.t_int_save > 4)
            {

                MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
                return;
            }
            // This condition is the exact complement of the check above, so it always holds once
            // execution reaches here.
            if (topsis3.Properties.Settings.Default.tb == "ent110" || topsis3.Properties.Settings.Default.t_int_save <= 4)
            {
                try
                {
                    // The counter is saved before Excel starts, so an export that later fails in
                    // the catch still counts.
                    topsis3.Properties.Settings.Default.t_int_save = topsis3.Properties.Settings.Default.t_int_save + 1;
                    topsis3.Properties.Settings.Default.Save();
                    // The workbook is only shown to the user, not saved to a file here.
                    Excel.Application excelapp = new Excel.Application();
                    excelapp.Workbooks.Add(Excel.XlSheetType.xlWorksheet);
                    Excel.Worksheet excelworkSheet = (Excel.Worksheet)excelapp.ActiveSheet;

                    excelapp.Visible = true;

                    excelworkSheet.Cells[1, 1] = "تعداد گزینه ها";
                    excelworkSheet.Cells[1, 2] = "تعداد معیارها";


                    excelworkSheet.Cells[2, 1] = x;
                    excelworkSheet.Cells[2, 2] = y;





                    // Rows 4 and 5 hold k and the Ej values; silver marks label cells and beige
                    // marks value cells.
                    excelworkSheet.Cells[4, 1] = "k=";
                    excelworkSheet.Cells[4, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);

                    excelworkSheet.Cells[4, 2] = entropy_constant;
                    excelworkSheet.Cells[4, 2].Interior.Color = ColorTranslator.ToOle(Color.Beige);

                    excelworkSheet.Cells[5, 1] = "Ej=";
                    excelworkSheet.Cells[5, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);
                    // Control suffixes start at 9. Column n-7 puts suffix 9 in column 2, keeping
                    // column 1 for labels, and divergence is read from index 0. For y=3, n runs 9..11,
                    // filling columns 2..4 from divergence[0..2].
                    for (int n = 9; n <= y + 8; ++n)
                    {
                        // Needs divergence to hold at least y entries, or indexing throws into the
                        // catch.
                        excelworkSheet.Cells[5, n - 7] = divergence[n - 9];
                        excelworkSheet.Cells[5, n - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);

                    }

                    excelworkSheet.Cells[7, 1] = "وزن ها";
                    excelworkSheet.Cells[7, 1].Interior.Color = ColorTranslator.ToOle(Color.Silver);

                    excelworkSheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);
                    excelworkSheet.Cells[1, 2].Interior.Color = ColorTranslator.ToOle(Color.AliceBlue);

                    excelworkSheet.Cells[2, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                    excelworkSheet.Cells[2, 2].Interior.Color = ColorTranslator.ToOle(Color.Yellow);





                    for (int n = 9; n <= y + 8; ++n)
                    {
                        excelworkSheet.Cells[8, n - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);

                        // Controls.Find with true searches nested controls; if no box matches, tbv
                        // is null and reading Text throws, ending the export in the catch.
                        TextBox tbv = this.Controls.Find("tbv" + n, true).FirstOrDefault() as TextBox;
                        excelworkSheet.Cells[7, n - 7] = tbv.Text;
                        excelworkSheet.Cells[7, n - 7].Interior.Color = ColorTranslator.ToOle(Color.GreenYellow);

                        TextBox tbsatr = this.Controls.Find("tbsatr" + n, true).FirstOrDefault() as TextBox;
                        // Column headers come from the tbsatr boxes in row 9; row 8 receives only
                        // colour.
                        excelworkSheet.Cells[9, n - 7] = tbsatr.Text;
                        excelworkSheet.Cells[9, n - 7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                        for (int z = 9; z <= x + 8; ++z)
                        {
                            // Names join the row suffix and then the column suffix, so z=9, n=10
                            // gives "tb910"; z+1 puts row suffix 9 in sheet row 10, just under the
                            // headers.
                            TextBox tbarm = this.Controls.Find("tb" + z + n, true).FirstOrDefault() as TextBox;
                            excelworkSheet.Cells[z + 1, n - 7] = tbarm.Text;
                            excelworkSheet.Cells[z + 1, n - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
                        }
                    }



                    for (int n = 9; n <= x + 8; ++n)
                    {
                        TextBox tbsoton = this.Controls.Find("tbsoton" + n, true).FirstOrDefault() as TextBox;
                        // Row labels go in column 1 at row n+1, the same rows the matrix loop uses
                        // for each suffix.
                        excelworkSheet.Cells[n + 1, 1] = tbsoton.Text;
                        excelworkSheet.Cells[n + 1, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);

                    }







                }
                catch (Exception ex)
                {
                    // Any failure, such as a missing control or Excel being unavailable, shows the
                    // exception text and then a note that Office must be fully activated.
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار آفیس برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");

                }
            }







        }
    }
}
