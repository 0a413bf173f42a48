/*
 * Two menu handlers export a Boolean comparison matrix, one from boolean_concordance and one from
 * boolean_discordance, into a new Excel workbook that is left open and visible. Each handler first
 * checks the create_matris and calculated flags on the form and only builds the sheet when both
 * are true. Row and column labels are read from the form's tbsoton text boxes, and each cell of
 * the square grid holds one matrix entry. Both handlers add one to the persisted t_int_save
 * setting. Any exception during the export is shown in message boxes instead of being rethrown.
 */
namespace topsis3
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Excel = Microsoft.Office.Interop.Excel;


    #endregion

    public partial class Form1 : Form
    {
        #region Methods

        /// <summary>
        /// Exports the Boolean concordance matrix (boolean_concordance) to a new Excel workbook; runs only after
        /// the matrix has been built and calculated.
        /// </summary>
        private void ماتریسبولینیهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // create_matris is checked before calculated, so when neither is set only the
            // not-built message appears.
            if (create_matris == false)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (calculated == false)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }

            else
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excel;
                 
                        Microsoft.Office.Interop.Excel.Workbook worKBooK;
                        Microsoft.Office.Interop.Excel.Worksheet wsT;

                        // The counter is incremented and saved before Excel starts, so it goes up
                        // even when starting Excel or filling the sheet then fails.
                        Properties.Settings.Default.t_int_save = Properties.Settings.Default.t_int_save + 1;
                        Properties.Settings.Default.Save();

                        excel = new Microsoft.Office.Interop.Excel.Application(); // start excel
                        worKBooK = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet); // add one sheet

                        wsT = (Excel.Worksheet)excel.ActiveSheet;
                        // The sheet is made visible before it is filled, and this method never
                        // saves or closes the workbook; that is left to the user.
                        excel.Visible = true;

                        wsT.Cells[1,1] = "بولینی هماهنگی";
                        wsT.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);

                        // j selects the column being written and runs from 1 to x, so the sheet
                        // holds an x-by-x grid plus one label row and one label column.
                        for (int j = 1; j <= x; j++)
                        {
                            // Find searches nested controls as well. The name is offset by 8, so
                            // j=1 reads tbsoton9 and j=3 reads tbsoton11. If no such text box
                            // exists, tb1 is null and reading Text throws, which is handled by the
                            // catch below.
                            TextBox tb1 = this.Controls.Find("tbsoton" + (j + 8), true).FirstOrDefault() as TextBox;

                            wsT.Cells[1, j+1] = (tb1.Text);
                            wsT.Cells[1, j+1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                            // This is the same lookup as tb1, so the label in row j+1 always
                            // matches the label in column j+1.
                            TextBox tb2 = this.Controls.Find("tbsoton" + (j + 8), true).FirstOrDefault() as TextBox;
                            wsT.Cells[j+1, 1] = tb2.Text;
                            wsT.Cells[j+1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                            for (int k = 1; k <= x; k++)

                            {

                                // On the diagonal, where an entry would be compared with itself, a
                                // dash is written and the matrix value is not read.
                                if (k == j)
                                {
                                    wsT.Cells[k+1, j+1] = "-";
                                }
                                else
                                {
                                    // Sheet cells are 1-based and offset by the label row and
                                    // column, so cell (k+1, j+1) holds boolean_concordance[k-1, j-1]. For
                                    // example, k=2, j=3 writes boolean_concordance[1,2] into row 3, column 4.
                                    wsT.Cells[k+1, j+1] = boolean_concordance[k - 1, j - 1].ToString();
                                }

                                // Every grid cell, including the diagonal, is shaded beige after
                                // its value is written.
                                wsT.Cells[k+1, j+1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                            }
                        }

                }
                catch (Exception ex)
                {
                    // The first box shows the exception text and the second shows a fixed note
                    // about the Excel installation. Any Excel window opened before the failure
                    // stays open.
                    MessageBox.Show("پیغام خطا: " + ex.Message);
                    MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");
                }
            }
        }



        /// <summary>
        /// Same export as the concordance handler, but writes the Boolean discordance matrix.
        /// </summary>
        private void ماتریسبولینیناهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            // The guards and their order are the same as in the concordance export.
            if (create_matris == false)
            {
                MessageBox.Show(" ماتریس ساخته نشده است", "خطا");
            }
            else if (calculated == false)
            {
                MessageBox.Show(" محاسبه انجام نشده است", "خطا");
            }

            else
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excel;

                    Microsoft.Office.Interop.Excel.Workbook worKBooK;
                    Microsoft.Office.Interop.Excel.Worksheet wsT;

                    // This is the same setting that the concordance export increments, so both
                    // exports add to one shared count.
                    Properties.Settings.Default.t_int_save = Properties.Settings.Default.t_int_save + 1;
                    Properties.Settings.Default.Save();

                    excel = new Microsoft.Office.Interop.Excel.Application(); // start excel
                    worKBooK = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet); // add one sheet

                    wsT = (Excel.Worksheet)excel.ActiveSheet;
                    excel.Visible = true;

                    wsT.Cells[1, 1] = "بولینی ناهماهنگی";
                    wsT.Cells[1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow);

                    // The headers are built exactly as in the concordance export, so both sheets
                    // use identical labels for the same form state.
                    for (int j = 1; j <= x; j++)
                    {
                        TextBox tb1 = this.Controls.Find("tbsoton" + (j + 8), true).FirstOrDefault() as TextBox;
                        wsT.Cells[1, j + 1] = (tb1.Text);
                        wsT.Cells[1, j+1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);
                        TextBox tb2 = this.Controls.Find("tbsoton" + (j + 8), true).FirstOrDefault() as TextBox;
                        wsT.Cells[j + 1, 1] = tb2.Text;
                        wsT.Cells[j + 1, 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Aqua);

                        for (int k = 1; k <= x; k++)

                        {
                            // The diagonal gets a dash here too, so boolean_discordance[j-1, j-1]
                            // is never written to the sheet.
                            if (k == j)
                            {
                                wsT.Cells[k+1, j+1] = "-";
                            }
                            else
                            {
                                // Same 1-based offset as the concordance export: cell (k+1, j+1)
                                // holds boolean_discordance[k-1, j-1].
                                wsT.Cells[k + 1, j + 1] = boolean_discordance[k - 1, j - 1].ToString();
                            }

                            wsT.Cells[k+1, j+1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Beige);
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("پیغام خطا: " + ex.Message);

                    MessageBox.Show("نرم افزار اکسل برای اجرای درست حتما باید به صورت کامل فعال باشد و خطای سریال یا اتمام مدت استفاده ندهد");

                }


            }

   
        }

        #endregion Methods
    }
}
