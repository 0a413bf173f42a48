/*
 * Exports the concordance and discordance matrices to a new visible Excel workbook, one menu
 * handler per matrix. Each handler checks the activation setting and a saved use counter. It then
 * writes a row and a column of names from the tbsoton text boxes, and fills the square body from
 * the shared matrix field sized by x.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using TextBox = System.Windows.Forms.TextBox;

namespace topsis3
{
	public partial class Form1 : Form
	{
		private void ماتریسهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Export is refused only when the setting differs from EL110 and the counter already
			// exceeds 4; for example, a counter of 4 still exports and becomes 5, so the next
			// click is refused.
			if (Properties.Settings.Default.tbs != "EL110" && Properties.Settings.Default.t_int_save > 4)
			{
				MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
				return;
			}
			if (Properties.Settings.Default.tbs == "EL110" || Properties.Settings.Default.t_int_save <= 4)
			{
				// The counter is saved before Excel starts, so each attempt counts even if the
				// export then fails.
				Properties.Settings.Default.t_int_save = Properties.Settings.Default.t_int_save + 1;
				Properties.Settings.Default.Save();
				var excel = new Microsoft.Office.Interop.Excel.Application();
				var workbook = excel.Workbooks.Add(XlSheetType.xlWorksheet);
				var worksheet = (Worksheet)excel.ActiveSheet;
				excel.Visible = true;
				worksheet.Cells[1, 1] = "ماتریس هماهنگی";
				worksheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
				// Loop values run from 9 to x + 8, so subtracting 7 gives sheet positions 2 to x +
				// 1 and subtracting 9 gives matrix indices 0 to x - 1; with x = 3, sheet columns
				// 2, 3, 4 map to indices 0, 1, 2.
				for (int col = 9; col <= x + 8; col++)
				{
					// One text box names both the column header and the matching row header, so
					// tbsoton9 through tbsoton(x+8) must exist.
					var textBox = Controls.Find("tbsoton" + col, true).FirstOrDefault() as TextBox;
					worksheet.Cells[1, col - 7] = textBox.Text;
					worksheet.Cells[1, col - 7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
					var textBox2 = Controls.Find("tbsoton" + col, true).FirstOrDefault() as TextBox;
					worksheet.Cells[col - 7, 1] = textBox2.Text;
					worksheet.Cells[col - 7, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
					for (int row = 9; row <= x + 8; row++)
					{
						if (row == col)
						{
							worksheet.Cells[row - 7, col - 7] = "-";
						}
						else
						{
							// The sheet row follows the matrix's first index, so the value is not
							// transposed on export.
							worksheet.Cells[row - 7, col - 7] = concordance[row - 9, col - 9].ToString();
						}
						worksheet.Cells[row - 7, col - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
					}
				}
			}
		}

		/// <summary>
		/// Same layout and trial count as the concordance export, but filled from discordance.
		/// </summary>
		private void ماتریسناهماهنگیToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.tbs != "EL110" && Properties.Settings.Default.t_int_save > 4)
			{
				MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "اعلان");
				return;
			}
			if (Properties.Settings.Default.tbs == "EL110" || Properties.Settings.Default.t_int_save <= 4)
			{
				Properties.Settings.Default.t_int_save = Properties.Settings.Default.t_int_save + 1;
				Properties.Settings.Default.Save();
				var excel = new Microsoft.Office.Interop.Excel.Application();
				var workbook = excel.Workbooks.Add(XlSheetType.xlWorksheet);
				var worksheet = (Worksheet)excel.ActiveSheet;
				excel.Visible = true;
				worksheet.Cells[1, 1] = "ماتریس نا هماهنگی";
				worksheet.Cells[1, 1].Interior.Color = ColorTranslator.ToOle(Color.Yellow);
				for (int col = 9; col <= x + 8; col++)
				{
					var textBox = Controls.Find("tbsoton" + col, true).FirstOrDefault() as TextBox;
					worksheet.Cells[1, col - 7] = textBox.Text;
					worksheet.Cells[1, col - 7].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
					var textBox2 = Controls.Find("tbsoton" + col, true).FirstOrDefault() as TextBox;
					worksheet.Cells[col - 7, 1] = textBox2.Text;
					worksheet.Cells[col - 7, 1].Interior.Color = ColorTranslator.ToOle(Color.Aqua);
					for (int row = 9; row <= x + 8; row++)
					{
						if (row == col)
						{
							worksheet.Cells[row - 7, col - 7] = "-";
						}
						else
						{
							worksheet.Cells[row - 7, col - 7] = discordance[row - 9, col - 9].ToString();
						}
						worksheet.Cells[row - 7, col - 7].Interior.Color = ColorTranslator.ToOle(Color.Beige);
					}
				}
			}
		}
	}
}
