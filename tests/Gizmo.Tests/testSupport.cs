using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Gizmo;
using Gizmo.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gizmo.Tests
{
    /// <summary>
    ///     Runs each test on a UI thread of its own with a shown main window, from default settings, and reaches the
    ///     windows' controls by their names.
    /// </summary>
    public abstract class guiTest : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "gizmoTests", Guid.NewGuid().ToString("N"));

        protected guiTest()
        {
            Directory.CreateDirectory(folder);
            // Under Mono a reset before any setting is read leaves the values that an earlier run saved, so one is read first.
            Settings.Default.settings_language.ToString();
            Settings.Default.Reset();
        }

        public virtual void Dispose()
        {
            Directory.Delete(folder, true);
        }

        protected string writeFile(string name, params string[] lines)
        {
            string fileName = Path.Combine(folder, name);
            File.WriteAllText(fileName, string.Join("\n", lines) + "\n");
            return fileName;
        }

        /// <summary>
        ///     The well-test file of most tests: two header lines, a names line, a units line and four rows.
        /// </summary>
        protected string writeCsv()
        {
            return writeFile("well.csv", "Well: Test 1", "Operator: Example", "Time,Pressure,Temperature",
                             "(hr),(psi),(C)", "0.0,100.0,20.0", "1.0,110.0,21.0", "2.0,120.0,22.0", "3.0,130.0,23.0");
        }

        protected static void onUiThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        protected static void withMainForm(Action<mainForm> body)
        {
            onUiThread(() =>
            {
                mainForm main = new mainForm();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    body(main);
                }
                finally
                {
                    main.Close();
                    main.Dispose();
                }
            });
        }

        protected static T field<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .GetValue(owner);
        }

        protected static object call(object owner, string name, params object[] arguments)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Invoke(owner, arguments);
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }

        protected static void click(object form, string buttonName)
        {
            field<Button>(form, buttonName).PerformClick();
            Application.DoEvents();
        }

        protected static void openFile(mainForm main, string fileName, int fileTypeIndex = 1)
        {
            call(main, "openFile", fileName, fileTypeIndex);
        }

        protected static void selectColumns(mainForm main, params int[] indexes)
        {
            ListView list = field<ListView>(main, "columnListView");
            list.SelectedIndices.Clear();
            foreach (int index in indexes)
            {
                list.SelectedIndices.Add(index);
            }
        }

        protected static string[][] columnRows(mainForm main)
        {
            return field<ListView>(main, "columnListView").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray())
                .ToArray();
        }

        protected static T toolWindow<T>(mainForm main, string buttonName, string instanceName) where T : Form
        {
            click(main, buttonName);
            return field<T>(main, instanceName);
        }

        /// <summary>
        ///     Saves the open file as CSV through the main window and reads it back.
        /// </summary>
        protected string[] savedCsv(mainForm main)
        {
            string fileName = Path.Combine(folder, "saved.csv");
            call(main, "saveFile", fileName, 1);
            return File.ReadAllLines(fileName);
        }
    }

    /// <summary>
    ///     Answers the modal windows that open while it runs: message boxes are noted and closed, file dialogs are
    ///     noted and cancelled, the Job Start Date window gets startDate (null cancels, closeBox closes it), the Select
    ///     Date Format window gets the typed dateFormatText or else the two indexes (a date index of -1 changes nothing),
    ///     then OK or, with cancelFormat, Cancel.
    /// </summary>
    public sealed class dialogWatcher : IDisposable
    {
        public readonly List<string> messages = new List<string>();
        public DateTime? startDate;
        public bool closeBox;
        public int dateFormatIndex;
        public int timeFormatIndex;
        public string dateFormatText;
        public bool cancelFormat;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        public dialogWatcher()
        {
            timer.Tick += answer;
            timer.Start();
        }

        private void answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !answered.Add(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.Close();
                }
                else if (form is dateTimeForm)
                {
                    if (startDate.HasValue)
                    {
                        // As a user types it: the pickers show no fraction of a second, so that part stays as it was.
                        DateTimePicker picker = ((dateTimeForm) form).startDateDateTimePicker;
                        picker.Value = startDate.Value.AddTicks(picker.Value.Ticks % TimeSpan.TicksPerSecond);
                    }
                    if (closeBox)
                    {
                        form.Close();
                    }
                    else
                    {
                        pressButton(form, startDate.HasValue ? "okBtn" : "cancelBtn");
                    }
                }
                else if (form is timeFormatSelectorForm)
                {
                    ComboBox dateBox = fieldOf<ComboBox>(form, "dateFormatComboBox");
                    if (dateFormatText != null)
                    {
                        // As a user types it: no item stays selected.
                        dateBox.SelectedIndex = -1;
                        dateBox.Text = dateFormatText;
                    }
                    else if (dateFormatIndex >= 0)
                    {
                        dateBox.SelectedIndex = dateFormatIndex;
                        fieldOf<ComboBox>(form, "timeFormatComboBox").SelectedIndex = timeFormatIndex;
                    }
                    pressButton(form, cancelFormat ? "cancelBtn" : "okBtn");
                }
                else if (form.GetType().Namespace == "System.Windows.Forms")
                {
                    // A file dialog: noted by its title and cancelled.
                    messages.Add(form.Text);
                    form.Close();
                }
                else
                {
                    answered.Remove(form);
                }
            }
        }

        private static T fieldOf<T>(Form form, string name)
        {
            return (T) form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void pressButton(Form form, string name)
        {
            fieldOf<Button>(form, name).PerformClick();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
