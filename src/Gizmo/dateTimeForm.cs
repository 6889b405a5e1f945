using System;
using System.Windows.Forms;

namespace Gizmo
{
    public partial class dateTimeForm : Form
    {
        public dateTimeForm(mainForm gizmoFormInstance)
        {
            InitializeComponent();
            this.gizmoFormInstance = gizmoFormInstance;
            applyLanguageText();
            applyTheme();
            applyFont();
        }

        public void applyLanguageText()
        {
            this.Text = languageResource.str_JobStartDate;
            startDateLbl.Text = languageResource.str_EnterStartDateAndTime;
            okBtn.Text = languageResource.str_OK;
            cancelBtn.Text = languageResource.str_Cancel;
        }

        public void applyTheme()
        {
            this.BackgroundImage = gizmoFormInstance.DebugFormBackground;
            startDateLbl.ForeColor = gizmoFormInstance.DebugLabelTextColor;
            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
            cancelBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
            okBtn.ForeColor = gizmoFormInstance.DebugButtonTextColor;
            cancelBtn.ForeColor = gizmoFormInstance.DebugButtonTextColor;
        }

        public void applyFont()
        {
        }

        /// <summary>
        /// Static so the value written by the dialog instance is visible to the instance that
        /// called showForm.
        /// </summary>
        private static DateTime dateTime_id;
        /// <summary>
        /// What showForm answers when the user cancels or closes the dialog without OK.
        /// </summary>
        public static readonly DateTime cancelDate = new DateTime(1899, 12, 30, 0, 0, 0);
        private static dateTimeForm newDateTimeForm;
        mainForm gizmoFormInstance;

        /// <summary>
        /// Each call builds a fresh dialog and blocks until it closes. The result is read from the
        /// static field that the new instance's OK handler set; it stays the cancel date when the
        /// dialog closes any other way.
        /// </summary>
        public DateTime showForm(DateTime startTime, mainForm gizmoFormInstance)
        {
            dateTime_id = cancelDate;
            newDateTimeForm = new dateTimeForm(gizmoFormInstance);
            newDateTimeForm.startDateDateTimePicker.Value = startTime;
            newDateTimeForm.startTimeDateTimePicker.Value = startTime;
            newDateTimeForm.ShowDialog();
            return dateTime_id;
        }

        /// <summary>
        /// The two pickers mirror each other. The copy-back stops because DateTimePicker raises
        /// ValueChanged only when the value actually changes.
        /// </summary>
        private void startDateDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            startTimeDateTimePicker.Value = startDateDateTimePicker.Value;
        }

        private void startTimeDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            startDateDateTimePicker.Value = startTimeDateTimePicker.Value;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // The date picker already holds the chosen time, because the time picker copies its
            // full value into it.
            dateTime_id = startDateDateTimePicker.Value;
            // Close is queued so it runs after this click handler returns. Closing ends the modal
            // dialog and lets ShowDialog return; under Mono a dispose instead leaves the owner disabled.
            this.BeginInvoke(new Action(newDateTimeForm.Close), new object[] { });
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // Callers compare against this fixed date to detect a cancel. Escape reaches here too,
            // through CancelButton.
            dateTime_id = cancelDate;
            this.BeginInvoke(new Action(newDateTimeForm.Close), new object[] { });
        }

        private void okBtn_MouseEnter(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImageMouseOver;
        }
        private void okBtn_MouseLeave(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
        }
        private void cancelBtn_MouseEnter(object sender, EventArgs e)
        {
            cancelBtn.BackgroundImage = gizmoFormInstance.DebugButtonImageMouseOver;
        }
        private void cancelBtn_MouseLeave(object sender, EventArgs e)
        {
            cancelBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
        }
    }
}
