/*
 * UI tests that drive the tool windows through the main window and check the data they leave
 * behind with savedCsv, or the settings they restore. Each test builds its input files and
 * settings first, then works inside withMainForm, opening each tool window by clicking its button
 * and reading that window's instance field on the main window. Error and warning dialogs are
 * gathered by a dialogWatcher, so a test can check the exact messages and the unchanged data
 * together. Skins written to disk are removed in Dispose before the base class cleans up.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gizmo.Properties;
using Xunit;

namespace Gizmo.Tests
{
    /// <summary>
    ///     The tool windows, opened from the main window's buttons, and the settings that the main window restores.
    /// </summary>
    public class toolWindowTests : guiTest
    {
        /// <summary>
        /// Skins live under the test run's base directory, not the per-test folder, so Dispose has
        /// to remove them on its own.
        /// </summary>
        private readonly string skinsFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins");

        /// <summary>
        /// Writes a "blue" skin whose background is a blank 7 by 5 bitmap; that odd size lets tests
        /// tell the skin from the built-in background by comparing sizes.
        /// </summary>
        private void writeSkin()
        {
            Directory.CreateDirectory(Path.Combine(skinsFolder, "blue"));
            using (Bitmap image = new Bitmap(7, 5))
            {
                image.Save(Path.Combine(skinsFolder, "blue", "MainBackground.png"), ImageFormat.Png);
            }
        }

        /// <summary>
        /// Deletes the whole Skins tree recursively when it exists, so a skin from one test cannot
        /// change the theme seen by the next; the base cleanup runs afterwards.
        /// </summary>
        public override void Dispose()
        {
            if (Directory.Exists(skinsFolder))
            {
                Directory.Delete(skinsFolder, true);
            }
            base.Dispose();
        }

        /// <summary>
        /// Each conversion needs its measurement, units and one selected column set before the
        /// click, and the header line of units is rewritten along with the values. Traced from the
        /// expected rows, 14.70 psi becomes 101.35 kPa, 20.0 C becomes 68.0 F and 1.0 hr becomes
        /// 60.0 minutes.
        /// </summary>
        [Fact]
        public void unitConverterConvertsTheSelectedColumn()
        {
            // The pressures have one, two and no decimals: the column keeps the most.
            string fileName = writeFile("well.csv", "Well: Test 1", "Operator: Example", "Time,Pressure,Temperature",
                                        "(hr),(psi),(C)", "0.0,14.70,20.0", "1.0,100.5,21.0", "2.0,250,22.0", "3.0,130.0,23.0");
            // The three conversions run against the same open file, so the final save holds all
            // three columns changed at once.
            withMainForm(main =>
            {
                openFile(main, fileName);
                unitConverterForm converter = toolWindow<unitConverterForm>(main, "unitConverterBtn", "unitConverterFormInstance");

                selectColumns(main, 1);
                field<ListBox>(converter, "outputUnitslistBox").SelectedIndex = 1;
                click(converter, "convertBtn");

                // The measurement is chosen as the arrow keys choose it, with no click, and the units by their names.
                field<ListBox>(converter, "measurementListBox").SelectedIndex = 1;
                // Setting SelectedItem by resource name picks the unit without relying on its
                // position in the list.
                field<ListBox>(converter, "outputUnitslistBox").SelectedItem = languageResource.str_Fahrenheit;
                selectColumns(main, 2);
                click(converter, "convertBtn");

                field<ListBox>(converter, "measurementListBox").SelectedIndex = 3;
                field<ListBox>(converter, "inputUnitslistBox").SelectedItem = languageResource.str_Hours;
                field<ListBox>(converter, "outputUnitslistBox").SelectedItem = languageResource.str_Minutes;
                selectColumns(main, 0);
                click(converter, "convertBtn");

                Assert.Equal(new[] { "Well: Test 1", "Operator: Example", "Time,Pressure,Temperature",
                                     "(" + languageResource.str_Minutes + "),(" + languageResource.str_kPa + "),(" + languageResource.str_Fahrenheit + ")",
                                     "0.0,101.35,68.0", "60.0,692.92,69.8", "120.0,1723.69,71.6", "180.0,896.32,73.4" }, savedCsv(main));
            });
        }

        /// <summary>
        /// A single value that is not a number fails the whole column: the error quotes the bad
        /// text, and even the 100.0 row before it stays unconverted.
        /// </summary>
        [Fact]
        public void unitConversionStopsAtATextValueAndKeepsTheData()
        {
            string fileName = writeFile("text.csv", "Time,Pressure", "(hr),(psi)", "0.0,100.0", "1.0,n/a", "2.0,120.0");
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    openFile(main, fileName);
                    unitConverterForm converter = toolWindow<unitConverterForm>(main, "unitConverterBtn", "unitConverterFormInstance");
                    selectColumns(main, 1);
                    field<ListBox>(converter, "outputUnitslistBox").SelectedIndex = 1;
                    click(converter, "convertBtn");

                    Assert.Equal(new[] { "Error: " + languageResource.str_InvalidNumber + ": \"n/a\"" }, watcher.messages);
                    Assert.Equal(new[] { "Time,Pressure", "(hr),(psi)", "0.0,100.0", "1.0,n/a", "2.0,120.0" }, savedCsv(main));
                }
            });
        }

        /// <summary>
        /// The first click comes before any file is open and the second with two columns selected;
        /// each gives the same warning, and the first data row stays as it was.
        /// </summary>
        [Fact]
        public void toolWindowOperationsNeedOneSelectedColumn()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    adjusterForm adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");
                    click(adjuster, "adjustBtn");
                    openFile(main, fileName);
                    selectColumns(main, 0, 1);
                    click(adjuster, "adjustBtn");

                    Assert.Equal(new[] { "Warning: " + languageResource.str_InvalidSelection,
                                         "Warning: " + languageResource.str_InvalidSelection }, watcher.messages);
                    Assert.Equal("0.0,100.0,20.0", savedCsv(main)[4]);
                }
            });
        }

        /// <summary>
        /// Operator index 2 with value 2, clicked twice, turns 100.0 into 400.0, which is a factor
        /// of 4. Index 3 with 0 then raises the divide-by-zero error and leaves those values as
        /// they were.
        /// </summary>
        [Fact]
        public void adjusterMultipliesAndRefusesDivisionByZero()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    openFile(main, fileName);
                    adjusterForm adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");

                    selectColumns(main, 1);
                    field<ListBox>(adjuster, "operatorslistBox").SelectedIndex = 2;
                    field<NumericUpDown>(adjuster, "valueEdit").Value = 2;
                    click(adjuster, "adjustBtn");
                    click(adjuster, "adjustBtn");
                    field<ListBox>(adjuster, "operatorslistBox").SelectedIndex = 3;
                    field<NumericUpDown>(adjuster, "valueEdit").Value = 0;
                    click(adjuster, "adjustBtn");

                    Assert.Equal(new[] { "Error: " + languageResource.str_DivideByZeroError }, watcher.messages);
                    Assert.Equal(new[] { "0.0,400.0,20.0", "1.0,440.0,21.0", "2.0,480.0,22.0", "3.0,520.0,23.0" },
                                 savedCsv(main).Skip(4));
                }
            });
        }

        /// <summary>
        /// With relation index 0 and threshold 100, the row holding exactly 100.0 is dropped and
        /// 110, 120 and 130 stay, so the row count shown for the column falls to 3. The second
        /// pass, by sample count 2, keeps the first and third of those rows (110 and 130).
        /// </summary>
        [Fact]
        public void filterDropsRowsByThresholdAndEveryNthRow()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                openFile(main, fileName);
                filterForm filter = toolWindow<filterForm>(main, "filterBtn", "filterFormInstance");

                selectColumns(main, 1);
                // The relation and threshold are left as set here, so the second click uses only
                // the filter type and sample count changed below.
                field<ComboBox>(filter, "mathematicRelationComboBox").SelectedIndex = 0;
                field<NumericUpDown>(filter, "thresholdEdit").Value = 100;
                click(filter, "filterBtn");
                Assert.Equal(new[] { "1.0,110.0,21.0", "2.0,120.0,22.0", "3.0,130.0,23.0" }, savedCsv(main).Skip(4));
                Assert.Equal("3", columnRows(main)[0][2]);

                selectColumns(main, 1);
                field<ComboBox>(filter, "filterTypeComboBox").SelectedIndex = 1;
                field<NumericUpDown>(filter, "numberOfSamplesEdit").Value = 2;
                click(filter, "filterBtn");
                Assert.Equal(new[] { "1.0,110.0,21.0", "3.0,130.0,23.0" }, savedCsv(main).Skip(4));
            });
        }

        /// <summary>
        /// A threshold filter on a column of date strings removes nothing: the file saves back line
        /// for line, and the row count stays at 4.
        /// </summary>
        [Fact]
        public void thresholdFilterOnATextColumnKeepsEveryRow()
        {
            string fileName = writeFile("real.csv", "Time,Pressure", "(Real Time),(psi)", "2026/01/01 00:00:00,100.0",
                                        "2026/01/01 01:00:00,110.0", "2026/01/01 02:00:00,120.0", "2026/01/01 03:00:00,130.0");
            // The delimiter setting is written before the main window exists, so it is in place
            // when the file is opened.
            Settings.Default.settings_delimiterSelectIndex = 2;
            withMainForm(main =>
            {
                openFile(main, fileName);
                filterForm filter = toolWindow<filterForm>(main, "filterBtn", "filterFormInstance");
                selectColumns(main, 0);
                click(filter, "filterBtn");

                Assert.Equal(File.ReadAllLines(fileName), savedCsv(main));
                Assert.Equal("4", columnRows(main)[0][2]);
            });
        }

        /// <summary>
        /// An unreadable date stops the conversion with an error that quotes it, and no row
        /// changes. Once the file is cut to its first three lines, leaving headers plus the good
        /// row, the conversion succeeds.
        /// </summary>
        [Fact]
        public void timeFormatConverterRewritesARealTimeColumn()
        {
            string fileName = writeFile("real.csv", "Time,Pressure", "(Real Time),(psi)", "2026/01/02 13:00:00,100.0",
                                        "not a date,110.0");
            Settings.Default.settings_delimiterSelectIndex = 2;
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    openFile(main, fileName);
                    timeFormatConverterForm converter = toolWindow<timeFormatConverterForm>(main, "timeFormatConverterBtn", "timeFormatConverterFormInstance");
                    field<ComboBox>(converter, "outputDateFormatComboBox").SelectedIndex = 3;
                    field<ComboBox>(converter, "outputTimeFormatComboBox").SelectedIndex = 2;
                    selectColumns(main, 0);
                    click(converter, "convertBtn");

                    Assert.Equal(new[] { "Error: " + languageResource.str_IncompatibleTimeFormat + ": \"not a date\"" }, watcher.messages);
                    Assert.Equal(File.ReadAllLines(fileName), savedCsv(main));

                    // Take(3) keeps the name line, the unit line and the one parsable row,
                    // dropping the "not a date" row.
                    File.WriteAllLines(fileName, File.ReadAllLines(fileName).Take(3));
                    openFile(main, fileName);
                    selectColumns(main, 0);
                    click(converter, "convertBtn");
                    // The expected row shows the output formats chosen above: a day-first date and
                    // a 12-hour time with PM.
                    Assert.Equal("02/01/2026 01:00:00 PM,100.0", savedCsv(main)[2]);
                }
            });
        }

        /// <summary>
        /// Settings changed in the preferences window must reach other windows that are already
        /// open, such as the adjuster opened first.
        /// </summary>
        [Fact]
        public void preferencesChangeThemeFontAndCommunicationWindow()
        {
            writeSkin();
            withMainForm(main =>
            {
                adjusterForm adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");
                settingsForm preferences = toolWindow<settingsForm>(main, "preferencesBtn", "settingsFormInstance");

                preferences.themeComboBox.SelectedIndex = 1;
                // Setting SelectedIndex or Checked from code does not raise
                // SelectionChangeCommitted or Click in WinForms, so each handler is called
                // directly with the preferences form as sender.
                call(preferences, "themeComboBox_SelectionChangeCommitted", preferences, EventArgs.Empty);
                field<CheckBox>(preferences, "boldFontCheckBox").Checked = true;
                call(preferences, "boldFontCheckBox_Click", preferences, EventArgs.Empty);
                field<CheckBox>(preferences, "communicationWindowCheckBox").Checked = true;
                call(preferences, "communicationWindowCheckBox_Click", preferences, EventArgs.Empty);

                // The 7 by 5 size shows that the written skin was loaded.
                Assert.Equal(new Size(7, 5), adjuster.BackgroundImage.Size);
                Assert.True(field<NumericUpDown>(adjuster, "valueEdit").Font.Bold);
                Assert.True(field<communicationsForm>(main, "communicationsFormInstance").Visible);

                preferences.themeComboBox.SelectedIndex = 0;
                call(preferences, "themeComboBox_SelectionChangeCommitted", preferences, EventArgs.Empty);
                field<CheckBox>(preferences, "communicationWindowCheckBox").Checked = false;
                call(preferences, "communicationWindowCheckBox_Click", preferences, EventArgs.Empty);

                // Theme index 0 brings back the built-in background, and unchecking the
                // communication option disposes that window rather than just hiding it.
                Assert.Equal(generalResource.mainBackground_ALSBlue.Size, adjuster.BackgroundImage.Size);
                Assert.True(field<communicationsForm>(main, "communicationsFormInstance").IsDisposed);
            });
        }

        /// <summary>
        /// Settings are saved, reset to defaults, and then read back from XML.
        /// </summary>
        [Fact]
        public void settingsExportAndImportAsXml()
        {
            string settingsFile = Path.Combine(folder, "settings.xml");
            // The file is valid XML with a settings-like element but the wrong root, so importing
            // it must fail and leave bold font off.
            string notSettings = writeFile("other.xml", "<other><settings_enableBoldFont>True</settings_enableBoldFont></other>");
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    Settings.Default.settings_filterThresholdValue = 2.5;
                    Settings.Default.settings_delimiterSelectIndex = 3;
                    main.saveSettingsXML(settingsFile);
                    // After Reset, the imported values can only have come from the file.
                    Settings.Default.Reset();

                    main.readSettingsXML(notSettings);
                    main.readSettingsXML(writeFile("text.xml", "not xml"));
                    Assert.Equal(2, watcher.messages.Count);
                    Assert.False(Settings.Default.settings_enableBoldFont);

                    main.readSettingsXML(settingsFile);
                    Assert.Equal(2.5, Settings.Default.settings_filterThresholdValue);
                    Assert.Equal(3, Settings.Default.settings_delimiterSelectIndex);
                    // The count is still 2, so the valid import shows no message.
                    Assert.Equal(2, watcher.messages.Count);
                }
            });
        }

        /// <summary>
        /// Each button records its resource string with the watcher in click order, and the main
        /// window is enabled again afterwards.
        /// </summary>
        [Fact]
        public void preferencesImportAndExportButtonsOpenTheirDialogs()
        {
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    settingsForm preferences = toolWindow<settingsForm>(main, "preferencesBtn", "settingsFormInstance");
                    click(preferences, "exportSettingsBtn");
                    click(preferences, "importSettingsBtn");

                    Assert.Equal(new[] { languageResource.str_ExportSettings, languageResource.str_ImportSettings }, watcher.messages);
                    Assert.True(main.Enabled);
                }
            });
        }

        /// <summary>
        /// With the communication window on at start, opening a three-column file writes the
        /// parser's column count into its log.
        /// </summary>
        [Fact]
        public void communicationWindowShowsTheParserReport()
        {
            string fileName = writeCsv();
            Settings.Default.settings_enableCommunicationWindow = true;
            withMainForm(main =>
            {
                openFile(main, fileName);

                Assert.Contains("Total Columns: 3", field<RichTextBox>(field<communicationsForm>(main, "communicationsFormInstance"), "logWin").Text);
            });
        }

        [Fact]
        public void aboutShowsTheVersion()
        {
            withMainForm(main =>
            {
                aboutForm about = toolWindow<aboutForm>(main, "aboutBtn", "aboutFormInstance");

                Assert.Equal("1.0.5.3", field<Label>(about, "versionLbl").Text);
                // The main window's version string is the application title followed by the same
                // number the about window shows.
                Assert.Equal(generalResource.application_title + " 1.0.5.3", main.SoftwareVersion);
            });
        }

        /// <summary>
        /// Closing a tool window clears its instance field on the main window. Reopening it builds
        /// a new window at the saved location, and a second button click returns that same instance
        /// instead of another.
        /// </summary>
        [Fact]
        public void toolWindowComesBackWhereItWasLeft()
        {
            withMainForm(main =>
            {
                adjusterForm adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");
                adjuster.Location = new Point(123, 45);
                adjuster.Close();
                Assert.Null(field<adjusterForm>(main, "adjusterFormInstance"));

                adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");
                Assert.Equal(new Point(123, 45), adjuster.Location);
                Assert.Same(adjuster, toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance"));
            });
        }

        /// <summary>
        /// Locations are checked after the main window has closed, and Reload reads the stored
        /// settings back, so these are the values saved on close and not values left in memory.
        /// </summary>
        [Fact]
        public void windowsLeftOpenKeepTheirPlaceWhenTheMainWindowCloses()
        {
            Settings.Default.settings_enableCommunicationWindow = true;
            withMainForm(main =>
            {
                toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance").Location = new Point(123, 45);
                // The Rectangle is left, top, width and height, giving the last four expected
                // numbers in that order.
                field<communicationsForm>(main, "communicationsFormInstance").Bounds = new Rectangle(67, 89, 345, 321);
            });
            Settings.Default.Reload();

            Assert.Equal(new[] { 123, 45, 67, 89, 345, 321 }, new[]
            {
                Settings.Default.settings_adjusterFormLeft, Settings.Default.settings_adjusterFormTop,
                Settings.Default.settings_communicationWindowFormLeft, Settings.Default.settings_communicationWindowFormTop,
                Settings.Default.settings_communicationsWindowFormWidth, Settings.Default.settings_communicationsWindowFormHeight
            });
            // Closing the main window with the communication window open leaves the option on.
            Assert.True(Settings.Default.settings_enableCommunicationWindow);
        }

        /// <summary>
        /// Theme, bold font and the communication window are set before the main window is built,
        /// so the check covers what it restores as it starts.
        /// </summary>
        [Fact]
        public void startRestoresThemeFontAndCommunicationWindow()
        {
            writeSkin();
            Settings.Default.settings_themeSelectIndex = 1;
            Settings.Default.settings_enableBoldFont = true;
            Settings.Default.settings_enableCommunicationWindow = true;
            withMainForm(main =>
            {
                Assert.Equal(new Size(7, 5), main.MainBackground.Size);
                Assert.True(main.LabelFont.Bold);
                Assert.True(field<communicationsForm>(main, "communicationsFormInstance").Visible);
            });
        }
    }
}
