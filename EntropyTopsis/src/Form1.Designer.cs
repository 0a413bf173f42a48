using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static topsis3.DesignerParts;

namespace topsis3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Numbers of alternatives (x) and criteria (y).
        /// </summary>
        public int x, y;

        /// <summary>
        /// Width of every grid box, 50 to 80, shown in textBox3.
        /// </summary>
        private int a = 60;

        private bool create_matris;
        private bool calculated;

        // Results of the last calculation, sized by fit_arrays to the matrix; entropy_constant is
        // 1/ln(x) and divergence each criterion's 1 - E.
        private double[] decision_values, negative_distance, positive_distance, negative_ideal, positive_ideal, weighted_values, normalized_values, divergence;
        private double entropy_constant;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem فایلToolStripMenuItem, ذخیرهToolStripMenuItem, ذخیرهدروردToolStripMenuItem, چاپToolStripMenuItem,
            شروعمجددToolStripMenuItem, ویرایشToolStripMenuItem, اضافهکردنگزینهToolStripMenuItem, اضافهکردنمعیارToolStripMenuItem,
            حذفگزینهToolStripMenuItem, حذفمعیارToolStripMenuItem, راهنماToolStripMenuItem, دربارهToolStripMenuItem,
            خریدنرمافزارToolStripMenuItem, سایتnorvenixToolStripMenuItem, فعالسازینرمافزارToolStripMenuItem;
        private Label label1, label2, label3;
        private TextBox textBox1, textBox2, textBox3, textBox4;
        private Button button1, button2, button8, button9, button10, button11, button12;
        private ComboBox comboBox1;
        private GroupBox groupBox2;
        private RadioButton radioButton3, radioButton4;
        private ProgressBar progressBar1;
        private Panel panel1, panel2;
        private Chart chart1;
        private PrintDialog printDialog1;
        private BackgroundWorker BG;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip1 = new MenuStrip();
            this.فایلToolStripMenuItem = NewMenu("فایل", null,
                this.ذخیرهToolStripMenuItem = NewMenu("ذخیره", this.ذخیرهToolStripMenuItem_Click),
                this.ذخیرهدروردToolStripMenuItem = NewMenu("ذخیره در ورد", this.ذخیرهدروردToolStripMenuItem_Click),
                this.چاپToolStripMenuItem = NewMenu("چاپ", this.چاپToolStripMenuItem_Click),
                this.شروعمجددToolStripMenuItem = NewMenu("شروع مجدد", this.شروعمجددToolStripMenuItem_Click));
            this.ویرایشToolStripMenuItem = NewMenu("ویرایش", null,
                this.اضافهکردنگزینهToolStripMenuItem = NewMenu("اضافه کردن گزینه", this.اضافهکردنگزینهToolStripMenuItem_Click),
                this.اضافهکردنمعیارToolStripMenuItem = NewMenu("اضافه کردن معیار", this.اضافهکردنمعیارToolStripMenuItem_Click),
                this.حذفگزینهToolStripMenuItem = NewMenu("حذف گزینه", this.حذفگزینهToolStripMenuItem_Click),
                this.حذفمعیارToolStripMenuItem = NewMenu("حذف معیار", this.حذفمعیارToolStripMenuItem_Click));
            this.راهنماToolStripMenuItem = NewMenu("راهنما", null,
                this.دربارهToolStripMenuItem = NewMenu("درباره", this.دربارهToolStripMenuItem_Click_1),
                this.خریدنرمافزارToolStripMenuItem = NewMenu("خرید نرم افزار", this.خریدنرمافزارToolStripMenuItem_Click),
                this.سایتnorvenixToolStripMenuItem = NewMenu("وب سایت", this.سایتnorvenixToolStripMenuItem_Click),
                this.فعالسازینرمافزارToolStripMenuItem = NewMenu("فعالسازی نرم افزار", this.button10_Click_1));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.فایلToolStripMenuItem, this.ویرایشToolStripMenuItem,
                this.راهنماToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";

            this.label1 = new Label { Text = "تعداد گزینه", Location = new Point(12, 33), AutoSize = true };
            this.textBox1 = new TextBox { Name = "textBox1", Location = new Point(90, 30), Size = new Size(50, 20) };
            this.textBox1.KeyDown += this.textBox1_KeyDown;
            this.label2 = new Label { Text = "تعداد معیار", Location = new Point(150, 33), AutoSize = true };
            this.textBox2 = new TextBox { Name = "textBox2", Location = new Point(228, 30), Size = new Size(50, 20) };
            this.textBox2.KeyDown += this.textBox1_KeyDown;
            this.button1 = NewButton("button1", "ساخت ماتریس", 290, 28, this.button1_Click);
            this.button2 = NewButton("button2", "محاسبه", 395, 28, this.button2_Click);
            this.button10 = NewButton("button10", "فعالسازی", 500, 28, this.button10_Click_1);
            this.label3 = new Label { Text = "عرض خانه", Location = new Point(440, 65), AutoSize = true };
            this.button8 = NewButton("button8", "+", 510, 60, this.button8_Click_1);
            this.button8.Width = 25;
            this.textBox3 = new TextBox { Name = "textBox3", Location = new Point(538, 62), Size = new Size(30, 20), ReadOnly = true };
            this.button9 = NewButton("button9", "-", 571, 60, this.button9_Click);
            this.button9.Width = 25;
            this.comboBox1 = new ComboBox { Name = "comboBox1", Location = new Point(605, 62), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBox1.Items.AddRange(new object[] { "ماتریس تصمیم", "ماتریس نرمال شده", "ماتریس وزن دهی شده",
                "راه حل بهینه مثبت و منفی", "اندازه فاصله مثبت و منفی" });
            this.comboBox1.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;

            this.button12 = NewButton("button12", "?", 990, 60, this.button11_Click);
            this.button12.Width = 25;
            this.radioButton3 = new RadioButton { Name = "radioButton3", Text = "نمودار میله ای افقی", Location = new Point(5, 18), AutoSize = true };
            this.radioButton3.CheckedChanged += this.radioButton3_CheckedChanged;
            this.radioButton4 = new RadioButton { Name = "radioButton4", Text = "نمودار میله ای عمودی", Location = new Point(125, 18), AutoSize = true };
            this.radioButton4.CheckedChanged += this.radioButton4_CheckedChanged;
            this.button11 = NewButton("button11", "ذخیره نمودار", 255, 14, this.button11_Click_1);
            this.button11.Width = 75;
            this.groupBox2 = new GroupBox { Text = "نمودار", Location = new Point(680, 95), Size = new Size(335, 45) };
            this.groupBox2.Controls.AddRange(new Control[] { this.radioButton3, this.radioButton4, this.button11 });

            this.panel1 = new Panel { Name = "panel1", Location = new Point(12, 95), Size = new Size(655, 380), AutoScroll = true, BorderStyle = BorderStyle.FixedSingle };
            this.panel2 = new Panel { Name = "panel2", Location = new Point(12, 480), Size = new Size(655, 60), BorderStyle = BorderStyle.FixedSingle };
            this.chart1 = new Chart { Name = "chart1", Location = new Point(680, 145), Size = new Size(335, 395) };
                        this.progressBar1 = new ProgressBar { Name = "progressBar1", Location = new Point(12, 548), Size = new Size(1003, 12) };
            this.textBox4 = new TextBox { Name = "textBox4", Location = new Point(12, 565), Size = new Size(1003, 40), Multiline = true, ReadOnly = true };
            this.printDialog1 = new PrintDialog();
            this.BG = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            this.BG.DoWork += this.BG_DoWork;
            this.BG.ProgressChanged += this.BG_ProgressChanged;
            this.BG.RunWorkerCompleted += this.BG_RunWorkerCompleted;

            this.ClientSize = new Size(1027, 615);
            this.Controls.AddRange(new Control[] { this.textBox1, this.textBox2, this.button1, this.label1, this.label2, this.button2,
                this.button10, this.label3, this.button8,
                this.textBox3, this.button9, this.comboBox1, this.button12, this.groupBox2, this.panel1, this.panel2, this.chart1,
                this.progressBar1, this.textBox4, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Entropy TOPSIS";
            this.FormClosing += this.Form1_FormClosing;
            this.Load += this.Form1_Load;
        }
    }
}
