/*
 * Drives the main window through whole operations. Files are written to the test's folder and
 * opened through its openFile with a file-type index. They are edited by clicking its buttons with
 * columns selected, then read back by saving as CSV. Each column is listed as its name, units and
 * row count, which most assertions compare. A dialogWatcher answers modal windows meanwhile, and
 * its messages hold every message box and file dialog that showed, so an empty list means the step
 * raised none. Settings start from the base class's reset, so a test changes one before the window
 * is made.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gizmo.Properties;
using Xunit;

namespace Gizmo.Tests
{
    /// <summary>
    ///     Opening, editing and saving data files through the main window.
    /// </summary>
    public class mainFormTests : guiTest
    {
        [Fact]
        public void openListsTheColumnsOfADelimitedFile()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                // Another program reads the file at the same time.
                using (dialogWatcher watcher = new dialogWatcher())
                using (new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The held stream lets others only read. The open therefore passes with no
                    // message only if it asks for read access alone and shares reading.
                    openFile(main, fileName);
                    Assert.Empty(watcher.messages);
                }

                // The two lines above the names are skipped as header, units keep their
                // parentheses, and each column counts four rows.
                Assert.Equal(new[]
                {
                    new[] { "Time", "(hr)", "4" }, new[] { "Pressure", "(psi)", "4" }, new[] { "Temperature", "(C)", "4" }
                }, columnRows(main));
                // The folder of the opened file becomes the saved current directory.
                Assert.Equal(folder, Settings.Default.settings_currentDirectory);
            });
        }

        [Fact]
        public void openUsesTheDelimiterChosenInPreferences()
        {
            string fileName = writeFile("well.txt", "Time;Pressure", "(hr);(psi)", "0.0;100,5", "1.0;110,5", "2.0;120,5");
            // Index 3 must split at ';': the names line yields two columns, and the comma in
            // "100,5" stays inside a value.
            Settings.Default.settings_delimiterSelectIndex = 3;
            withMainForm(main =>
            {
                openFile(main, fileName);

                Assert.Equal(new[] { "Time", "Pressure" }, columnRows(main).Select(row => row[0]));
            });
        }

        [Fact]
        public void openOfAFileWithNoColumnsIsAnError()
        {
            string fileName = writeFile("empty.txt", "nothing", "to", "read");
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    // No line holds a delimiter, so the open finds no columns, shows one error and
                    // lists nothing.
                    openFile(main, fileName);

                    Assert.Equal(new[] { "Error: " + languageResource.str_fileOpenErrorMessage }, watcher.messages);
                    Assert.Empty(columnRows(main));
                }
            });
        }

        [Fact]
        public void openReadsALasFile()
        {
            string fileName = writeFile("well.las", "~VERSION INFORMATION", " VERS.   2.0 : LOG ASCII STANDARD",
                                        "~WELL INFORMATION", " WELL.   TEST-1 : WELL NAME", "~CURVE INFORMATION",
                                        " DEPT.M      : 1 DEPTH", " PRES.PSI    : 2 PRESSURE", "~A", "100.0 1000.0",
                                        "101.0 1001.0");
            withMainForm(main =>
            {
                // Type index 2 reads LAS. Each curve line gives its units after the mnemonic's dot
                // and its name after the numbered description, so " DEPT.M : 1 DEPTH" lists as
                // DEPTH in M. The two lines under ~A count as two rows.
                openFile(main, fileName, 2);

                Assert.Equal(new[] { new[] { "DEPTH", "M", "2" }, new[] { "PRESSURE", "PSI", "2" } }, columnRows(main));
            });
        }

        [Fact]
        public void openDecodesAnEncodedRecFile()
        {
            string[] lines = { "Time,Pressure", "(hr),(psi)", "0.0,100.0", "1.0,110.0", "2.0,120.0" };
            // Each line is stored as Base64 of its UTF-8 bytes. Type index 3 decodes them back
            // into an ordinary comma file of three rows.
            string fileName = writeFile("well.rec", lines.Select(line => Convert.ToBase64String(Encoding.UTF8.GetBytes(line))).ToArray());
            withMainForm(main =>
            {
                openFile(main, fileName, 3);

                Assert.Equal(new[] { new[] { "Time", "(hr)", "3" }, new[] { "Pressure", "(psi)", "3" } }, columnRows(main));
            });
        }

        [Fact]
        public void aFailedEncodedOpenLeavesTheNextOpenWorking()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    // The plain CSV is not Base64, so opening it as type 3 shows the one error.
                    // The same file as type 1 must then open fully, so the failure leaves nothing
                    // that blocks the next open.
                    openFile(main, fileName, 3);
                    openFile(main, fileName);

                    Assert.Equal(new[] { "Error: " + languageResource.str_fileOpenErrorMessage }, watcher.messages);
                    Assert.Equal(new[] { "Time", "Pressure", "Temperature" }, columnRows(main).Select(row => row[0]));
                }
            });
        }

        [Fact]
        public void manualOpenTakesTheLayoutFromTheMainWindow()
        {
            string fileName = writeFile("well.dat", "Job 7", "Time (hr),Pressure (psi)", "0.0,100.0", "1.0,110.0");
            Settings.Default.settings_delimiterSelectIndex = 2;
            withMainForm(main =>
            {
                // In manual mode the layout comes from these controls. One header line skips "Job
                // 7", and two columns are read. Layout index 1 takes name and units from one line,
                // splitting "Time (hr)" into Time and hr.
                field<CheckBox>(main, "manualCheckBox").Checked = true;
                field<NumericUpDown>(main, "headerLinesEdit").Value = 1;
                field<NumericUpDown>(main, "columnCountEdit").Value = 2;
                field<ComboBox>(main, "headerLayoutComboBox").SelectedIndex = 1;

                openFile(main, fileName);

                Assert.Equal(new[] { new[] { "Time", "hr", "2" }, new[] { "Pressure", "psi", "2" } }, columnRows(main));
            });
        }

        [Fact]
        public void manualOpenWithAutoDetectAsksForADelimiter()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    // The delimiter is still at its reset default, so manual mode gives one
                    // warning and lists nothing.
                    field<CheckBox>(main, "manualCheckBox").Checked = true;

                    openFile(main, fileName);

                    Assert.Single(watcher.messages);
                    Assert.StartsWith("Warning: ", watcher.messages[0]);
                    Assert.Empty(columnRows(main));
                }
            });
        }

        [Fact]
        public void columnEditsDeleteCombineSwapAndRename()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                openFile(main, fileName);

                selectColumns(main, 0, 2);
                field<TextBox>(main, "separatorTextBox").Text = "|";
                // Combining columns 0 and 2 joins the names with '_' and the units with '_' inside
                // one pair of parentheses. The values are joined with the separator text, and the
                // result comes first with Pressure second.
                click(main, "combineColumnsBtn");
                Assert.Equal(new[] { "Time_Temperature", "(hr_C)", "4" }, columnRows(main)[0]);

                selectColumns(main, 0, 1);
                click(main, "swapColumnsBtn");
                Assert.Equal(new[] { "Pressure", "Time_Temperature" }, columnRows(main).Select(row => row[0]));

                selectColumns(main, 0);
                field<TextBox>(main, "newNameTextBox").Text = "BHP";
                field<TextBox>(main, "newUnitsTextBox").Text = "(kPa)";
                click(main, "renameBtn");

                // The saved CSV keeps the source's two header lines and holds each combined value
                // as "0.0|20.0" under the renamed BHP and its new units.
                Assert.Equal(new[] { "Well: Test 1", "Operator: Example", "BHP,Time_Temperature", "(kPa),(hr_C)",
                                     "100.0,0.0|20.0", "110.0,1.0|21.0", "120.0,2.0|22.0", "130.0,3.0|23.0" }, savedCsv(main));

                selectColumns(main, 1);
                click(main, "deleteColumnsBtn");
                Assert.Equal(new[] { "BHP" }, columnRows(main).Select(row => row[0]));
            });
        }

        [Fact]
        public void twoSwapsSaveEachValueUnderItsName()
        {
            string fileName = writeFile("well.csv", "Time,Pressure,Temperature", "(hr),(psi),(C)", "0.5,1500.1,60.1");
            withMainForm(main =>
            {
                openFile(main, fileName);
                // The order Time, Pressure, Temperature becomes Pressure, Time, Temperature, then
                // Pressure, Temperature, Time. Each format must carry the values in that order, so
                // the swaps move the data along with the names.
                selectColumns(main, 0, 1);
                click(main, "swapColumnsBtn");
                selectColumns(main, 1, 2);
                click(main, "swapColumnsBtn");
                call(main, "saveFile", Path.Combine(folder, "a.rec"), 3);
                call(main, "saveFile", Path.Combine(folder, "a.mlt"), 4);

                Assert.Equal(new[] { "Pressure,Temperature,Time", "(psi),(C),(hr)", "1500.1,60.1,0.5" }, savedCsv(main));
                Assert.Equal("1500.1\t\t60.1\t\t\t0.5", File.ReadAllLines(Path.Combine(folder, "a.rec"))[2]);
                Assert.Equal("1500.1 60.1 0.5", File.ReadAllLines(Path.Combine(folder, "a.mlt"))[2]);
            });
        }

        [Fact]
        public void columnEditsRefuseTooFewColumns()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    openFile(main, fileName);

                    // With one column selected, swap and combine each warn. With all three
                    // selected, delete warns rather than leave none, and no column changes.
                    selectColumns(main, 0);
                    click(main, "swapColumnsBtn");
                    click(main, "combineColumnsBtn");
                    selectColumns(main, 0, 1, 2);
                    click(main, "deleteColumnsBtn");

                    Assert.Equal(new[]
                    {
                        "Warning: " + languageResource.str_notEnoughColumnsSwap,
                        "Warning: " + languageResource.str_notEnoughColumnsCombine,
                        "Warning: " + languageResource.str_notEnoughColumnsDelete
                    }, watcher.messages);
                    Assert.Equal(new[] { "Time", "Pressure", "Temperature" }, columnRows(main).Select(row => row[0]));
                }
            });
        }

        [Fact]
        public void realTimeToElapsedHoursAndBack()
        {
            string fileName = writeFile("real.csv", "Time,Pressure", "(Real Time),(psi)", "2026/01/01 00:00:00,100.0",
                                        "2026/01/01 01:30:00,110.0", "2026/01/01 03:00:00,120.0");
            Settings.Default.settings_delimiterSelectIndex = 2;
            withMainForm(main =>
            {
                // The Job Start Date window is answered with midnight of the first row's day, so
                // times become hours since then.
                using (dialogWatcher watcher = new dialogWatcher { startDate = new DateTime(2026, 1, 1) })
                {
                    openFile(main, fileName);
                    selectColumns(main, 0);

                    click(main, "realToElapsedBtn");
                    // The row at 01:30 after the start gives 1.50000: hours with five decimals,
                    // under the Hours text as units.
                    Assert.Equal(new[] { "Time,Pressure", "(" + languageResource.str_Hours + "),(psi)", "0.00000,100.0",
                                         "1.50000,110.0", "3.00000,120.0" }, savedCsv(main));

                    // Converting back adds each hour count to the new start, and the chosen
                    // indexes give the dashed form shown. The units become the Real Time text.
                    watcher.startDate = new DateTime(2026, 2, 1);
                    watcher.dateFormatIndex = 4;
                    selectColumns(main, 0);
                    click(main, "elapsedToRealBtn");
                    Assert.Equal(new[] { "Time,Pressure", "(" + languageResource.str_RealTime + "),(psi)",
                                         "2026-02-01 00:00:00,100.0", "2026-02-01 01:30:00,110.0",
                                         "2026-02-01 03:00:00,120.0" }, savedCsv(main));
                    Assert.Empty(watcher.messages);
                }
            });
        }

        [Fact]
        public void theDateFormatComesBackAsLastConfirmed()
        {
            string fileName = writeCsv();
            // An index from a longer list of formats falls back to the first.
            Settings.Default.settings_dateFormatSelectIndex = 99;
            withMainForm(main =>
            {
                // The typed format "yyyyMMdd" is confirmed once, and the conversion back must
                // parse the dates written with it.
                using (dialogWatcher watcher = new dialogWatcher { startDate = new DateTime(2026, 1, 1), dateFormatText = "yyyyMMdd" })
                {
                    openFile(main, fileName);
                    selectColumns(main, 0);
                    click(main, "elapsedToRealBtn");
                    click(main, "realToElapsedBtn");

                    // Picking index 4 and then cancelling must not replace the confirmed format.
                    watcher.dateFormatText = null;
                    watcher.dateFormatIndex = 4;
                    watcher.cancelFormat = true;
                    click(main, "elapsedToRealBtn");

                    // Index -1 leaves the window as it opens, so OK takes what it shows. The first
                    // two data rows, past the four lines above them, read back in the typed format
                    // one hour apart.
                    watcher.dateFormatIndex = -1;
                    watcher.cancelFormat = false;
                    click(main, "elapsedToRealBtn");
                    Assert.Equal(new[] { "20260101 00:00:00", "20260101 01:00:00" }, savedCsv(main).Skip(4).Take(2).Select(line => line.Split(',')[0]));
                    Assert.Empty(watcher.messages);
                }
            });
        }

        [Fact]
        public void timeConversionsStopWhenCancelledOrOnAText()
        {
            string fileName = writeCsv();
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher())
                {
                    openFile(main, fileName);
                    selectColumns(main, 0);
                    // No start date is given yet, so the Job Start Date window is cancelled and
                    // the conversion stops without a message.
                    click(main, "realToElapsedBtn");
                    watcher.startDate = new DateTime(2026, 1, 1);
                    watcher.cancelFormat = true;
                    click(main, "elapsedToRealBtn");
                    Assert.Empty(watcher.messages);

                    // Closed by its close box, the Job Start Date window cancels too, whatever an earlier OK gave.
                    watcher.cancelFormat = false;
                    watcher.closeBox = true;
                    click(main, "realToElapsedBtn");
                    Assert.Empty(watcher.messages);

                    watcher.closeBox = false;
                    // Answered with OK, the conversion reaches the values. "0.0" is no date, so
                    // one error quotes it, and the column's name, units and data stay as they
                    // were.
                    click(main, "realToElapsedBtn");

                    Assert.Equal(new[] { "Error: " + languageResource.str_IncompatibleTimeFormat + ": \"0.0\"" }, watcher.messages);
                    Assert.Equal(new[] { "Time", "(hr)", "4" }, columnRows(main)[0]);
                    Assert.Equal("0.0,100.0,20.0", savedCsv(main)[4]);
                }
            });
        }

        [Fact]
        public void saveAsWritesEachFormat()
        {
            string fileName = writeFile("depth.csv", "Time,Depth", "(Hours),(m)", "0.5,100.25", "1.5,101.75");
            withMainForm(main =>
            {
                using (dialogWatcher watcher = new dialogWatcher { startDate = new DateTime(2026, 3, 4, 5, 6, 7) })
                {
                    openFile(main, fileName);
                    string[] names = { "a.txt", "a.rec", "a.mlt", "a.dep" };
                    for (int index = 0; index < names.Length; index++)
                    {
                        call(main, "saveFile", Path.Combine(folder, names[index]), index + 2);
                    }

                    // Types 2, 3 and 4 differ in what joins the fields: one tab, two tabs, one
                    // space.
                    Assert.Equal(new[] { "Time\tDepth", "(Hours)\t(m)", "0.5\t100.25", "1.5\t101.75" },
                                 File.ReadAllLines(Path.Combine(folder, "a.txt")));
                    Assert.Equal(new[] { "Time\t\tDepth", "(Hours)\t\t(m)", "0.5\t\t100.25", "1.5\t\t101.75" },
                                 File.ReadAllLines(Path.Combine(folder, "a.rec")));
                    Assert.Equal(new[] { "Time Depth", "(Hours) (m)", "0.5 100.25", "1.5 101.75" },
                                 File.ReadAllLines(Path.Combine(folder, "a.mlt")));
                    // Type 5 writes a header with the job start the watcher gave, the depth units
                    // without parentheses and a blank line. Below it come columns padded to 20
                    // characters, with times at six decimals and depths at four.
                    Assert.Equal(new[] { "Header Information", "Start of Job: 2026/03/04 05:06:07", "Depth Units: m", "",
                                         "Time                Depth", "(Hours)             (m)",
                                         "0.500000            100.2500", "1.500000            101.7500" },
                                 File.ReadAllLines(Path.Combine(folder, "a.dep")));
                    Assert.Equal(languageResource.str_SavingFileComplete, field<ToolStripStatusLabel>(main, "statusLabel").Text);

                    // A note with a bracket that nothing closes, renamed to have no units.
                    openFile(main, writeFile("notes.csv", "Time,Note", "(Hours),(text)", "0.5,gauge [A"));
                    selectColumns(main, 1);
                    field<TextBox>(main, "newNameTextBox").Text = "Note";
                    click(main, "renameBtn");
                    call(main, "saveFile", Path.Combine(folder, "b.mlt"), 4);
                    // Renamed with an empty units box, Note has no units, so the units line ends
                    // in a bare space. The unclosed bracket is written as it is.
                    Assert.Equal(new[] { "Time Note", "(Hours) ", "0.5 gauge [A" }, File.ReadAllLines(Path.Combine(folder, "b.mlt")));

                    // The status is cleared first, so the check below shows that the failed save
                    // leaves it untouched.
                    field<ToolStripStatusLabel>(main, "statusLabel").Text = "";
                    // The target folder does not exist, so the save fails with one error that
                    // starts with the error-saving text.
                    call(main, "saveFile", Path.Combine(folder, "missing", "a.csv"), 1);
                    Assert.Single(watcher.messages);
                    Assert.StartsWith("Error: " + languageResource.str_Error_Saving_File + ": ", watcher.messages[0]);
                    Assert.Equal("", field<ToolStripStatusLabel>(main, "statusLabel").Text);
                }
            });
        }

        [Fact]
        public void closingTheMainWindowRemovesTheWorkingCopy()
        {
            string fileName = writeCsv();
            // Opening a file makes a working copy under this name in the temp folder.
            string storage = Path.Combine(Path.GetTempPath(), "gizmoStorage.tmp");
            withMainForm(main =>
            {
                openFile(main, fileName);
                Assert.True(File.Exists(storage));
            });
            // withMainForm has closed and disposed the window by now, and the copy must be gone.
            Assert.False(File.Exists(storage));
        }
    }
}
