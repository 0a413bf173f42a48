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
        /// Number of criteria (x, the number of alternatives, is in Form1.Matrices).
        /// </summary>
        public int y;

        /// <summary>
        /// Width of every grid box, 50 to 80, shown in textBox3.
        /// </summary>
        private int a = 60;

        private bool create_matris;
        private bool calculated;
        private bool open_file;

        // Results of the last calculation, sized by fit_arrays to the matrix.
        private double[] dominance_counts, decision_values, weighted_values, normalized_values;
        private double[,] boolean_concordance, boolean_discordance, final_dominance;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem فایلToolStripMenuItem, جدیدToolStripMenuItem, بازکردنToolStripMenuItem, ذخیرهToolStripMenuItem,
            ذخیرهدروردToolStripMenuItem, چاپToolStripMenuItem, شروعمجددToolStripMenuItem, خروجToolStripMenuItem,
            ویرایشToolStripMenuItem, اضافهکردنگزینهToolStripMenuItem, اضافهکردنمعیارToolStripMenuItem, حذفگزینهToolStripMenuItem,
            حذفمعیارToolStripMenuItem, خروجیاکسلToolStripMenuItem, ماتریسنرمالشدهToolStripMenuItem, ماتریسوزینToolStripMenuItem,
            ماتریسهماهنگیToolStripMenuItem, ماتریسناهماهنگیToolStripMenuItem, ماتریسبولینیهماهنگیToolStripMenuItem,
            ماتریسبولینیناهماهنگیToolStripMenuItem, ماتریسچیرگینهاییToolStripMenuItem, ابزارToolStripMenuItem,
            ماشینحسابToolStripMenuItem, تقویمToolStripMenuItem, راهنماToolStripMenuItem, تاپسیسچیستToolStripMenuItem,
            سایتپارسمدیرToolStripMenuItem, گزارشاشکالToolStripMenuItem, دربارهToolStripMenuItem, خریدنرمافزارToolStripMenuItem,
            فعالسازینرمافزارToolStripMenuItem;
        private Label label1, label2, label3;
        private TextBox textBox1, textBox2, textBox3, textBox4;
        private Button button1, button2, button3, button4, button5, button6, button7, button8, button9, button10, button11, button12;
        private ComboBox comboBox1;
        private GroupBox groupBox1, groupBox2;
        private RadioButton radioButton1, radioButton2, radioButton3, radioButton4;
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
                this.جدیدToolStripMenuItem = NewMenu("جدید", this.جدیدToolStripMenuItem_Click),
                this.بازکردنToolStripMenuItem = NewMenu("باز کردن", this.بازکردنToolStripMenuItem_Click),
                this.ذخیرهToolStripMenuItem = NewMenu("ذخیره", this.ذخیرهToolStripMenuItem_Click),
                this.ذخیرهدروردToolStripMenuItem = NewMenu("ذخیره در ورد", this.ذخیرهدروردToolStripMenuItem_Click),
                this.چاپToolStripMenuItem = NewMenu("چاپ", this.چاپToolStripMenuItem_Click),
                this.شروعمجددToolStripMenuItem = NewMenu("شروع مجدد", this.جدیدToolStripMenuItem_Click),
                this.خروجToolStripMenuItem = NewMenu("خروج", this.خروجToolStripMenuItem_Click));
            this.ویرایشToolStripMenuItem = NewMenu("ویرایش", null,
                this.اضافهکردنگزینهToolStripMenuItem = NewMenu("اضافه کردن گزینه", this.اضافهکردنگزینهToolStripMenuItem_Click),
                this.اضافهکردنمعیارToolStripMenuItem = NewMenu("اضافه کردن معیار", this.اضافهکردنمعیارToolStripMenuItem_Click),
                this.حذفگزینهToolStripMenuItem = NewMenu("حذف گزینه", this.حذفگزینهToolStripMenuItem_Click),
                this.حذفمعیارToolStripMenuItem = NewMenu("حذف معیار", this.حذفمعیارToolStripMenuItem_Click));
            this.خروجیاکسلToolStripMenuItem = NewMenu("خروجی اکسل", null,
                this.ماتریسنرمالشدهToolStripMenuItem = NewMenu("ماتریس نرمال شده", this.ماتریسنرمالشدهToolStripMenuItem_Click),
                this.ماتریسوزینToolStripMenuItem = NewMenu("ماتریس وزین", this.ماتریسوزینToolStripMenuItem_Click),
                this.ماتریسهماهنگیToolStripMenuItem = NewMenu("ماتریس هماهنگی", this.ماتریسهماهنگیToolStripMenuItem_Click),
                this.ماتریسناهماهنگیToolStripMenuItem = NewMenu("ماتریس ناهماهنگی", this.ماتریسناهماهنگیToolStripMenuItem_Click),
                this.ماتریسبولینیهماهنگیToolStripMenuItem = NewMenu("ماتریس بولینی هماهنگی", this.ماتریسبولینیهماهنگیToolStripMenuItem_Click),
                this.ماتریسبولینیناهماهنگیToolStripMenuItem = NewMenu("ماتریس بولینی ناهماهنگی", this.ماتریسبولینیناهماهنگیToolStripMenuItem_Click),
                this.ماتریسچیرگینهاییToolStripMenuItem = NewMenu("ماتریس چیرگی نهایی", this.ماتریسچیرگینهاییToolStripMenuItem_Click));
            this.ابزارToolStripMenuItem = NewMenu("ابزار", null,
                this.ماشینحسابToolStripMenuItem = NewMenu("ماشین حساب", this.ماشینحسابToolStripMenuItem_Click),
                this.تقویمToolStripMenuItem = NewMenu("تقویم", this.تقویمToolStripMenuItem_Click));
            this.راهنماToolStripMenuItem = NewMenu("راهنما", null,
                this.تاپسیسچیستToolStripMenuItem = NewMenu("تاپسیس چیست", this.تاپسیسچیستToolStripMenuItem_Click),
                this.سایتپارسمدیرToolStripMenuItem = NewMenu("وب سایت", this.سایتپارسمدیرToolStripMenuItem_Click),
                this.گزارشاشکالToolStripMenuItem = NewMenu("گزارش اشکال", this.گزارشاشکالToolStripMenuItem_Click),
                this.دربارهToolStripMenuItem = NewMenu("درباره", this.دربارهToolStripMenuItem_Click_1),
                this.خریدنرمافزارToolStripMenuItem = NewMenu("خرید نرم افزار", this.خریدنرمافزارToolStripMenuItem_Click),
                this.فعالسازینرمافزارToolStripMenuItem = NewMenu("فعالسازی نرم افزار", this.button10_Click_1));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.فایلToolStripMenuItem, this.ویرایشToolStripMenuItem,
                this.خروجیاکسلToolStripMenuItem, this.ابزارToolStripMenuItem, this.راهنماToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";

            this.label1 = new Label { Text = "تعداد گزینه", Location = new Point(12, 33), AutoSize = true };
            this.textBox1 = new TextBox { Name = "textBox1", Location = new Point(90, 30), Size = new Size(50, 20) };
            this.textBox1.KeyDown += this.textBox1_KeyDown;
            this.textBox1.TextChanged += this.textBox1_TextChanged;
            this.label2 = new Label { Text = "تعداد معیار", Location = new Point(150, 33), AutoSize = true };
            this.textBox2 = new TextBox { Name = "textBox2", Location = new Point(228, 30), Size = new Size(50, 20) };
            this.textBox2.KeyDown += this.textBox1_KeyDown;
            this.button1 = NewButton("button1", "ساخت ماتریس", 290, 28, this.button1_Click);
            this.button2 = NewButton("button2", "محاسبه", 395, 28, this.button2_Click);
            this.button3 = NewButton("button3", "ریست", 500, 28, this.button3_Click);
            this.button10 = NewButton("button10", "فعالسازی", 605, 28, this.button10_Click_1);
            this.button5 = NewButton("button5", "اضافه کردن گزینه", 12, 60, this.button5_Click);
            this.button4 = NewButton("button4", "اضافه کردن معیار", 117, 60, this.button4_Click);
            this.button6 = NewButton("button6", "حذف گزینه", 222, 60, this.button6_Click);
            this.button7 = NewButton("button7", "حذف معیار", 327, 60, this.button7_Click);
            this.label3 = new Label { Text = "عرض خانه", Location = new Point(440, 65), AutoSize = true };
            this.button8 = NewButton("button8", "+", 510, 60, this.button8_Click_1);
            this.button8.Width = 25;
            this.textBox3 = new TextBox { Name = "textBox3", Location = new Point(538, 62), Size = new Size(30, 20), ReadOnly = true };
            this.button9 = NewButton("button9", "-", 571, 60, this.button9_Click);
            this.button9.Width = 25;
            this.comboBox1 = new ComboBox { Name = "comboBox1", Location = new Point(605, 62), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            this.comboBox1.Items.AddRange(new object[] { "ماتریس تصمیم", "ماتریس نرمال شده", "ماتریس وزن دهی شده" });
            this.comboBox1.SelectedIndexChanged += this.comboBox1_SelectedIndexChanged;

            this.radioButton1 = new RadioButton { Name = "radioButton1", Text = "انتروپی شانون", Location = new Point(10, 18), AutoSize = true };
            this.radioButton2 = new RadioButton { Name = "radioButton2", Text = "دستی", Location = new Point(130, 18), AutoSize = true };
            this.button12 = NewButton("button12", "?", 200, 15, this.button11_Click);
            this.button12.Width = 25;
            this.groupBox1 = new GroupBox { Text = "وزن دهی", Location = new Point(780, 28), Size = new Size(235, 45) };
            this.groupBox1.Controls.AddRange(new Control[] { this.button12, this.radioButton1, this.radioButton2 });
            this.radioButton3 = new RadioButton { Name = "radioButton3", Text = "گزینه ها", Location = new Point(10, 18), AutoSize = true };
            this.radioButton3.CheckedChanged += this.radioButton3_CheckedChanged;
            this.radioButton4 = new RadioButton { Name = "radioButton4", Text = "وزن ها", Location = new Point(100, 18), AutoSize = true };
            this.radioButton4.CheckedChanged += this.radioButton4_CheckedChanged;
            this.button11 = NewButton("button11", "ذخیره نمودار", 180, 14, this.button11_Click_1);
            this.groupBox2 = new GroupBox { Text = "نمودار", Location = new Point(680, 95), Size = new Size(335, 45) };
            this.groupBox2.Controls.AddRange(new Control[] { this.radioButton3, this.radioButton4, this.button11 });

            this.panel1 = new Panel { Name = "panel1", Location = new Point(12, 95), Size = new Size(655, 380), AutoScroll = true, BorderStyle = BorderStyle.FixedSingle };
            this.panel2 = new Panel { Name = "panel2", Location = new Point(12, 480), Size = new Size(655, 60), BorderStyle = BorderStyle.FixedSingle };
            this.chart1 = new Chart { Name = "chart1", Location = new Point(680, 145), Size = new Size(335, 395) };
            this.chart1.Click += this.chart1_Click;
            this.progressBar1 = new ProgressBar { Name = "progressBar1", Location = new Point(12, 548), Size = new Size(1003, 12) };
            this.textBox4 = new TextBox { Name = "textBox4", Location = new Point(12, 565), Size = new Size(1003, 40), Multiline = true, ReadOnly = true };
            this.printDialog1 = new PrintDialog();
            this.BG = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            this.BG.DoWork += this.BG_DoWork;
            this.BG.ProgressChanged += this.BG_ProgressChanged;
            this.BG.RunWorkerCompleted += this.BG_RunWorkerCompleted;

            this.ClientSize = new Size(1027, 615);
            this.Controls.AddRange(new Control[] { this.textBox1, this.textBox2, this.button1, this.label1, this.label2, this.button2,
                this.button3, this.button10, this.button5, this.button4, this.button6, this.button7, this.label3, this.button8,
                this.textBox3, this.button9, this.comboBox1, this.groupBox1, this.groupBox2, this.panel1, this.panel2, this.chart1,
                this.progressBar1, this.textBox4, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ELECTRE";
            this.FormClosing += this.Form1_FormClosing;
            this.Load += this.Form1_Load;
        }
    }
}
