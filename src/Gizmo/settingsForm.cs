/*
 * Builds a preferences window owned by the main form, with a list box on the left that picks which
 * of three stacked panels (file, appearance, debug) is shown. The constructor fills the lists with
 * localized text, then loads stored values from Settings.Default into them, applies the main
 * form's theme images and colors, and shows the panel for the current list selection. That order
 * matters because selections can only be set after the lists are filled. Theme, bold-font and
 * debug-window changes go to the main form right away, while window position, selections and
 * checkbox states are written back on closing. Import and export reuse the main form's file
 * dialogs and its XML read and save methods.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Gizmo.Properties;

namespace Gizmo
{
    public partial class settingsForm : Form
    {
        #region Private fields
        /// <summary>
        /// The form that opened this window; theme images, file dialogs and apply calls are all
        /// taken from it, and applyLanguageText reads it, so it must be set before the
        /// constructor's later steps run.
        /// </summary>
        private mainForm mainFormInstance;

        private System.Globalization.CultureInfo englishCanadaCultureInfo;

        #endregion
        
        #region Events
        public settingsForm(mainForm mainFormInstance)
        {
            // InitializeComponent creates every control, so it must come before any line below
            // that touches them.
            InitializeComponent();

            this.mainFormInstance = mainFormInstance;

            Owner = mainFormInstance;

            // The designer spreads the panels apart; moving all three to the same spot at 163,0
            // stacks them so only the Visible flags set in displaySettings decide which one shows.
            filePanel.Top = 0;
            appearancePanel.Top = 0;
            debugPanel.Top = 0;

            filePanel.Left = 163;
            appearancePanel.Left = 163;
            debugPanel.Left = 163;

            englishCanadaCultureInfo = new System.Globalization.CultureInfo("en-CA");

            // setSize must run before getSettings, whose off-screen test adds Width to the stored
            // left edge.
            setSize();
            applyLanguageText();
            // getSettings selects items by index and by exact text, so the combo boxes must
            // already be filled by applyLanguageText.
            getSettings();
            initialize();
            displaySettings();
        }

        /// <summary>
        /// Rebuilds every list from scratch in the current UI language. The list box order File,
        /// Appearance, Debug gives indices 0, 1 and 2, which displaySettings maps to panels;
        /// setting its index to 0 raises SelectedIndexChanged and so switches to the file panel.
        /// </summary>
        public void applyLanguageText()
        {
            Text = languageResource.str_Preferences;

            settingslistBox.Items.Clear();
            settingslistBox.Items.Add(languageResource.str_File);
            settingslistBox.Items.Add(languageResource.str_Appearance);
            settingslistBox.Items.Add(languageResource.str_Debug);
            settingslistBox.SelectedIndex = 0;

            fileGroupBox.Text = languageResource.str_File;
            appearanceGroupBox.Text = languageResource.str_Appearance;
            debugGroupBox.Text = languageResource.str_Debug;

            languageLbl.Text = languageResource.str_Language;
            boldFontCheckBox.Text = languageResource.str_BoldFont;

            defaultsBtn.Text = languageResource.str_SetDefaults;
            okBtn.Text = languageResource.str_OK;
            importSettingsBtn.Text = languageResource.str_Import;
            exportSettingsBtn.Text = languageResource.str_Export;

            themeComboBox.Items.Clear();
            // Item 0 is the default theme, so each skin folder sits one place past its index in
            // SkinsDirectoryList, shown by its last path segment;
            // themeComboBox_SelectionChangeCommitted subtracts 1 to undo this shift.
            themeComboBox.Items.Add("<" + languageResource.str_Default + ">");

            if (mainFormInstance.SkinsDirectoryList != null)
            {
                for (int i = 0; i < mainFormInstance.SkinsDirectoryList.Length; i++)
                {
                    themeComboBox.Items.Add(Path.GetFileName(mainFormInstance.SkinsDirectoryList[i]));
                }
            }

            // getSettings finds these names by exact text, and
            // languageComboBox_SelectionChangeCommitted restores by index, so both the strings and
            // this order must stay in step with those methods.
            languageComboBox.Items.Clear();
            languageComboBox.Items.Add(generalResource.String_English);
            languageComboBox.Items.Add(generalResource.String_Russian);
            languageComboBox.Items.Add(generalResource.String_Chinese);
            languageComboBox.Items.Add(generalResource.String_Spanish);

            delimiterComboBox.Items.Clear();
            delimiterComboBox.Items.Add(languageResource.str_AutoDetect);
            delimiterComboBox.Items.Add(languageResource.str_Tab);
            delimiterComboBox.Items.Add(languageResource.str_Comma);
            delimiterComboBox.Items.Add(languageResource.str_SemiColon);
            delimiterComboBox.Items.Add(languageResource.str_Space);

            // Reselects the stored delimiter because Items.Clear dropped the previous selection.
            delimiterComboBox.SelectedIndex = Settings.Default.settings_delimiterSelectIndex;
        }

        /// <summary>
        /// Copies the main form's debug-theme images and colors onto this form and its buttons; the
        /// plain button image set here is the one every MouseLeave handler puts back.
        /// </summary>
        public void applyTheme()
        {
            // Apply background to settings form
            BackgroundImage = mainFormInstance.DebugFormBackground;

            settingslistBox.ForeColor = mainFormInstance.DebugNumberEditBoxColor;
            debugGroupBox.ForeColor = mainFormInstance.DebugLabelTextColor;
            appearanceGroupBox.ForeColor = mainFormInstance.DebugLabelTextColor;

            themeLbl.ForeColor = mainFormInstance.DebugLabelTextColor;
            boldFontCheckBox.ForeColor = mainFormInstance.DebugLabelTextColor;

            themeComboBox.ForeColor = mainFormInstance.DebugNumberEditBoxColor;

            testBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            okBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
            exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;

            testBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            defaultsBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            okBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            importSettingsBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
            exportSettingsBtn.ForeColor = mainFormInstance.DebugButtonTextColor;
        }

        public void applyFont()
        {
        }

        public void initialize()
        {
            applyTheme();
            applyFont();
        }
        #endregion

        #region Private methods
        private void setSize()
        {
            Width = 580;
            Height = 400;
        }

        public void getSettings()
        {
            // Maps the two-letter code of the thread's UI culture to a list entry, with unknown
            // codes treated as English. FindStringExact returns -1 when the name is not among the
            // four added items, and a SelectedIndex of -1 leaves the box with no selection.
            switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "en":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_English);
                    break;
                case "ru":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Russian);
                    break;
                case "de":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_German);
                    break;
                case "es":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Spanish);
                    break;
                case "zh":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_Chinese);
                    break;
                case "fr":
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_French);
                    break;
                default:
                    languageComboBox.SelectedIndex = languageComboBox.FindStringExact(generalResource.String_English);
                    break;
            }

            // Treats the stored position as off-screen when the window's right edge would lie left
            // of 0, its top is negative, or its left or top is at or past the virtual screen size;
            // it then opens at 0,0. For example, a stored left of -700 with Width 580 gives -120,
            // so the form is reset. StartPosition is Manual, so the values are used as they are.
            if ((Settings.Default.settings_settingsFormLeft + Width) < 0 || Settings.Default.settings_settingsFormTop < 0 ||
                                Settings.Default.settings_settingsFormLeft >= SystemInformation.VirtualScreen.Width ||
                                Settings.Default.settings_settingsFormTop >= SystemInformation.VirtualScreen.Height)
            {
                Left = 0;
                Top = 0;
            }
            else
            {
                Left = Settings.Default.settings_settingsFormLeft;
                Top = Settings.Default.settings_settingsFormTop;
            }

            // Setting SelectedIndex past the last item throws ArgumentOutOfRangeException, which
            // the catch turns into the default entry. For example, a stored index of 5 with three
            // skin folders (four items) falls back to 0. A stored -1, saved when nothing was
            // selected, also maps to 0.
            try
            {
                if (Settings.Default.settings_themeSelectIndex < 0)
                {
                    themeComboBox.SelectedIndex = 0;
                }
                else
                {
                    themeComboBox.SelectedIndex = Settings.Default.settings_themeSelectIndex;
                }
            }
            catch
            {
                themeComboBox.SelectedIndex = 0;
            }

            // Same guard for the delimiter, whose list has five entries, indices 0 to 4.
            try
            {
                if (Settings.Default.settings_delimiterSelectIndex < 0)
                {
                    delimiterComboBox.SelectedIndex = 0;
                }
                else
                {
                    delimiterComboBox.SelectedIndex = Settings.Default.settings_delimiterSelectIndex;
                }
            }
            catch
            {
                delimiterComboBox.SelectedIndex = 0;
            }

            boldFontCheckBox.Checked = Settings.Default.settings_enableBoldFont;
            communicationWindowCheckBox.Checked = Settings.Default.settings_enableCommunicationWindow;
        }

        /// <summary>
        /// Writes position, selections and checkbox states to Settings.Default and persists them;
        /// it runs on FormClosing, so it captures whatever the user left. The position test mirrors
        /// the one in getSettings, so an off-screen window is stored as 0,0.
        /// </summary>
        private void saveSettings()
        {
            if ((Left + Width) < 0 || Top < 0 ||
                Left >= SystemInformation.VirtualScreen.Width || Top >= SystemInformation.VirtualScreen.Height)
            {
                Settings.Default.settings_settingsFormLeft = 0;
                Settings.Default.settings_settingsFormTop = 0;
            }
            else
            {
                Settings.Default.settings_settingsFormLeft = Left;
                Settings.Default.settings_settingsFormTop = Top;
            }

            // Indices are stored, not names, so a saved theme index only points at the same folder
            // while the skin list keeps its order.
            Settings.Default.settings_themeSelectIndex = themeComboBox.SelectedIndex;
            Settings.Default.settings_delimiterSelectIndex = delimiterComboBox.SelectedIndex;

            Settings.Default.settings_enableBoldFont = boldFontCheckBox.Checked;
            Settings.Default.settings_enableCommunicationWindow = communicationWindowCheckBox.Checked;

            Settings.Default.Save();
        }
        
        /// <summary>
        /// Shows one of the stacked panels for the list box index; -1 or any other value falls back
        /// to the file panel.
        /// </summary>
        private void displaySettings()
        {
            switch (settingslistBox.SelectedIndex)
            {
                case 0:
                    filePanel.Visible = true;
                    appearancePanel.Visible = false;
                    debugPanel.Visible = false;
                    break;
                case 1:
                    filePanel.Visible = false;
                    appearancePanel.Visible = true;
                    debugPanel.Visible = false;
                    break;
                case 2:
                    filePanel.Visible = false;
                    appearancePanel.Visible = false;
                    debugPanel.Visible = true;
                    break;
                default:
                    filePanel.Visible = true;
                    appearancePanel.Visible = false;
                    debugPanel.Visible = false;
                    break;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Turns off the buttons that change or replace settings; okBtn is not touched here, though
        /// enableControls turns it on.
        /// </summary>
        public void disableControls()
        {
            defaultsBtn.Enabled = false;
            importSettingsBtn.Enabled = false;
            exportSettingsBtn.Enabled = false;
        }

        public void enableControls()
        {
            defaultsBtn.Enabled = true;
            importSettingsBtn.Enabled = true;
            exportSettingsBtn.Enabled = true;
            okBtn.Enabled = true;
        }

        /// <summary>
        /// Only saves Settings.Default in its current state.
        /// </summary>
        private void setDefaults()
        {
            Settings.Default.Save();
        }
        #endregion

        #region Private event handlers
        /// <summary>
        /// Saves before telling the main form the window is closing, so the stored values reflect
        /// the final state of the controls.
        /// </summary>
        private void settingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();

            mainFormInstance.closeSettingsForm();
        }

        private void settingslistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            displaySettings();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void setDefaultsBtn_Click(object sender, EventArgs e)
        {
            setDefaults();
        }

        /// <summary>
        /// The delimiter is saved as soon as it is picked, so the stored index is updated before
        /// the form closes.
        /// </summary>
        private void delimiterComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Settings.Default.settings_delimiterSelectIndex = delimiterComboBox.SelectedIndex;
            Settings.Default.Save();
        }

        /// <summary>
        /// Captures the three indices before calling setLanguage and puts them back after, since a
        /// rebuild by applyLanguageText clears these lists and resets the list box to 0; restoring
        /// by index works because item order does not depend on the language. The stored code is
        /// read from the thread's UI culture after the call, so it is whatever culture setLanguage
        /// left in place.
        /// </summary>
        private void languageComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int selectedIndex = settingslistBox.SelectedIndex;
            int themeSelectIndex = themeComboBox.SelectedIndex;
            int languageSelectIndex = languageComboBox.SelectedIndex;

            mainFormInstance.setLanguage(languageComboBox.Text);

            settingslistBox.SelectedIndex = selectedIndex;
            themeComboBox.SelectedIndex = themeSelectIndex;
            languageComboBox.SelectedIndex = languageSelectIndex;

            Settings.Default.settings_language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            Settings.Default.Save();
        }

        private void testBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The open dialog is a field of the main form, so every property is set before each use
        /// rather than relying on values left by an earlier caller. Main form controls are disabled
        /// while readSettingsXML runs and enabled again afterwards, and the chosen folder becomes
        /// the next starting directory.
        /// </summary>
        private void importSettingsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.openFileDialog.Title = languageResource.str_ImportSettings;
            mainFormInstance.openFileDialog.InitialDirectory = Settings.Default.settings_currentDirectory;
            mainFormInstance.openFileDialog.FileName = languageResource.str_Settings;
            mainFormInstance.openFileDialog.Filter = languageResource.str_SettingsFile + " (*.xml)|*.xml";
            mainFormInstance.openFileDialog.DefaultExt = "xml";

            if (mainFormInstance.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                mainFormInstance.disableControls();

                if (mainFormInstance.openFileDialog.FileName != string.Empty)
                {
                    Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.openFileDialog.FileName);
                    Settings.Default.Save();

                    mainFormInstance.readSettingsXML(mainFormInstance.openFileDialog.FileName);
                }

                mainFormInstance.enableControls();
            }
        }

        /// <summary>
        /// OverwritePrompt makes the dialog ask before replacing an existing file; the folder is
        /// remembered before saveSettingsXML writes the file.
        /// </summary>
        private void exportSettingsBtn_Click(object sender, EventArgs e)
        {
            mainFormInstance.saveFileDialog.InitialDirectory = Settings.Default.settings_currentDirectory;
            mainFormInstance.saveFileDialog.Title = languageResource.str_ExportSettings;
            mainFormInstance.saveFileDialog.FileName = languageResource.str_Settings;
            mainFormInstance.saveFileDialog.Filter = languageResource.str_SettingsFile + " (*.xml)|*.xml";
            mainFormInstance.saveFileDialog.DefaultExt = "xml";
            mainFormInstance.saveFileDialog.OverwritePrompt = true;

            if (mainFormInstance.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.settings_currentDirectory = Path.GetDirectoryName(mainFormInstance.saveFileDialog.FileName);
                Settings.Default.Save();

                mainFormInstance.saveSettingsXML(mainFormInstance.saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Each hover pair swaps to the mouse-over image on enter and back to the plain image from
        /// applyTheme on leave.
        /// </summary>
        private void importSettingsBtn_MouseEnter(object sender, EventArgs e)
        {
            importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void importSettingsBtn_MouseLeave(object sender, EventArgs e)
        {
            importSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        private void exportSettingsBtn_MouseEnter(object sender, EventArgs e)
        {
            exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void exportSettingsBtn_MouseLeave(object sender, EventArgs e)
        {
            exportSettingsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        private void defaultsBtn_MouseEnter(object sender, EventArgs e)
        {
            defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void defaultsBtn_MouseLeave(object sender, EventArgs e)
        {
            defaultsBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }

        private void okBtn_MouseEnter(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = mainFormInstance.DebugButtonImageMouseOver;
        }

        private void okBtn_MouseLeave(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = mainFormInstance.DebugButtonImage;
        }


        /// <summary>
        /// Pushes the new state to the main form and reapplies its font at once; the value reaches
        /// Settings.Default only when saveSettings runs on closing.
        /// </summary>
        private void boldFontCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableBoldFont = boldFontCheckBox.Checked;
            mainFormInstance.applyFont();
        }

        /// <summary>
        /// Subtracts 1 because item 0 is the default entry: picking it passes -1, and picking the
        /// first skin folder passes 0. The raw combo index is kept on the main form.
        /// </summary>
        private void themeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mainFormInstance.ThemeSelectionIndex = themeComboBox.SelectedIndex;
            mainFormInstance.applyTheme(themeComboBox.SelectedIndex - 1);
        }

        /// <summary>
        /// As with the bold-font box, the change takes effect on the main form immediately and is
        /// persisted on close.
        /// </summary>
        private void communicationWindowCheckBox_Click(object sender, EventArgs e)
        {
            mainFormInstance.EnableDebugWindow = communicationWindowCheckBox.Checked;
            mainFormInstance.showDebugWindow();
        }

        #endregion
    }
}
