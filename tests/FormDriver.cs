using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelContactsConverter.Tests
{
    /// <summary>
    /// Drives the form as the program starts it: reads its controls and fields, calls its handlers,
    /// and answers the message boxes that a job shows as a user would, by clicking their buttons.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly ExcelContactsConverterForm Form;
        public readonly List<string> Shown = new List<string>();
        private readonly Queue<string> m_answers = new Queue<string>();
        private readonly Timer m_timer = new Timer { Interval = 50 };

        public FormDriver()
        {
            Form = Program.CreateForm();
            m_timer.Tick += AnswerDialogs;
            m_timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string p_strName)
        {
            return (T)typeof(ExcelContactsConverterForm).GetField(p_strName, Members).GetValue(Form);
        }

        public void Set(string p_strName, object p_value)
        {
            typeof(ExcelContactsConverterForm).GetField(p_strName, Members).SetValue(Form, p_value);
        }

        /// <summary>
        /// Calls a method of the form; a handler gets (null, EventArgs.Empty) or the arguments given.
        /// </summary>
        public object Call(string p_strName, params object[] p_args)
        {
            MethodInfo method = typeof(ExcelContactsConverterForm).GetMethod(p_strName, Members);
            if (p_args.Length == 0 && method.GetParameters().Length == 2)
                p_args = new object[] { null, EventArgs.Empty };
            return method.Invoke(Form, p_args);
        }

        /// <summary>
        /// The next dialogs are answered with these, in turn: a message box with the button of that
        /// text, a file dialog with that file and a folder dialog with that folder. A message box with
        /// no answer left is answered with its first button.
        /// </summary>
        public FormDriver Answer(params string[] p_answers)
        {
            foreach (string answer in p_answers)
                m_answers.Enqueue(answer);
            return this;
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                List<Button> buttons = dialog.Controls.OfType<Button>().ToList();
                string answer = m_answers.Count > 0 ? m_answers.Dequeue() : null;
                var folders = dialog.GetType().GetField("owner", Members)?.GetValue(dialog) as FolderBrowserDialog;
                if (dialog.GetType().Name == "MessageBoxForm")
                {
                    Shown.Add((string)dialog.GetType().GetField("msgbox_text", Members).GetValue(dialog));
                    buttons.First(b => answer == null || b.Text.Replace("&", "") == answer).PerformClick();
                }
                else if (answer == null)
                {
                    buttons.First(b => b.Text == "Cancel").PerformClick();
                }
                else if (folders != null)
                {
                    folders.SelectedPath = answer;
                    buttons.First(b => b.Text == "OK").PerformClick();
                }
                else
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = answer;
                    buttons.First(b => b.Text == "Open").PerformClick();
                }
            }
        }

        /// <summary>
        /// Selects the format's radio button and, for the options that its control offers, checks the
        /// radio button with the given text.
        /// </summary>
        public void Choose(string p_strFormatButton, params string[] p_options)
        {
            Get<RadioButton>(p_strFormatButton).Checked = true;
            Control options = Get<Panel>("panelExportOptionSettings").Controls.Cast<Control>().Single();
            foreach (string option in p_options)
                AllControls(options).OfType<RadioButton>().Single(r => r.Text == option).Checked = true;
        }

        public static IEnumerable<Control> AllControls(Control p_parent)
        {
            foreach (Control control in p_parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        /// <summary>
        /// Reads the spreadsheet as a pick in the file dialog does: on the file read worker's handler,
        /// then the form's own completion.
        /// </summary>
        public void Read(string p_strPath)
        {
            Get<TextBox>("textBoxSourcePath").Text = p_strPath;
            Get<ComboBox>("comboBoxExcelFields").Items.Clear();
            Get<ComboBox>("comboBoxExportFileFields").Items.Clear();
            Set("lstExcelItems", new List<string>());
            Call("backgroundWorkerFileRead_DoWork", null, new System.ComponentModel.DoWorkEventArgs(null));
            Call("enableButtonsAfterExport");
        }

        /// <summary>
        /// Lets the form handle its messages until the named worker and its completion are done.
        /// </summary>
        public void WaitFor(string p_strWorker)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (Get<System.ComponentModel.BackgroundWorker>(p_strWorker).IsBusy && watch.Elapsed.TotalSeconds < 60)
                Application.DoEvents();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The option controls are shared by every form of the run, so they outlive this one.
            Get<Panel>("panelExportOptionSettings").Controls.Clear();
            Form.Dispose();
            m_timer.Dispose();
        }
    }

    /// <summary>
    /// A folder of its own for each test, removed afterwards.
    /// </summary>
    internal sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ecc-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string p_strName)
        {
            return System.IO.Path.Combine(Path, p_strName);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
