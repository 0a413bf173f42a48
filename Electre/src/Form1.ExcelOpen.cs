/*
 * Loads a saved decision matrix from an Excel workbook into the form's named controls when the
 * open menu item is clicked. After an activation check and a file dialog, it clears the matrix and
 * reads the row and column counts from the sheet into textBox1 and textBox2. It then calls
 * build_matris and copies values from fixed sheet positions into controls found by name:
 * per-column flags, values and headers, then per-row labels and cells. Any exception ends the load
 * with explanatory message boxes.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace topsis3
{
   #region
    public partial class Form1 : Form
    {
         private void بازکردنToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing loads unless the stored tbs setting holds the expected activation value.
            if (Properties.Settings.Default.tbs != "EL110") { MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان"); return; }
            OpenFileDialog ofile = new OpenFileDialog();
            ofile.RestoreDirectory = true;
            if (ofile.ShowDialog() == DialogResult.OK)
                try
                {
                    reset_matris();                  
                    System.IO.Stream chosen = ofile.OpenFile();
                    if (chosen != null)
                    {
                        // The stream only shows that the chosen file can be opened, and it is
                        // released before Excel opens the same path.
                        chosen.Dispose();
                        Microsoft.Office.Interop.Excel.Application excel;
                        Microsoft.Office.Interop.Excel.Workbook worKbooK;

                        excel = new Microsoft.Office.Interop.Excel.Application();
                        worKbooK = excel.Workbooks.Open(ofile.FileName);
                        Microsoft.Office.Interop.Excel.Worksheet worKsheeT = excel.ActiveSheet;
                        Microsoft.Office.Interop.Excel.Range Rng1;

                        Rng1 = (Microsoft.Office.Interop.Excel.Range)worKsheeT.Cells[1, 1];
                        // Cell (2,1) holds the row count and cell (2,2) the column count. A
                        // missing value only shows a warning, and loading continues.
                        if (Rng1.Cells[2, 1].Value2 == null) { MessageBox.Show("لطفا تعداد سطر را در خانه 2-1 تعیین نمایید", "خطا"); }
                        else textBox1.Text = Rng1.Cells[2, 1].Value2.ToString();
                        if (Rng1.Cells[2, 2].Value2 == null) { MessageBox.Show("لطفا تعداد ستون را در خانه 2-1 تعیین نمایید", "خطا"); }
                        else textBox2.Text = Rng1.Cells[2, 2].Value2.ToString();

                        open_file = true;
                        build_matris();
// bar kardane rade gozini----------
                      
                            for (int j = 9; j <= (y + 8); j++)
                            {
                                // Sheet column j-7 feeds control suffix j, so j=9 reads column 2.
                                // With y=4 the bar shows 25, 50, 75 and 100.
                                progressBar1.Visible = true; progressBar1.Value = ((j - 8) * 100) / y;
                                CheckBox chk = this.Controls.Find("chk" + (j - 8), true).FirstOrDefault() as CheckBox;
                                // Row 8 checks chk only when it holds the exact yes text. Row 7
                                // fills tbv and row 9 fills tbsatr.
                                if (Rng1.Cells[8, j - 7].Value2 == "بله") { chk.Checked = true; } else { chk.Checked = false; }

                                TextBox tbv = this.Controls.Find("tbv" + (j), true).FirstOrDefault() as TextBox;
                                if (Rng1.Cells[7, j - 7].Value2 == null) { tbv.Text = ""; } else tbv.Text = (Rng1.Cells[7, j - 7].Value2).ToString();
                                TextBox tbsatr = this.Controls.Find("tbsatr" + (j), true).FirstOrDefault() as TextBox;
                                if (Rng1.Cells[9, j - 7].Value2 == null) { tbsatr.Text = ""; } else tbsatr.Text = (Rng1.Cells[9, j - 7].Value2).ToString();

                                for (int i = 9; i <= (x + 8); i++)
                                {
                                    TextBox tb = this.Controls.Find("tb" + i + "-" + (j), true).FirstOrDefault() as TextBox;
                                    // Matrix cells start at sheet row 10, so i=9 reads row 10 into
                                    // tb9-9 for the first column.
                                    if (Rng1.Cells[i + 1, j - 7].Value2 == null) { tb.Text = ""; } else tb.Text = (Rng1.Cells[i + 1, j - 7].Value2).ToString();
                                }

                            }
                            for (int i = 9; i <= (x + 8); i++)
                            {
                                TextBox tbsoton = this.Controls.Find("tbsoton" + (i), true).FirstOrDefault() as TextBox;
                                // Row labels come from sheet column 1 of the same rows, 10 through
                                // x+9.
                                if (Rng1.Cells[i + 1, 1].Value2 == null) { tbsoton.Text = ""; } else tbsoton.Text = (Rng1.Cells[i + 1, 1].Value2).ToString();
                            }
                            progressBar1.Visible = false;
                        worKbooK.Close();
                        
                    }
                }
                catch (Exception ex1)
                {
                    MessageBox.Show("پیغام خطا: " + ex1.Message);
                    MessageBox.Show("توجه داشته باشید فایل اکسل انتخابی باید بسته باشد");
                    MessageBox.Show("قالب اکسل برای شناسایی توسط نرم افزار باید رعایت شود. می توانید با ذخیره یک نمونه توسط نرم افزار در اکسل قالب را مشاهده کنید");

                }

        }
    }
    #endregion
}
