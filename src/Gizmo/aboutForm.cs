/*
 * Shows the about dialog for the main form, filling its labels and contact box from the language
 * and general resources. The constructor builds the controls, sets the title and button text,
 * places the window from the saved position, and then applies the main form's theme and the
 * product details. Closing the dialog, by the Ok button or by Enter or Esc since the designer
 * makes it both the accept and the cancel button, saves the window position and then tells the
 * main form through closeAboutForm.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Gizmo 
{
    public partial class aboutForm : Form 
    {
        private mainForm gizmoFormInstance;
        private CultureInfo englishCanadaCultureInfo;

        /// <summary>
        /// Controls must exist before any text or theme is set, so InitializeComponent comes first.
        /// The main form reference is stored before initialize, because applyTheme reads every
        /// colour and image from it.
        /// </summary>
        public aboutForm(mainForm gizmoFormInstance) 
        {
            InitializeComponent();
            this.gizmoFormInstance = gizmoFormInstance;
            Owner = gizmoFormInstance;
            englishCanadaCultureInfo = new CultureInfo("en-CA");

            applyLanguageText();
            getSettings();
            initialize();
        }

        #region UI Settings

        #region UI Language

        public void applyLanguageText() 
        {
            Text = languageResource.str_About + " " + generalResource.application_title;
            okBtn.Text = languageResource.str_OK;
            contactInfoLbl.Text = languageResource.str_ContactInformation + ":";
        }

        #endregion

        #region UI Theme

        /// <summary>
        /// Labels, the button and the contact text take their colours and images from the main
        /// form's Debug theme properties, so the dialog matches whatever theme the main form holds
        /// when this runs.
        /// </summary>
        public void applyTheme() 
        {
            BackgroundImage = gizmoFormInstance.DebugFormBackground;

            copywriteLbl.ForeColor = gizmoFormInstance.DebugLabelTextColor;
            softwareNameLbl.ForeColor = gizmoFormInstance.DebugLabelTextColor;
            versionLbl.ForeColor = gizmoFormInstance.DebugLabelTextColor;
            contactInfoLbl.ForeColor = gizmoFormInstance.DebugLabelTextColor;

            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
            okBtn.ForeColor = gizmoFormInstance.DebugButtonTextColor;

            contactTextbox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
        }

        #endregion

        #region UI Font

        public void applyFont() 
        {

        }

        #endregion

        #endregion

        #region Local Methods

        public void initialize() 
        {
            applyTheme();
            applyFont();

            softwareNameLbl.Text = generalResource.application_title;
            versionLbl.Text = generalResource.version_number;
            copywriteLbl.Text = Convert.ToChar(169) + " " + DateTime.Now.Year.ToString() + " " + generalResource.companyName + ".";
            // Clearing first drops the designer's placeholder text. Each following line ends with
            // a newline, so the entries stack one per row.
            contactTextbox.Clear();
            contactTextbox.AppendText(generalResource.companyName + '\n');
            contactTextbox.AppendText("#100 123 Example Street" + '\n');
            contactTextbox.AppendText("Sample City, Sample Region" + '\n');
            contactTextbox.AppendText("Sample Country, A1A 1A1" + '\n');
            contactTextbox.AppendText(" " + '\n');
            // Only the captions come from the language resource; the values after them stay the
            // same in every language.
            contactTextbox.AppendText(languageResource.str_Telephone + ": 1 555.555-0100" + '\n');
            contactTextbox.AppendText(languageResource.str_Fax + ": 1 555.555-0101" + '\n');
            contactTextbox.AppendText(languageResource.str_Email + ": info@company.example" + '\n');
        }

        #endregion

        #region Settings

        /// <summary>
        /// A stored position is kept if the form would still be partly on the virtual screen. For
        /// example, Left = -50 with a 350 wide form gives 300 &gt;= 0 and is restored, while Left =
        /// -400 gives -50 and falls back to 0,0. This only works because the designer sets
        /// StartPosition to Manual.
        /// </summary>
        public void getSettings() 
        {
            // Window Position
            if (Gizmo.Properties.Settings.Default.settings_aboutFormLeft + Width >= 0 &&
                Gizmo.Properties.Settings.Default.settings_aboutFormTop >= 0 &&
                Gizmo.Properties.Settings.Default.settings_aboutFormLeft < SystemInformation.VirtualScreen.Width &&
                Gizmo.Properties.Settings.Default.settings_aboutFormTop < SystemInformation.VirtualScreen.Height) 
            {
                Left = Gizmo.Properties.Settings.Default.settings_aboutFormLeft;
                Top = Gizmo.Properties.Settings.Default.settings_aboutFormTop;
            } 
            else 
            {
                Left = 0;
                Top = 0;
            }
        }

        /// <summary>
        /// Uses the same bounds test as getSettings, inverted, so an off-screen position is saved
        /// as 0,0 and is never written back.
        /// </summary>
        private void saveSettings() 
        {
            if (Left + Width < 0 || Top < 0 || Left >= SystemInformation.VirtualScreen.Width || Top >= SystemInformation.VirtualScreen.Height) 
            {
                Gizmo.Properties.Settings.Default.settings_aboutFormLeft = 0;
                Gizmo.Properties.Settings.Default.settings_aboutFormTop = 0;
            } 
            else 
            {
                Gizmo.Properties.Settings.Default.settings_aboutFormLeft = Left;
                Gizmo.Properties.Settings.Default.settings_aboutFormTop = Top;
            }

            Gizmo.Properties.Settings.Default.Save();
        }

        #endregion

        #region Events

        private void okBtn_Click(object sender, EventArgs e) 
        {
            Close();
        }

        /// <summary>
        /// The position is saved before the main form is told, so it is stored even if the main
        /// form then drops its reference.
        /// </summary>
        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e) 
        {
            saveSettings();
            gizmoFormInstance.closeAboutForm();
        }

        private void okBtn_MouseEnter(object sender, EventArgs e) 
        {
            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImageMouseOver;
        }

        /// <summary>
        /// Restores the same image applyTheme set, undoing the hover image from MouseEnter.
        /// </summary>
        private void okBtn_MouseLeave(object sender, EventArgs e) 
        {
            okBtn.BackgroundImage = gizmoFormInstance.DebugButtonImage;
        }

        #endregion
    }
}
