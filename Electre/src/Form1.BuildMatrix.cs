/*
 * Checks the alternative and criterion counts typed into textBox1 and textBox2, stores them in x
 * and y, sizes the result arrays, and adds the first header boxes, the first weight box and the
 * first column of cells to panel1 before BG adds the rest. grid_box gives each of these boxes the
 * current width a and the grid_KeyDown handler. create_matris blocks a second build until it is
 * cleared.
 */
using System;
using System.Drawing;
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
        /// new_satr and new_soton place the rest against, then starts BG. File > Open needs the
        /// whole grid when this returns, so with open_file set it waits for BG.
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
                // Text that is not a whole number, such as 3.5, or a count under 2 stops the build
                // here.
                MessageBox.Show("لطفا تعداد گزینه و تعداد معیار را به صورت عدد صحیح و حداقل 2 وارد نمایید", "خطا");
            }
            else if (Properties.Settings.Default.tbs != "EL110" & (n1 > 4 | n2 > 4))
            {
                // Unless tbs holds the activation value, 5 by 3 is refused here while 4 by 4 goes
                // on.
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
                TextBox tbv = grid_box("tbv9", 100, 10, Color.Azure, "");
                tbv.RightToLeft = RightToLeft.No;
                panel1.Controls.Add(tbv);
                // Cells of the first criterion are named with a hyphen: with x = 3 they are tb9-9,
                // tb10-9 and tb11-9 at tops 80, 105 and 130.
                for (int i = 9; i <= x + 8; i++)
                {
                    TextBox tb = grid_box("tb" + i + "-9", 100, 80 + (i - 9) * 25, SystemColors.Window, "");
                    tb.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    tb.RightToLeft = RightToLeft.No;
                    panel1.Controls.Add(tb);
                }
                BG.RunWorkerAsync();
                // DoEvents keeps the UI thread handling BG's progress and completion events while
                // this loop waits; with open_file clear there is no wait at all.
                while (open_file && BG.IsBusy)
                {
                    Application.DoEvents();
                }
                open_file = false;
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

        /// <summary>
        /// Sizes the result arrays to the matrix, so a calculation or a view never reads past them.
        /// </summary>
        private void fit_arrays()
        {
            Array.Resize(ref dominance_counts, x);
            Array.Resize(ref decision_values, x * y);
            Array.Resize(ref weighted_values, x * y);
            Array.Resize(ref normalized_values, x * y);
            // The square matrices are replaced only when missing or smaller than x, which drops
            // their values; larger ones are kept, so their size can exceed x.
            if (concordance == null || concordance.GetLength(0) < x)
            {
                concordance = new double[x, x];
                discordance = new double[x, x];
                boolean_concordance = new double[x, x];
                boolean_discordance = new double[x, x];
                final_dominance = new double[x, x];
            }
        }
    }
}
