/*
 * Builds a fixed-size dialog of one label and one OK button. The title and text come from the
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// A small dialog of one text and OK, the layout of AboutBox1 and Form5.
    /// </summary>
    public class NoteForm : Form
    {
        public NoteForm(string title, string text)
        {
            Label label = new Label();
            label.Location = new Point(12, 12);
            // The label is a fixed 300 by 40, so text longer than about two lines is cut off.
            label.Size = new Size(300, 40);
            label.Text = text;
            Button ok = new Button();
            ok.Location = new Point(120, 60);
            ok.Text = "تایید";
            // When the form is shown with ShowDialog, this closes it and returns OK without any
            // click handler.
            ok.DialogResult = DialogResult.OK;
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(324, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centers on the owner form when one is given to ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }
    }
}
