/*
 * Shows a fixed-size dialog holding one MonthCalendar, with the client area sized to the calendar
 * plus a margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// Calendar (Tools menu).
    /// </summary>
    public class Form4 : Form
    {
        public Form4()
        {
            MonthCalendar monthCalendar1 = new MonthCalendar();
            monthCalendar1.Location = new Point(9, 9);
            Controls.Add(monthCalendar1);
            // The calendar's size is read after it is created, so the 18 covers a 9-pixel margin
            // on each side.
            ClientSize = new Size(monthCalendar1.Width + 18, monthCalendar1.Height + 18);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تقویم";
        }
    }
}
