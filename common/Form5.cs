using System.Drawing;
using System.Windows.Forms;

namespace topsis3
{
    /// <summary>
    /// Purchase note, shown before the vendor's page opens.
    /// </summary>
    public class Form5 : Form
    {
        public Form5()
        {
            Label label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(300, 40);
            label.Text = "برای خرید نرم افزار به صفحه فروش هدایت می شوید. پس از خرید، سریال را در بخش فعالسازی وارد نمایید.";
            Button ok = new Button();
            ok.Location = new Point(120, 60);
            ok.Text = "تایید";
            ok.DialogResult = DialogResult.OK;
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(324, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "خرید نرم افزار";
        }
    }
}
