/*
 * Opens a column-oriented data file through a fileIO instance, lists its columns, and passes each
 * button's command to fileIO with the selected column positions or IDs, then redraws the list from
 * fileIO.columnNodeList. fileIO reports back through the four callbacks handed to it in the
 * constructor: communication window text, message boxes, status text and progress value. The form
 * keeps one reference per tool window; showToolForm fills them, the close methods clear them, and
 * applyTheme, applyFont and applyLanguageText reach every window still held. Settings.Default is
 * the shared store: getSettings restores from it at start, while openFile, saveFile and
 * readSettingsXML write to it and save it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Gizmo.Properties;

namespace Gizmo
{
    /// <summary>
    ///     The Gizmo main window. It lists the columns of the open data file, runs the column commands and owns the tool
    ///     windows, which read the theme, font and language from it.
    /// </summary>
    #region Gizmo main form

    public partial class mainForm : Form
    {
        #region Internal member variables...

        // Positions in this array are the entries of Preferences > File > Delimiter
        // (settings_delimiterSelectIndex); 0 lets fileIO detect the delimiter.
        private readonly char[] delimiters = { Convert.ToChar(0), '\t', ',', ';', ' ' };

        /// <summary>
        /// Holds the parsed columns (columnNodeList) and the header's date-time format; every
        /// command below reads or changes the data only through this object, by list position or by
        /// column ID.
        /// </summary>
        private fileIO myFileIO;

        /// <summary>
        /// Each tool window reference is null while that window is not open; showToolForm sets it
        /// and the matching close method clears it, so a non-null value means a live window to
        /// theme, restyle or translate.
        /// </summary>
        private aboutForm aboutFormInstance;
        private adjusterForm adjusterFormInstance;
        private filterForm filterFormInstance;
        private settingsForm settingsFormInstance;
        private timeFormatConverterForm timeFormatConverterFormInstance;
        private unitConverterForm unitConverterFormInstance;
        /// <summary>
        /// Kept apart from the tool windows: showToolForm does not handle it and no close method
        /// clears it, so the code checks IsDisposed alongside null wherever it is used.
        /// </summary>
        private communicationsForm communicationsFormInstance;

        #endregion


        #region Theme, font and settings properties

        /// <summary>
        /// Set only by applyTheme, first to the built-in images and then to any skin files found;
        /// null until getSettings has run in the constructor.
        /// </summary>
        public Image MainBackground { get; private set; }
        public Image ButtonImage { get; private set; }
        public Image DebugFormBackground { get; private set; }
        public Image DebugButtonImage { get; private set; }
        public Image DebugButtonImageMouseOver { get; private set; }

        /// <summary>
        /// Fixed colours with no setter; applyTheme uses ButtonTextColor and LabelTextColor, and a
        /// skin changes none of them.
        /// </summary>
        public Color ButtonTextColor { get; } = Color.Black;
        public Color LabelTextColor { get; } = Color.Black;
        public Color NumberEditBoxColor { get; } = Color.Black;
        public Color NumberEditBoxBackColor { get; } = Color.White;
        public Color DebugNumberEditBoxColor { get; } = Color.Black;
        public Color DebugLabelTextColor { get; } = Color.Black;
        public Color DebugButtonTextColor { get; } = Color.Black;
        public Color TextBoxOutputReadOnly { get; } = Color.White;

        /// <summary>
        /// Null until applyFont runs; rebuilt on every applyFont call, so readers should fetch it
        /// again after a change rather than keep an old one.
        /// </summary>
        public Font LabelFont { get; private set; }

        /// <summary>
        ///     The skin folders inside the Skins folder beside Gizmo.exe, or null when there is no such folder.
        /// </summary>
        public string[] SkinsDirectoryList { get; private set; }

        /// <summary>
        /// Becomes the window title in applyLanguageText.
        /// </summary>
        public string SoftwareVersion
        {
            get { return generalResource.application_title + " " + generalResource.version_number; }
        }

        /// <summary>
        /// The setter changes only the in-memory setting; it persists once Settings.Default.Save is
        /// called, and showDebugWindow must be called to show or close the window.
        /// </summary>
        public bool EnableDebugWindow
        {
            get { return Settings.Default.settings_enableCommunicationWindow; }
            set { Settings.Default.settings_enableCommunicationWindow = value; }
        }

        public bool EnableBoldFont
        {
            get { return Settings.Default.settings_enableBoldFont; }
            set { Settings.Default.settings_enableBoldFont = value; }
        }

        /// <summary>
        /// Stored one above the skin index: getSettings passes it minus one to applyTheme, so 0
        /// means the built-in theme and 1 the first folder in SkinsDirectoryList.
        /// </summary>
        public int ThemeSelectionIndex
        {
            get { return Settings.Default.settings_themeSelectIndex; }
            set { Settings.Default.settings_themeSelectIndex = value; }
        }

        #endregion


        /// <summary>
        ///     This is the constructor of the main form.
        /// </summary>
        #region gizmo main form constructor

        public mainForm()
        {
            // Comes first because the fileIO callbacks and getSettings write to controls such as
            // statusLabel and headerLayoutComboBox, which exist only after this call.
            InitializeComponent();

            // The two file names are passed to fileIO as they stand; cleanUp on closing removes
            // the working copy.
            myFileIO = new fileIO(setDebugText, showMessageBox, setStatusText, updateProgressBar,
                                  "gizmoStorage.tmp", "gizmoWorking.tmp");

            // Looked up beside the running executable, not in the current directory, so starting
            // Gizmo from another folder finds the same skins.
            string skinsDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins");
            if (Directory.Exists(skinsDirectory))
            {
                SkinsDirectoryList = Directory.GetDirectories(skinsDirectory);
                // Sorted so that a saved theme index names the same folder on each run, as long as
                // the set of skin folders stays the same.
                Array.Sort(SkinsDirectoryList);
            }

            // Runs last because applyTheme indexes SkinsDirectoryList, which must already be
            // filled.
            getSettings();
        }

        #endregion


        /// <summary>
        ///     This shows a message box. This should be used universally across the form.
        /// </summary>
        #region showMessageBox

        private void showMessageBox(string text, int messageTypeIndex)
        {
            // '0 = error', '1 = warning', '2 = success'; any other index shows nothing.
            switch (messageTypeIndex)
            {
                case 0:
                    // The main form is passed as owner so the box stays in front of it and blocks
                    // it until closed.
                    MessageBox.Show(this, text, languageResource.str_Error, MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    break;
                case 1:
                    MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                    break;
                case 2:
                    MessageBox.Show(this, text, languageResource.str_Success, MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    break;
            }
        }

        #endregion


        /// <summary>
        ///     The fileIO callbacks: parser reports to the communication window, status text and progress to the status strip.
        /// </summary>
        #region fileIO callbacks

        private void setDebugText(string text)
        {
            // Text sent while the communication window is closed or not yet made is dropped, not
            // queued.
            if (communicationsFormInstance != null && !communicationsFormInstance.IsDisposed)
            {
                communicationsFormInstance.setOutputText(text);
            }
        }

        private void setStatusText(string text)
        {
            statusLabel.Text = text;
        }

        private void updateProgressBar(int progressBarValue)
        {
            // The bar keeps its default 0 to 100 range, so a value outside it raises
            // ArgumentOutOfRangeException.
            progressBar.Value = progressBarValue;
        }

        #endregion


        /// <summary>
        ///     This applies the theme to the main form and to every open tool window. -1 is the default theme; a skin takes
        ///     each image from the file named after its property, and keeps the default where that file is missing.
        /// </summary>
        #region applyTheme

        public void applyTheme(int skinIndex)
        {
            // Defaults are reset on every call, so returning to the built-in theme (-1) drops the
            // skin images, and a skin lacking a file falls back to these.
            MainBackground = generalResource.mainBackground_ALSBlue;
            ButtonImage = generalResource.button_ALSBlue;
            DebugFormBackground = generalResource.debugBackground_Grey;
            DebugButtonImage = generalResource.button_GoldenRod;
            DebugButtonImageMouseOver = generalResource.button_GoldenRodGlow;

            // Out-of-range indices fall back to the defaults: with three skin folders, -1 or 3
            // both give the built-in theme, and with no Skins folder every index does.
            if (SkinsDirectoryList != null && skinIndex >= 0 && skinIndex < SkinsDirectoryList.Length)
            {
                string skinDirectory = SkinsDirectoryList[skinIndex];
                MainBackground = loadSkinImage(skinDirectory, "MainBackground", MainBackground);
                ButtonImage = loadSkinImage(skinDirectory, "ButtonImage", ButtonImage);
                DebugFormBackground = loadSkinImage(skinDirectory, "DebugFormBackground", DebugFormBackground);
                DebugButtonImage = loadSkinImage(skinDirectory, "DebugButtonImage", DebugButtonImage);
                DebugButtonImageMouseOver = loadSkinImage(skinDirectory, "DebugButtonImageMouseOver",
                                                          DebugButtonImageMouseOver);
            }

            BackgroundImage = MainBackground;
            // Every control in buttonPanel gets the button image and text colour, so a button
            // added to the panel is themed without change here.
            foreach (Control button in buttonPanel.Controls)
            {
                button.BackgroundImage = ButtonImage;
                button.ForeColor = ButtonTextColor;
            }
            // The manual check box is treated as a label here so its text takes the label colour.
            foreach (Control label in new Control[] { separatorLbl, newNameLbl, newUnitsLbl, manualCheckBox, headerLinesLbl, columnCountLbl })
            {
                label.ForeColor = LabelTextColor;
            }

            // Only windows still referenced are restyled; each re-reads the images and colours
            // from this form in its own applyTheme.
            if (aboutFormInstance != null) aboutFormInstance.applyTheme();
            if (adjusterFormInstance != null) adjusterFormInstance.applyTheme();
            if (filterFormInstance != null) filterFormInstance.applyTheme();
            if (settingsFormInstance != null) settingsFormInstance.applyTheme();
            if (timeFormatConverterFormInstance != null) timeFormatConverterFormInstance.applyTheme();
            if (unitConverterFormInstance != null) unitConverterFormInstance.applyTheme();
        }

        private Image loadSkinImage(string skinDirectory, string imageName, Image defaultImage)
        {
            // A skin file is the property name plus ".png" inside the skin folder, such as <skin
            // folder>\ButtonImage.png.
            string fileName = Path.Combine(skinDirectory, imageName + ".png");
            return File.Exists(fileName) ? Image.FromFile(fileName) : defaultImage;
        }

        #endregion


        /// <summary>
        ///     This applies the font to the main form and to every open tool window.
        /// </summary>
        #region applyFont

        public void applyFont()
        {
            // A new font each call; EnableBoldFont picks bold or regular at 8.25 points.
            LabelFont = new Font("Microsoft Sans Serif", 8.25F, EnableBoldFont ? FontStyle.Bold : FontStyle.Regular,
                                 GraphicsUnit.Point, ((byte) (0)));
            // Only the column list takes the font on this form; other controls keep the designer's
            // font.
            columnListView.Font = LabelFont;

            if (aboutFormInstance != null) aboutFormInstance.applyFont();
            if (adjusterFormInstance != null) adjusterFormInstance.applyFont();
            if (filterFormInstance != null) filterFormInstance.applyFont();
            if (settingsFormInstance != null) settingsFormInstance.applyFont();
            if (timeFormatConverterFormInstance != null) timeFormatConverterFormInstance.applyFont();
            if (unitConverterFormInstance != null) unitConverterFormInstance.applyFont();
        }

        #endregion


        /// <summary>
        ///     This applies the language text to the main form and to every open tool window.
        /// </summary>
        #region applyLanguageText

        public void applyLanguageText()
        {
            // Title is the application title and version from generalResource.
            Text = SoftwareVersion;

            openBtn.Text = languageResource.str_Open;
            saveAsBtn.Text = languageResource.str_SaveAs;
            deleteColumnsBtn.Text = languageResource.str_DeleteColumns;
            combineColumnsBtn.Text = languageResource.str_CombineColumns;
            swapColumnsBtn.Text = languageResource.str_SwapColumns;
            renameBtn.Text = languageResource.str_Rename;
            realToElapsedBtn.Text = languageResource.str_RealTimeToElapsedHours;
            elapsedToRealBtn.Text = languageResource.str_ElapsedHoursToRealTime;
            unitConverterBtn.Text = languageResource.str_UnitConverter;
            adjusterBtn.Text = languageResource.str_Adjuster;
            filterBtn.Text = languageResource.str_Filter;
            timeFormatConverterBtn.Text = languageResource.str_TimeFormatConverter;
            preferencesBtn.Text = languageResource.str_Preferences;
            aboutBtn.Text = languageResource.str_About;

            nameColumnHeader.Text = languageResource.str_Name;
            unitsColumnHeader.Text = languageResource.str_Units;
            dataPointsColumnHeader.Text = languageResource.str_DataPoints;

            separatorLbl.Text = languageResource.str_Delimiter;
            newNameLbl.Text = languageResource.str_Name;
            newUnitsLbl.Text = languageResource.str_Units;

            manualCheckBox.Text = languageResource.str_Manual;
            headerLinesLbl.Text = languageResource.str_HeaderLines;
            columnCountLbl.Text = languageResource.str_Columns;
            // The positions are the header layouts of fileIO.parseFile_Manual: 0 a names line then a
            // units line, 1 "name (units)" on one line, 2 names only. The first fill selects 0.
            int headerLayoutIndex = headerLayoutComboBox.SelectedIndex;
            // Clearing the items resets SelectedIndex to -1, which is why the choice is saved
            // first: a user on layout 1 keeps layout 1 after a language change.
            headerLayoutComboBox.Items.Clear();
            headerLayoutComboBox.Items.Add(languageResource.str_Name + " / " + languageResource.str_Units);
            headerLayoutComboBox.Items.Add(languageResource.str_Name + " (" + languageResource.str_Units + ")");
            headerLayoutComboBox.Items.Add(languageResource.str_Name);
            headerLayoutComboBox.SelectedIndex = Math.Max(headerLayoutIndex, 0);

            if (aboutFormInstance != null) aboutFormInstance.applyLanguageText();
            if (adjusterFormInstance != null) adjusterFormInstance.applyLanguageText();
            if (filterFormInstance != null) filterFormInstance.applyLanguageText();
            if (settingsFormInstance != null) settingsFormInstance.applyLanguageText();
            if (timeFormatConverterFormInstance != null) timeFormatConverterFormInstance.applyLanguageText();
            if (unitConverterFormInstance != null)
            {
                // The measurement list starts again at pressure, so the unit lists follow it.
                unitConverterFormInstance.applyLanguageText();
                unitConverterFormInstance.initialize();
            }
        }

        /// <summary>
        ///     Takes a language name from generalResource, as the Preferences window lists them.
        /// </summary>
        public void setLanguage(string languageName)
        {
            // Any name that matches none of the three below, including English, gives the English
            // culture.
            string cultureName = "en";
            if (languageName == generalResource.String_Russian)
            {
                cultureName = "ru";
            }
            else if (languageName == generalResource.String_Chinese)
            {
                cultureName = "zh-CN";
            }
            else if (languageName == generalResource.String_Spanish)
            {
                cultureName = "es";
            }

            // Only the UI culture changes; CurrentCulture stays, because the number parsing uses it.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
            // Redraws every text at once so the window changes language without a restart.
            applyLanguageText();
        }

        #endregion


        /// <summary>
        ///     This restores the language, theme, bold font and communication window from the saved settings.
        /// </summary>
        #region getSettings

        private void getSettings()
        {
            // The Preferences window stores the culture's two-letter name, which is "zh" for zh-CN.
            string language = Settings.Default.settings_language;
            // The stored name goes straight to CultureInfo, so "ru" gives Russian and "zh" is
            // widened to zh-CN; an unknown name makes the constructor throw
            // CultureNotFoundException.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language == "zh" ? "zh-CN" : language);

            // Language first, since applyLanguageText also fills the header layout list; then
            // theme, font, and the communication window, which is made here if the setting asks
            // for it.
            applyLanguageText();
            // Saved index 0 becomes -1, the built-in theme; index 2 becomes 1, the second skin
            // folder.
            applyTheme(Settings.Default.settings_themeSelectIndex - 1);
            applyFont();
            showDebugWindow();
        }

        #endregion


        /// <summary>
        ///     Writes every property of the settings as name and value, and reads such a file back.
        /// </summary>
        #region saveSettingsXML / readSettingsXML

        public void saveSettingsXML(string fileName)
        {
            // One child element per settings property, named after it, with the value written in
            // the invariant culture so a file saved on a German system reads "1.5", not "1,5".
            XElement settingsElement = new XElement("Settings");
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                settingsElement.Add(new XElement(property.Name,
                                                 Convert.ToString(Settings.Default[property.Name], CultureInfo.InvariantCulture)));
            }
            // XElement.Save overwrites an existing file of the same name.
            settingsElement.Save(fileName);
        }

        public void readSettingsXML(string fileName)
        {
            // Values are gathered first and applied only after the whole file parses, so one bad
            // entry leaves every setting as it was.
            Dictionary<string, object> values = new Dictionary<string, object>();
            try
            {
                XElement settingsElement = XElement.Load(fileName);
                // A root element with any other name is taken as not being a settings file.
                if (settingsElement.Name != "Settings")
                {
                    throw new FormatException();
                }
                foreach (XElement element in settingsElement.Elements())
                {
                    // An element whose name is no settings property rejects the whole file rather
                    // than being skipped.
                    SettingsProperty property = Settings.Default.Properties[element.Name.LocalName];
                    if (property == null)
                    {
                        throw new FormatException();
                    }
                    // Converted to the property's own type in the invariant culture, so "True"
                    // becomes a bool and "3" an int; a repeated element name keeps its last value.
                    values[property.Name] = Convert.ChangeType(element.Value, property.PropertyType, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception exception) when (exception is XmlException || exception is FormatException ||
                                              exception is InvalidCastException || exception is OverflowException ||
                                              exception is IOException)
            {
                // Only the exception types listed above are reported this way; any other passes to
                // the caller.
                showMessageBox(languageResource.str_InvalidFile, 0);
                return;
            }

            foreach (KeyValuePair<string, object> value in values)
            {
                // Elements absent from the file leave their settings unchanged; only named ones
                // are overwritten.
                Settings.Default[value.Key] = value.Value;
            }
            // Written to disk before they are applied, so the loaded values survive a restart.
            Settings.Default.Save();

            // Reapplies language, theme, font and communication window from the new values, then
            // lets an open Preferences window refresh its controls.
            getSettings();
            if (settingsFormInstance != null) settingsFormInstance.getSettings();
        }

        #endregion


        /// <summary>
        ///     Shows the communication window, or closes it, as EnableDebugWindow says.
        /// </summary>
        #region showDebugWindow

        public void showDebugWindow()
        {
            if (EnableDebugWindow)
            {
                if (communicationsFormInstance == null || communicationsFormInstance.IsDisposed)
                {
                    // A new window is made when none exists yet or the last one was closed and
                    // disposed.
                    communicationsFormInstance = new communicationsForm(this);
                }
                communicationsFormInstance.Show();
                // Set after Show; the flag belongs to communicationsForm.
                communicationsFormInstance.isShown = true;
            }
            else if (communicationsFormInstance != null && !communicationsFormInstance.IsDisposed)
            {
                // The window has no close button; closing it here saves its size and position.
                communicationsFormInstance.Close();
            }
        }

        #endregion


        #region enableControls / disableControls

        public void enableControls()
        {
            // Covers only the button panel and the column list; the text boxes and manual-parse
            // options stay enabled throughout.
            buttonPanel.Enabled = true;
            columnListView.Enabled = true;
        }

        public void disableControls()
        {
            buttonPanel.Enabled = false;
            columnListView.Enabled = false;
        }

        #endregion


        /// <summary>
        ///     The tool windows call these when they close, so the next click opens a new one.
        /// </summary>
        #region close tool forms

        public void closeAboutForm()
        {
            // Clearing the reference makes the next About click create a new window instead of
            // showing a disposed one.
            aboutFormInstance = null;
        }

        public void closeAdjusterForm()
        {
            adjusterFormInstance = null;
        }

        public void closeFilterForm()
        {
            filterFormInstance = null;
        }

        public void closeSettingsForm()
        {
            settingsFormInstance = null;
        }

        public void closeTimeFormatConverterForm()
        {
            timeFormatConverterFormInstance = null;
        }

        public void closeUnitConverterForm()
        {
            unitConverterFormInstance = null;
        }

        #endregion


        /// <summary>
        ///     The column list: a row a column of the open file, in the order of fileIO.columnNodeList. A command that
        ///     leaves the number of columns as it was leaves the same rows selected.
        /// </summary>
        #region column list

        private void refreshColumnList()
        {
            // The old selection is kept only when the row count matches, since rows are restored
            // by position: after a swap the same two rows stay selected, but after a delete or
            // combine the selection is cleared.
            List<int> selectedIndices = new List<int>();
            if (columnListView.Items.Count == myFileIO.columnNodeList.Count)
            {
                selectedIndices.AddRange(columnListView.SelectedIndices.Cast<int>());
            }
            // Holds redrawing until EndUpdate, so a long column list paints once instead of once
            // per row.
            columnListView.BeginUpdate();
            columnListView.Items.Clear();
            foreach (fileIO.columnNode column in myFileIO.columnNodeList)
            {
                // The three cells follow the header order: name, units, then the data point count
                // as text.
                columnListView.Items.Add(new ListViewItem(new[] { column.columnName, column.units,
                                                                  Convert.ToString(column.totalDataPoints) }));
            }
            foreach (int index in selectedIndices)
            {
                columnListView.Items[index].Selected = true;
            }
            columnListView.EndUpdate();
        }

        /// <summary>
        ///     The index of the one selected column, or -1 with a warning when there is none.
        /// </summary>
        private int selectedColumnIndex()
        {
            // No selection and several selected both count as invalid here and give the same
            // warning.
            if (columnListView.SelectedIndices.Count != 1)
            {
                showMessageBox(languageResource.str_InvalidSelection, 1);
                return -1;
            }
            return columnListView.SelectedIndices[0];
        }

        /// <summary>
        /// Returns column IDs, not list positions, for the commands that act on several columns at
        /// once; they follow the list's selection order.
        /// </summary>
        private List<int> selectedColumnIDs()
        {
            List<int> selectedIDs = new List<int>();
            foreach (int index in columnListView.SelectedIndices)
            {
                selectedIDs.Add(myFileIO.columnNodeList[index].ID);
            }
            return selectedIDs;
        }

        #endregion


        /// <summary>
        ///     Opens a data file by the type chosen in the open dialog: 1 data files, 2 LAS, 3 encoded rec, 4 all files.
        /// </summary>
        #region openFile

        private void openFile(string fileName, int fileTypeIndex)
        {
            // The Preferences index picks the delimiter, for example index 2 gives a comma.
            char delimiter = delimiters[Settings.Default.settings_delimiterSelectIndex];
            // Manual parsing needs a chosen delimiter, so the detect entry is refused before
            // anything is read or saved.
            if (manualCheckBox.Checked && delimiter == Convert.ToChar(0))
            {
                showMessageBox(languageResource.str_InvalidSelection + ": " + languageResource.str_Delimiter, 1);
                return;
            }

            // The folder is remembered before parsing, so the next dialog opens there even if this
            // file fails to load.
            Settings.Default.settings_currentDirectory = Path.GetDirectoryName(fileName);
            Settings.Default.Save();

            // A format read from this file's header replaces it; a conversion of an earlier file does not carry over.
            myFileIO.dateTimeFormat = null;
            List<fileIO.columnNode> columns;
            try
            {
                // The manual check box overrides the dialog's file type, LAS included.
                if (manualCheckBox.Checked)
                {
                    columns = myFileIO.parseFile_Manual(fileName, delimiter, Convert.ToInt32(headerLinesEdit.Value),
                                                        Convert.ToInt32(columnCountEdit.Value),
                                                        headerLayoutComboBox.SelectedIndex);
                }
                else if (fileTypeIndex == 2)
                {
                    columns = myFileIO.parseLASFile(fileName);
                }
                else
                {
                    // Types 1 and 4 both take automatic parsing; only type 3 sets the encoded-rec
                    // flag.
                    columns = myFileIO.parseFile_Auto(fileName, delimiter, fileTypeIndex == 3);
                }
            }
            catch (Exception exception) when (exception is IOException || exception is FormatException ||
                                              exception is UnauthorizedAccessException)
            {
                // On a caught read error the empty list is also given to fileIO, so the earlier
                // file's columns do not stay behind the new file's name.
                columns = new List<fileIO.columnNode>();
                myFileIO.columnNodeList = columns;
            }

            // A new file starts with no column selected.
            columnListView.SelectedIndices.Clear();
            // Run after the selection is cleared so refreshColumnList finds nothing to restore.
            refreshColumnList();
            // A failed read and a file parsed into zero columns give the same error message.
            if (columns.Count == 0)
            {
                showMessageBox(languageResource.str_fileOpenErrorMessage, 0);
            }
        }

        #endregion


        /// <summary>
        ///     The job start date from the Job Start Date window; false when the user cancels it.
        /// </summary>
        #region askStartTime

        private bool askStartTime(out DateTime startTime)
        {
            // The pickers show whole seconds, so the dialog starts from a whole second.
            DateTime now = DateTime.Now;
            // Removes the part below one second: 10:15:30.734 minus the 0.734 s remainder of its
            // ticks gives 10:15:30.000.
            startTime = new dateTimeForm(this).showForm(now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)), this);
            // dateTimeForm.cancelDate is the value the dialog returns on cancel, so any other date
            // counts as accepted.
            return startTime != dateTimeForm.cancelDate;
        }

        #endregion


        /// <summary>
        ///     Saves the open file by the type chosen in the save dialog: 1 CSV, 2 text, 3 rec, 4 MLT, 5 depth file.
        /// </summary>
        #region saveFile

        private void saveFile(string fileName, int fileTypeIndex)
        {
            // A writer that fails says why itself and answers false.
            bool saved = false;
            switch (fileTypeIndex)
            {
                case 1:
                    saved = myFileIO.writeFileGeneral(fileName, ",");
                    break;
                case 2:
                    saved = myFileIO.writeFileGeneral(fileName, "\t");
                    break;
                case 3:
                    saved = myFileIO.writeFileRec(fileName);
                    break;
                case 4:
                    saved = myFileIO.writeFileMLT(fileName);
                    break;
                case 5:
                    DateTime startTime;
                    // Cancelling the date dialog ends the save with no message and no file
                    // written.
                    if (!askStartTime(out startTime))
                    {
                        return;
                    }
                    saved = myFileIO.writeFileDepth(fileName, startTime);
                    break;
            }
            // Also returns for a filter index outside 1 to 5, since saved stays false.
            if (!saved)
            {
                return;
            }

            // The folder and status message are updated only after a writer reports success.
            Settings.Default.settings_currentDirectory = Path.GetDirectoryName(fileName);
            Settings.Default.Save();
            setStatusText(languageResource.str_SavingFileComplete);
        }

        #endregion


        /// <summary>
        ///     The operations of the tool windows, on the one selected column.
        /// </summary>
        #region tool window operations

        public void adjustValues(adjusterSelection selection)
        {
            // Each tool window operation works on exactly one selected column; with none or
            // several, the warning has already been shown and nothing changes.
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            // The operand and operator from the adjuster window pass to fileIO unchanged.
            myFileIO.applyArithmeticOperation(index, selection.Operand, selection.OperatorSelection);
            refreshColumnList();
        }

        public void filterRelationalEvaluation(int relation, double threshold)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            myFileIO.filterRelationalEvaluation(index, relation, threshold);
            refreshColumnList();
        }

        public void filterNumberOfSamples(int count)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            myFileIO.filterNumberOfSamples(index, count);
            refreshColumnList();
        }

        public void convertUnits(unitConverterSelection selection)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }

            // fileIO fills currentValue through the ref argument; the error message below quotes
            // whatever text it left there.
            string currentValue = "";
            bool converted;
            // Measurement 0 is pressure, 1 temperature, 2 length, and any other value is time.
            switch (selection.MeasurementSelection)
            {
                case 0:
                    converted = myFileIO.convertPressure(index, selection, ref currentValue);
                    break;
                case 1:
                    converted = myFileIO.convertTemperature(index, selection, ref currentValue);
                    break;
                case 2:
                    converted = myFileIO.convertLength(index, selection, ref currentValue);
                    break;
                default:
                    converted = myFileIO.convertTime(index, selection, ref currentValue);
                    break;
            }
            if (!converted)
            {
                showMessageBox(languageResource.str_InvalidNumber + ": \"" + currentValue + "\"", 0);
            }
            // The list is redrawn whether or not the conversion succeeded.
            refreshColumnList();
        }

        public void convertTimeFormat(string inputFormat, string outputFormat)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }

            string currentValue = "";
            // On failure the message quotes the value fileIO left in currentValue.
            if (!myFileIO.convertTimeFormat(index, inputFormat, outputFormat, ref currentValue))
            {
                showMessageBox(languageResource.str_IncompatibleTimeFormat + ": \"" + currentValue + "\"", 0);
            }
            refreshColumnList();
        }

        #endregion


        /// <summary>
        ///     The main window's own buttons.
        /// </summary>
        #region button events

        private void openBtn_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = languageResource.str_OpenFile;
            openFileDialog.InitialDirectory = Settings.Default.settings_currentDirectory;
            openFileDialog.FileName = "";
            openFileDialog.Filter = languageResource.str_DataFiles + " (*.csv, *.txt, *.rec, *.dat)|*.csv;*.txt;*.rec;*.dat|" +
                                    "LAS (*.las)|*.las|" +
                                    languageResource.str_EncodedRecFile + " (*.rec)|*.rec|" +
                                    languageResource.str_AnyFile;
            // Reset to the first type each time; after the dialog FilterIndex holds the user's
            // choice, 1-based, which openFile takes as the file type.
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                openFile(openFileDialog.FileName, openFileDialog.FilterIndex);
            }
        }

        private void saveAsBtn_Click(object sender, EventArgs e)
        {
            // With no columns loaded there is nothing to write, so the dialog is not shown.
            if (myFileIO.columnNodeList.Count == 0)
            {
                showMessageBox(languageResource.str_OperationCannotComplete, 1);
                return;
            }

            saveFileDialog.Title = languageResource.str_SaveAs;
            saveFileDialog.InitialDirectory = Settings.Default.settings_currentDirectory;
            saveFileDialog.FileName = "";
            saveFileDialog.Filter = languageResource.str_csvFile + "|" +
                                    languageResource.str_TextFile + " (*.txt)|*.txt|" +
                                    "REC (*.rec)|*.rec|" +
                                    languageResource.str_MLTFile + " (*.mlt)|*.mlt|" +
                                    languageResource.str_DepthFile + " (*.txt)|*.txt";
            saveFileDialog.FilterIndex = 1;
            // Asks before replacing an existing file.
            saveFileDialog.OverwritePrompt = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen filter position, 1 to 5, selects the writer in saveFile.
                saveFile(saveFileDialog.FileName, saveFileDialog.FilterIndex);
            }
        }

        private void deleteColumnsBtn_Click(object sender, EventArgs e)
        {
            List<int> selectedIDs = selectedColumnIDs();
            // The file keeps at least one column.
            if (selectedIDs.Count < 1 || selectedIDs.Count >= myFileIO.columnNodeList.Count)
            {
                // With three columns, selecting all three is refused, as is selecting none.
                showMessageBox(languageResource.str_notEnoughColumnsDelete, 1);
                return;
            }
            myFileIO.deleteSelectedColumns(selectedIDs);
            refreshColumnList();
        }

        private void combineColumnsBtn_Click(object sender, EventArgs e)
        {
            List<int> selectedIDs = selectedColumnIDs();
            // At least two columns must be chosen; there is no upper limit.
            if (selectedIDs.Count < 2)
            {
                showMessageBox(languageResource.str_notEnoughColumnsCombine, 1);
                return;
            }
            // An empty name or units box lets fileIO join the names or units of the columns.
            myFileIO.combineSelectedColumns(selectedIDs, separatorTextBox.Text, newNameTextBox.Text, newUnitsTextBox.Text);
            refreshColumnList();
        }

        private void swapColumnsBtn_Click(object sender, EventArgs e)
        {
            List<int> selectedIDs = selectedColumnIDs();
            // Exactly two columns, no more and no fewer.
            if (selectedIDs.Count != 2)
            {
                showMessageBox(languageResource.str_notEnoughColumnsSwap, 1);
                return;
            }
            myFileIO.swapSelectedColumns(selectedIDs);
            refreshColumnList();
        }

        private void renameBtn_Click(object sender, EventArgs e)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            // Both boxes are passed as they are, empty text included, to the one selected column.
            myFileIO.setNewColumnName(index, newNameTextBox.Text);
            myFileIO.setNewColumnUnits(index, newUnitsTextBox.Text);
            refreshColumnList();
        }

        private void realToElapsedBtn_Click(object sender, EventArgs e)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            DateTime startTime;
            // The start date is asked before the format, so cancelling either dialog leaves the
            // column unchanged.
            if (!askStartTime(out startTime))
            {
                return;
            }
            // The format that the file's header gave, else the one the user picks.
            string dateTimeFormat = myFileIO.dateTimeFormat;
            if (string.IsNullOrEmpty(dateTimeFormat))
            {
                dateTimeFormat = new timeFormatSelectorForm(this).showForm(this);
                // A null result means the format selector was cancelled.
                if (dateTimeFormat == null)
                {
                    return;
                }
            }

            string currentValue = "";
            if (!myFileIO.convertRealToElapsedHours(index, startTime, dateTimeFormat, ref currentValue))
            {
                showMessageBox(languageResource.str_IncompatibleTimeFormat + ": \"" + currentValue + "\"", 0);
            }
            refreshColumnList();
        }

        private void elapsedToRealBtn_Click(object sender, EventArgs e)
        {
            int index = selectedColumnIndex();
            if (index < 0)
            {
                return;
            }
            DateTime startTime;
            if (!askStartTime(out startTime))
            {
                return;
            }
            // Unlike the other direction, this always asks for the output format and ignores any
            // format from the file's header.
            string dateTimeFormat = new timeFormatSelectorForm(this).showForm(this);
            if (dateTimeFormat == null)
            {
                return;
            }

            string currentValue = "";
            if (!myFileIO.convertElapsedToReal(index, startTime, dateTimeFormat, ref currentValue))
            {
                showMessageBox(languageResource.str_IncompatibleTimeFormat + ": \"" + currentValue + "\"", 0);
            }
            refreshColumnList();
        }

        private void unitConverterBtn_Click(object sender, EventArgs e)
        {
            // The returned window is stored so later clicks and theme, font and language changes
            // reach it.
            unitConverterFormInstance = showToolForm(unitConverterFormInstance, () => new unitConverterForm(this));
        }

        private void adjusterBtn_Click(object sender, EventArgs e)
        {
            adjusterFormInstance = showToolForm(adjusterFormInstance, () => new adjusterForm(this));
        }

        private void filterBtn_Click(object sender, EventArgs e)
        {
            filterFormInstance = showToolForm(filterFormInstance, () => new filterForm(this));
        }

        private void timeFormatConverterBtn_Click(object sender, EventArgs e)
        {
            timeFormatConverterFormInstance = showToolForm(timeFormatConverterFormInstance, () => new timeFormatConverterForm(this));
        }

        private void preferencesBtn_Click(object sender, EventArgs e)
        {
            settingsFormInstance = showToolForm(settingsFormInstance, () => new settingsForm(this));
        }

        private void aboutBtn_Click(object sender, EventArgs e)
        {
            aboutFormInstance = showToolForm(aboutFormInstance, () => new aboutForm(this));
        }

        /// <summary>
        ///     A tool window opens once at a time: the open one comes to the front, else a new one is made.
        /// </summary>
        private T showToolForm<T>(T toolForm, Func<T> createToolForm) where T : Form
        {
            // Only a null reference makes a new window; the close methods set it to null when a
            // window closes.
            if (toolForm == null)
            {
                toolForm = createToolForm();
            }
            toolForm.Show();
            // Activate brings an already open window to the front and gives it focus.
            toolForm.Activate();
            return toolForm;
        }

        #endregion


        /// <summary>
        ///     Closing the main window closes the tool windows and the communication window, so each saves its place,
        ///     and removes the working copy of the data.
        /// </summary>
        #region mainForm_FormClosing

        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unopened windows are null entries in this array, so each entry is checked before
            // Close.
            foreach (Form openForm in new Form[] { aboutFormInstance, adjusterFormInstance, filterFormInstance, settingsFormInstance,
                                                   timeFormatConverterFormInstance, unitConverterFormInstance, communicationsFormInstance })
            {
                if (openForm != null && !openForm.IsDisposed)
                {
                    openForm.Close();
                }
            }
            // Runs after the windows have closed, so no tool window acts on the data as its
            // working copy is removed.
            myFileIO.cleanUp();
        }

        #endregion
    }
}
#endregion
