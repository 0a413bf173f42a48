// Test helper: starts a program's Form1 as Program.Main does, works its buttons, menu items and
// boxes, and answers each dialog the program opens, keeping what the dialog said.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace topsis3.Tests
{
    public static class Ui
    {
        /// <summary>What each dialog said ("caption: text"), in order, since Start.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        /// <summary>The button to press in the next message box ("Yes", "No"; else its first).</summary>
        public static string Reply;

        /// <summary>The file name to type into the next save dialog.</summary>
        public static string SaveAs;

        /// <summary>Each dialog that opens is passed here first; returning true means handled.</summary>
        public static Func<Form, bool> Look = form => false;

        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "topsis3-tests-" + Guid.NewGuid().ToString("N"));
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static Timer timer;

        static Ui()
        {
            // A fresh user profile for this test assembly: the trial counter starts at 0, and
            // exports land in a folder of their own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        /// <summary>Runs a test on a newly started Form1, which is closed after it.</summary>
        public static void Run(Action<Form1> test)
        {
            Dialogs.Clear();
            Reply = null;
            Look = form => false;
            timer = new Timer { Interval = 30 };
            timer.Tick += Answer;
            timer.Start();
            Form1 form = new Form1();
            try
            {
                form.Show();
                test(form);
            }
            finally
            {
                Reply = "Yes";
                form.Close();
                form.Dispose();
                timer.Dispose();
            }
        }

        /// <summary>Clicks a button or menu item of the form by its field name.</summary>
        public static void Click(Form1 form, string name, string reply = null)
        {
            Reply = reply;
            object control = Field<object>(form, name);
            if (control is ToolStripItem) ((ToolStripItem)control).PerformClick();
            else ((Button)control).PerformClick();
            Pump(() => !Field<System.ComponentModel.BackgroundWorker>(form, "BG").IsBusy);
        }

        public static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The text box of that name, anywhere on the form, or null.</summary>
        public static TextBox Box(Form1 form, string name)
        {
            return form.Controls.Find(name, true).FirstOrDefault() as TextBox;
        }

        /// <summary>Types the counts and clicks the build button.</summary>
        public static void Build(Form1 form, int alternatives, int criteria)
        {
            Box(form, "textBox1").Text = alternatives.ToString();
            Box(form, "textBox2").Text = criteria.ToString();
            Click(form, "button1");
        }

        /// <summary>Fills the cells, one row of values per alternative.</summary>
        public static void Fill(Form1 form, Func<int, int, string> cellName, params double[][] rows)
        {
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < rows[i].Length; j++)
                    Box(form, cellName(i + 9, j + 9)).Text = rows[i][j].ToString();
        }

        /// <summary>Handles window messages until the condition holds (10 s at most).</summary>
        public static void Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        private static void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is Form1 || !form.Visible || answered.Contains(form)) continue;
                answered.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Dialogs.Add(form.Text + ": " + (text == null ? form.GetType().Name : text.GetValue(form)));
                if (Look(form)) continue;
                List<Control> all = All(form).ToList();
                Button save = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                if (save != null && SaveAs != null)
                {
                    all.OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = SaveAs;
                    SaveAs = null;
                    save.PerformClick();
                    continue;
                }
                Button button = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Reply) ?? all.OfType<Button>().FirstOrDefault();
                if (text != null && button != null) button.PerformClick();
                else form.Close();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control)) yield return child;
            }
        }
    }

    /// <summary>
    /// Runs a class's tests by name: the exports share the trial counter of the fresh profile.
    /// </summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(c => c.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }
}
