/*
 * Reads a serial from the text box and checks it against the ENT110 value under the current user's
 * SOFTWARE\bt\ent registry key, comparing fixed character positions of the two strings. A match
 * stores the serial in the user settings and closes the dialog. A mismatch shows an error and
 * leaves the dialog open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace topsis3
{
    /// <summary>
    /// Activation: the serial is checked against the registry value by Form1_Load's rule and
    /// stored only when it passes.
    /// </summary>
    public class Form2 : Form
    {
        private TextBox textBox1;

        public Form2()
        {
            textBox1 = new TextBox();
            textBox1.Location = new Point(12, 12);
            textBox1.Size = new Size(260, 20);
            // Keeps the serial typed left to right even when the surrounding form is
            // right-to-left.
            textBox1.RightToLeft = RightToLeft.No;
            Button button1 = new Button();
            button1.Location = new Point(100, 45);
            button1.Size = new Size(90, 25);
            button1.Text = "فعالسازی";
            button1.Click += button1_Click;
            Controls.Add(textBox1);
            Controls.Add(button1);
            // Pressing Enter in the text box runs button1_Click.
            AcceptButton = button1;
            ClientSize = new Size(284, 82);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "فعالسازی نرم افزار";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string serial = textBox1.Text;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\bt\ent");
            // A missing key or value becomes an empty string, which fails the length test below,
            // so no serial passes.
            string delivery = key == null || key.GetValue("ENT110") == null ? "" : key.GetValue("ENT110").ToString();
            // The length tests come first so every Substring index is in range: serial index 18
            // needs 19 characters, and delivery index 17 needs 18. Serial characters 0, 1, 2 and
            // 18 must then be "B", delivery[5], delivery[16] and delivery[17].
            if (serial.Length >= 19 && delivery.Length >= 18 && serial.Substring(0, 1) == "B" && serial.Substring(1, 1) == delivery.Substring(5, 1) && serial.Substring(2, 1) == delivery.Substring(16, 1) && serial.Substring(18, 1) == delivery.Substring(17, 1))
            {
                Properties.Settings.Default.tb2 = serial;
                Properties.Settings.Default.tb = "ent110";
                // Without Save the two values last only for this run.
                Properties.Settings.Default.Save();
                MessageBox.Show("نرم افزار شما فعال گردید", "اعلان");
                Close();
            }
            else
            {
                MessageBox.Show("سریال وارد شده معتبر نمی باشد", "خطا");
            }
        }
    }
}
