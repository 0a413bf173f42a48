using System.Drawing;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// About box: the product name and version, and OK.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(260, 40);
            label.Text = Application.ProductName + "\nنسخه " + Application.ProductVersion;
            Button ok = new Button();
            ok.Location = new Point(100, 60);
            ok.Text = "تایید";
            ok.DialogResult = DialogResult.OK;
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(284, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "درباره";
        }
    }
}
