/*
 * Loads a delimited text file, a caller-described layout or an LAS-style sectioned file into
 * columnNodeList plus a temporary storage file that holds each data row as one line of "[ID]value"
 * pairs, the ID tying each value to the columnNode with that ID. A parse method must run first,
 * since every other operation reads that storage file. Deletes, merges, conversions, arithmetic
 * and filters rewrite the storage file into the working file, then move it back over the storage
 * file. Swaps and renames change only columnNodeList, whose order is the export order. The
 * writeFile methods emit the saved header lines, a names line, a units line and the stored rows.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public class fileIO
{
    #region Attributes
    private const int fileDumpLimit = 10000;
    /// <summary>
    /// Phase flags of the automatic parse, set by lineAnalyzer and reset by parseFile_Auto:
    /// beyondHeader means the names line has been reached, beyondColumns that the names are done so
    /// the next line gives units, and beyondUnits that units are done so later lines are data.
    /// lineAnalyzer flips beyondColumns and beyondUnits only at the end of a line.
    /// </summary>
    private bool beyondHeader = false;
    private bool beyondColumns = false;
    private bool beyondUnits = false;

    /// <summary>
    /// Column descriptions in display and export order. During a fresh parse a node's position
    /// equals its ID, but deletes, swaps and merges move positions while IDs stay, so code holding
    /// an ID finds the node with searchColumnListID.
    /// </summary>
    public List<columnNode> columnNodeList;

    /// <summary>
    /// Lines above the column names, kept as char arrays and written back verbatim by the writeFile
    /// methods; every parse keeps the count of this list equal to headerLineCount, which the
    /// writers use as their loop bound.
    /// </summary>
    private List<char[]> headerBackupList = new List<char[]>();
    /// <summary>
    /// Open only while parseFile_Auto runs; lineAnalyzer writes each data row to it, so
    /// lineAnalyzer depends on that parse having opened it.
    /// </summary>
    private StreamWriter temporaryStorageFileWriter;
    /// <summary>
    /// Full paths in the temp folder. The storage file holds the parsed rows; the working file
    /// receives each rewritten copy and is then moved over the storage file, so the two names must
    /// differ.
    /// </summary>
    private string temporaryStorageFileName_Disk;
    private string temporaryWorkingFileName_Disk;
    private unitConversion myUnitConversion;
    /// <summary>
    /// Number of lines above the column names line; for parseFile_Auto blank lines count too.
    /// </summary>
    private int headerLineCount;

    /// <summary>
    /// Set when a space inside a real-time value has been kept as part of one field, so only the
    /// first such space on a line is merged; lineAnalyzer clears it at the end of every line.
    /// </summary>
    private bool obtainedRealTimeSpaceDelim = false;
    private commonUtils myCommonUtils;

    /// <summary>
    /// Taken from the current culture when the object is built. The digit count of a value is the
    /// number of characters after the first occurrence of this character, so "12.345" gives 3 where
    /// it is '.', and a value without it gives 0.
    /// </summary>
    private char decimalSeparator = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

    /// <summary>
    /// Delimiter used by the last parseFile_Auto, either the one passed in or the one
    /// detectDelimiter chose; char 0 there means no candidate was found.
    /// </summary>
    public char delimiter;
    /// <summary>
    /// Text after the first ':' of a header line mentioning "date format" or "time format"; the
    /// time conversions overwrite it with the format they used or produced.
    /// </summary>
    public string dateTimeFormat;

    /// <summary>
    /// A candidate delimiter and the score detectDelimiter gives it from the last lines of the
    /// file.
    /// </summary>
    private struct delimiterStruct
    {
        public char delimiter;
        public long consecutiveOccurances;
    }

    /// <summary>
    /// Metadata of one column. ID is the tag used in the storage file; significantDigits is the
    /// most characters seen after the decimal separator, capped at 15; longestWordLength is the
    /// longest of name, units and values, used for tab padding; the minimum and maximum start at
    /// Double.MaxValue and Double.MinValue so the first numeric value replaces both, and only
    /// lineAnalyzer updates them.
    /// </summary>
    public struct columnNode
    {
        public int ID;
        public String columnName;
        public String units;
        public int significantDigits;
        public int longestWordLength;
        public int totalDataPoints;
        public Double minimumDataValue;
        public Double maximumDataValue;
    }

    /// <summary>
    /// One "[ID]data" pair of a storage line, as split by parseDiskStorageEntry.
    /// </summary>
    public struct diskStorageEntry
    {
        public int ID;
        public string data;
    }
    #endregion

    #region Properties
    public int HeaderLineCount
    {
        get { return headerLineCount; }
    }

    /// <summary>
    /// Full path of the storage file: the temp folder path followed by the name given to the
    /// constructor.
    /// </summary>
    public string TempFileName_Disk
    {
        get { return temporaryStorageFileName_Disk; }
    }
    #endregion

    #region Events
    /// <summary>
    /// The four events are private and get their handlers only in the constructor; the protected
    /// set and update methods raise them and do nothing while no handler is attached.
    /// </summary>
    private delegate void DebugMessageCallBackEventHandler(String text);
    private event DebugMessageCallBackEventHandler DebugMessageCallBack;

    private delegate void MessageBoxShowCallBackEventHandler(String text, int messageType);
    private event MessageBoxShowCallBackEventHandler MessageBoxShowCallBack;

    private delegate void StatusBarMessageCallBackEventHandler(String text);
    private event StatusBarMessageCallBackEventHandler StatusBarMessageCallBack;

    private delegate void UpdateProgressBarCallBackEventHandler(int progressBarValue);
    private event UpdateProgressBarCallBackEventHandler UpdateProgressBarCallBack;
    #endregion

    #region Utilities

    /// <summary>
    /// Parses a line of the temporary storage file into its entries
    /// </summary>
    /// <param name="diskStorageLine">string of chars as read from the file on disk</param>
    /// <returns>List of diskStorageEntry, one for each "[ID]data" record found</returns>
    public List<diskStorageEntry> parseDiskStorageEntry(string diskStorageLine)
    {
        // Each pass of the outer loop reads the ID between the first '[' and the first ']', drops
        // the text through that ']', then collects characters as data until a '[' that still has a
        // ']' after it. "[0]1.5[1]2.0" yields {0, "1.5"} and {1, "2.0"}. Text before the first '['
        // is dropped, and an ID that is empty, not a number, negative or beyond Int16 range gives
        // -1, so its data is consumed but no entry is added.
        List<diskStorageEntry> diskEntryCollection = new List<diskStorageEntry>();
        int index = -1;
        string data = "";
        diskStorageEntry diskEntry = new diskStorageEntry();

        while (diskStorageLine.Length > 0)
        {
            try
            {
                // Convert.ToInt16 caps IDs at 32767. With no ']' left the Substring length goes
                // negative and throws, and the catch sets -1.
                index = Convert.ToInt16(diskStorageLine.Substring(diskStorageLine.IndexOf('[') + 1, diskStorageLine.IndexOf(']') - diskStorageLine.IndexOf('[') - 1));
            }
            catch
            {
                index = -1;
            }

            try
            {
                // Removes everything through the first ']'; with no ']' IndexOf gives -1, nothing
                // is removed, and the inner loop then takes the whole rest as data.
                diskStorageLine = diskStorageLine.Remove(0, diskStorageLine.IndexOf(']') + 1);
            }
            catch { }

            while (diskStorageLine.Length > 0)
            {
                // A '[' with no ']' after it starts no entry, so it is part of the data.
                if (diskStorageLine[0] != '[' || diskStorageLine.IndexOf(']') < 0)
                {
                    data = data + diskStorageLine[0];
                    diskStorageLine = diskStorageLine.Remove(0, 1);
                }
                else
                    break;
            }

            // Only a valid ID adds an entry. diskEntry is a struct, so Add stores a copy and
            // reusing the variable does not alter earlier entries.
            if (index > -1)
            {
                diskEntry.ID = index;
                diskEntry.data = data;
                diskEntryCollection.Add(diskEntry);
            }

            // Reset so the next record starts with no ID and no data.
            index = -1;
            data = "";
        }
        return diskEntryCollection;
    }

    /// <summary>
    /// This constructor allows me to initialize the event handlers, because
    /// I can then pass methods from the main form as parameter
    /// </summary>
    /// <param name="debugMessageCallBack"></param>
    /// <param name="messageBoxShowCallBack"></param>
    /// <param name="statusBarMessageCallBack"></param>
    /// <param name="updateProgressBarCallBack"></param>
    public fileIO(Action<String> debugMessageCallBack, Action<String, int> messageBoxShowCallBack,
        Action<String> statusBarMessageCallBack, Action<int> updateProgressBarCallBack, string temporaryStorageFileName_Disk, string temporaryWorkingFileName_Disk)
    {
        // Path.GetTempPath ends with a directory separator, so plain concatenation yields a full
        // path in the temp folder. Each callback's Invoke becomes the handler of the matching
        // private event, which the set and update methods raise later.
        this.temporaryStorageFileName_Disk = Path.GetTempPath() + temporaryStorageFileName_Disk;
        this.temporaryWorkingFileName_Disk = Path.GetTempPath() + temporaryWorkingFileName_Disk;

        myUnitConversion = new unitConversion();
        columnNodeList = new List<columnNode>();
        myCommonUtils = new commonUtils();
        headerLineCount = 0;
        DebugMessageCallBack += debugMessageCallBack.Invoke;
        MessageBoxShowCallBack += messageBoxShowCallBack.Invoke;
        StatusBarMessageCallBack += statusBarMessageCallBack.Invoke;
        UpdateProgressBarCallBack += updateProgressBarCallBack.Invoke;
    }

    protected void setDebugText(String text)
    {
        // Raised only when a handler is attached; the other notifiers below follow the same
        // pattern.
        if (DebugMessageCallBack != null)
        {
            DebugMessageCallBack(text);
        }
    }

    protected void setMessageBoxMessageText(String text, int messageType)
    {
        if (MessageBoxShowCallBack != null)
        {
            MessageBoxShowCallBack(text, messageType);
        }
    }

    protected void setStatusBarLabelText(String text)
    {
        if (StatusBarMessageCallBack != null)
        {
            StatusBarMessageCallBack(text);
        }
    }

    protected void updateProgressBar(int progressBarValue)
    {
        if (UpdateProgressBarCallBack!= null)
        {
            UpdateProgressBarCallBack(progressBarValue);
        }
    }

    /// <summary>
    /// Deletes only the storage file and ignores any failure, such as the file still being open, so
    /// the call never throws. The working file is not touched.
    /// </summary>
    public void cleanUp()
    {
        try
        {
            if (File.Exists(temporaryStorageFileName_Disk))
            {
                File.Delete(temporaryStorageFileName_Disk);
            }
        }
        catch
        {

        }
    }

    private void insert(String columnName)
    {
        // Appends a column whose ID is the list's current count, so during a fresh parse IDs run
        // 0, 1, 2 in the order names are read. The minimum and maximum start at the opposite
        // extremes so the first numeric value replaces both, and the width starts at the name's
        // length.
        columnNode tempColumnNode = new columnNode();
        tempColumnNode.ID = columnNodeList.Count;
        tempColumnNode.columnName = columnName;
        tempColumnNode.units = "";
        tempColumnNode.significantDigits = 0;
        tempColumnNode.longestWordLength = columnName.Length;
        tempColumnNode.totalDataPoints = 0;
        tempColumnNode.minimumDataValue = Double.MaxValue;
        tempColumnNode.maximumDataValue = Double.MinValue;
        columnNodeList.Add(tempColumnNode);
    }

    private void insert(String columnName, String units)
    {
        // Same as the one-argument insert but with units; longestWordLength is the longer of name
        // and units, so name "T" with units "(degC)" gives 6.
        columnNode tempColumnNode = new columnNode();
        tempColumnNode.ID = columnNodeList.Count;
        tempColumnNode.columnName = columnName;
        tempColumnNode.units = units;
        tempColumnNode.significantDigits = 0;
        tempColumnNode.totalDataPoints = 0;
        tempColumnNode.minimumDataValue = Double.MaxValue;
        tempColumnNode.maximumDataValue = Double.MinValue;

        if (columnName.Length >= units.Length)
        {
            tempColumnNode.longestWordLength = columnName.Length;
        }
        else
        {
            tempColumnNode.longestWordLength = units.Length;
        }

        columnNodeList.Add(tempColumnNode);
    }

    /// <summary>
    /// Returns the list position, not the ID, of the first column whose units, name, or name and
    /// units joined by one space equal the key, ignoring case: with name "Time" and units "(hr)",
    /// the keys "time", "(HR)" and "time (hr)" all match. Returns -1 when nothing matches.
    /// </summary>
    public int search(String key)
    {
        int index = -1;
        for (int step = 0; step < columnNodeList.Count; step++)
        {
            if (key.ToLower() == columnNodeList[step].units.ToLower() || key.ToLower() == (columnNodeList[step].columnName.ToLower() + " " + columnNodeList[step].units.ToLower()) ||
                key.ToLower() == (columnNodeList[step].columnName.ToLower()))
            {
                index = step;
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// Maps a column ID to its current list position, or -1 when no node has that ID, for example
    /// after the column was deleted. Callers that index columnNodeList with the result directly
    /// need the ID to exist.
    /// </summary>
    public int searchColumnListID(int ID)
    {
        int index = -1;
        for (int step = 0; step < columnNodeList.Count; step++)
        {
            if (ID == columnNodeList[step].ID)
            {
                index = step;
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// Removes the first node with the given ID; the remaining nodes keep their IDs, so gaps appear
    /// in the ID sequence while later positions shift down by one.
    /// </summary>
    private void delete(int ID)
    {
        for (int step = 0; step < columnNodeList.Count; step++)
        {
            if (ID == columnNodeList[step].ID)
            {
                columnNodeList.RemoveAt(step);
                return;
            }
        }
    }

    /// <summary>
    /// UTF-8 text to base64 and back; FromBase64String throws FormatException for text that is not
    /// base64, which ends any parse that decodes.
    /// </summary>
    protected string encodeBase64(string plainText)
    {
        byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
        return System.Convert.ToBase64String(plainTextBytes);
    }

    protected string decodeBase64(string base64EncodedString)
    {
        byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedString);
        return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
    }

    /// <summary>
    /// Takes column IDs. Each storage line is parsed, entries with a selected ID are dropped and
    /// the rest go to the working file, which then replaces the storage file; the nodes leave
    /// columnNodeList only after the file is in place. A null or empty list does nothing.
    /// </summary>
    public void deleteSelectedColumns(List<int> selectedColumnsList)
    {
        string currentLine = "";
        string data = "";
        List<diskStorageEntry> parsedLine = new List<diskStorageEntry>();
        int step = 0;
        int lineSize = 0;

        if (selectedColumnsList != null)
        {
            if (selectedColumnsList.Count > 0)
            {
                // Both streams are closed by the using block before the delete and move that
                // follow, which need the files free.
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((data = readFile.ReadLine()) != null)
                    {
                        parsedLine = parseDiskStorageEntry(data);
                        lineSize = parsedLine.Count;
                        step = 0;
                        // step indexes the shrinking list while step0 counts the original entries;
                        // a removal steps back once so the entry that slid into this slot is
                        // checked next. With IDs 0, 1, 2 and ID 1 selected, 0 is kept, 1 is
                        // removed at slot 1, then 2 is checked in slot 1, leaving 0 and 2.
                        for (int step0 = 0; step0 < lineSize; step0++)
                        {
                            for (int step1 = 0; step1 < selectedColumnsList.Count; step1++)
                            {
                                if (parsedLine[step].ID == selectedColumnsList[step1])
                                {
                                    parsedLine.RemoveAt(step);
                                    step--;
                                    break;
                                }
                            }
                            step++;
                        }
                        // Kept entries are written back in their stored order with their original
                        // IDs.
                        for (int step2 = 0; step2 < parsedLine.Count; step2++)
                        {
                            currentLine = currentLine + "[" + parsedLine[step2].ID + "]" + parsedLine[step2].data;
                        }
                        // A line whose entries were all deleted is not written, so it drops out of
                        // the data.
                        if (currentLine != "")
                        {
                            outputFile.WriteLine(currentLine);
                        }
                        currentLine = "";
                    }
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);

                for (int step3 = 0; step3 < selectedColumnsList.Count; step3++)
                {
                    // Nodes are removed last, so an exception while rewriting the file leaves
                    // columnNodeList as it was.
                    delete(selectedColumnsList[step3]);
                }
            }
        }
    }

    /// <summary>
    /// Merges the columns whose IDs are listed into the first one listed. Needs at least two IDs,
    /// each naming an existing column, since lookups index columnNodeList directly. On each storage
    /// line the selected values, in list order, are joined with separator into the first column's
    /// entry and the other selected entries are removed; then the other nodes are deleted and the
    /// renamed first node is stored back. Returns true whenever it returns.
    /// </summary>
    public bool combineSelectedColumns(List<int> selectedItemsList, string separator, string newColumnName, string newUnits)
    {
        bool returnValue = true;
        String tempLine = "";
        columnNode columnNode1, columnNode2;
        string combinateData = "";
        int index = 0;
        string rearrangedData = "";
        List<diskStorageEntry> parsedLine = new List<diskStorageEntry>();
        string columnName1 = "";
        string columnName2 = "";

        if (selectedItemsList != null)
        {
            // A single ID has nothing to merge with, so fewer than two does nothing.
            if (selectedItemsList.Count > 1)
            {
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    index = selectedItemsList[0];
                    for (int step = 0; step < selectedItemsList.Count; step++)
                    {
                        if (selectedItemsList[step] < index)
                        {
                            index = step;
                        }
                    }

                    // columnNode1 is a struct copy of the first selected node; all renaming
                    // happens on this copy and reaches the list only at the end.
                    columnNode1 = columnNodeList[searchColumnListID(selectedItemsList[0])];
                    for (int step = 0; step < selectedItemsList.Count; step++)
                    {
                        // Negative entries are skipped, and the first node is not merged with
                        // itself.
                        if (selectedItemsList[step] >= 0)
                        {
                            columnNode2 = columnNodeList[searchColumnListID(selectedItemsList[step])];
                            if (columnNode1.ID != columnNode2.ID)
                            {
                                // A given name replaces the name; otherwise each further column's
                                // name is appended after '_', so merging A, B and C gives "A_B_C".
                                if (newColumnName != "")
                                {
                                    columnNode1.columnName = newColumnName;
                                }
                                else
                                {
                                    columnNode1.columnName = columnNode1.columnName + "_" + columnNode2.columnName;
                                }

                                if (newUnits != "")
                                {
                                    columnNode1.units = newUnits;
                                }
                                else
                                {
                                    // Unit texts lose their first '(' and last ')' and are joined
                                    // inside new parentheses: "(psi)" and "(kPa)" give
                                    // "(psi_kPa)". Units without '(' make Remove get index -1 and
                                    // throw, so the raw text is used; a '(' without ')' also
                                    // throws on the second Remove and keeps the raw text.
                                    try
                                    {
                                        columnName1 = columnNode1.units.Remove(columnNode1.units.IndexOf('('), 1);
                                        columnName1 = columnName1.Remove(columnName1.LastIndexOf(')'), 1);
                                    }
                                    catch (ArgumentOutOfRangeException)
                                    {
                                        columnName1 = columnNode1.units;
                                    }
                                    try
                                    {
                                        columnName2 = columnNode2.units.Remove(columnNode2.units.IndexOf('('), 1);
                                        columnName2 = columnName2.Remove(columnName2.LastIndexOf(')'), 1);
                                    }
                                    catch
                                    {
                                        columnName2 = columnNode2.units;
                                    }

                                    columnNode1.units = ("(" + columnName1 + "_" + columnName2 + ")");
                                }

                                // The width grows by the added column and the separator, so widths
                                // 5 and 3 with separator "-" give 9.
                                columnNode1.longestWordLength = columnNode1.longestWordLength + columnNode2.longestWordLength + separator.Length;
                            }
                        }
                    }

                    while ((tempLine = readFile.ReadLine()) != null)
                    {
                        parsedLine = parseDiskStorageEntry(tempLine);

                        // combinateData collects the selected values in list order: with
                        // "[0]12[1]34[2]x", IDs 0 and 1 and separator "-" it becomes "12-34". A
                        // selected value missing on the line adds nothing, not even its separator.
                        for (int step = 0; step < selectedItemsList.Count; step++)
                        {
                            if (step == 0)
                            {
                                for (int step1 = 0; step1 < parsedLine.Count; step1++)
                                {
                                    if (parsedLine[step1].ID == selectedItemsList[step])
                                    {
                                        combinateData = parsedLine[step1].data;
                                    }
                                }
                            }
                            else if (step > 0 && step <= selectedItemsList.Count - 1)
                            {
                                for (int step1 = 0; step1 < parsedLine.Count; step1++)
                                {
                                    if (parsedLine[step1].ID == selectedItemsList[step])
                                    {
                                        combinateData = combinateData + separator + parsedLine[step1].data;
                                    }
                                }
                            }
                            else
                            {
                                for (int step1 = 0; step1 < parsedLine.Count; step1++)
                                {
                                    if (parsedLine[step1].ID == selectedItemsList[step])
                                    {
                                        combinateData = combinateData + parsedLine[step1].data;
                                    }
                                }
                            }
                        }

                        // Every selected entry other than the first column's own is removed,
                        // leaving that entry's slot to carry the joined value.
                        for (int step = 0; step < selectedItemsList.Count; step++)
                        {
                            for (int step1 = 0; step1 < parsedLine.Count; step1++)
                            {
                                if ((parsedLine[step1].ID == columnNodeList[searchColumnListID(selectedItemsList[step])].ID) && (parsedLine[step1].ID != columnNode1.ID))
                                {
                                    parsedLine.RemoveAt(step1);
                                }
                            }
                        }

                        // The line is rebuilt in its stored order, with the first column's slot
                        // now holding the joined text.
                        for (int step = 0; step < parsedLine.Count; step++)
                        {
                            if (parsedLine[step].ID == columnNode1.ID)
                            {
                                rearrangedData = rearrangedData + "[" + columnNode1.ID + "]" + combinateData;
                            }
                            else
                            {
                                rearrangedData = rearrangedData + "[" + parsedLine[step].ID + "]" + parsedLine[step].data;
                            }
                        }

                        if (rearrangedData != "")
                        {
                            outputFile.WriteLine(rearrangedData);
                        }
                        combinateData = "";
                        rearrangedData = "";
                    }

                    // Nodes are deleted before the first node is stored back, and its position is
                    // looked up again because the deletes can shift it: merging IDs 2 and 0 into 2
                    // deletes ID 0, moving ID 2 from position 2 to 1.
                    for (int step = 1; step < selectedItemsList.Count; step++)
                    {
                        delete(selectedItemsList[step]);
                    }

                    // columnNode is a struct, so the renamed copy has to be assigned back for the
                    // list to see it.
                    columnNodeList[searchColumnListID(selectedItemsList[0])] = columnNode1;
                }

                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Swaps the list positions of the two columns with the given IDs. Only columnNodeList changes;
    /// the storage file keeps its order and the writers sort each line by list position. Anything
    /// but exactly two IDs does nothing, and an unknown ID throws before either slot is written,
    /// which the catch ignores, so the list stays as it was.
    /// </summary>
    public void swapSelectedColumns(List<int> selectedItemsList)
    {
        if (selectedItemsList != null)
        {
            if (selectedItemsList.Count == 2)
            {
                try
                {
                    int index1 = searchColumnListID(selectedItemsList[0]);
                    int index2 = searchColumnListID(selectedItemsList[1]);

                    columnNode columnNode1 = columnNodeList[index1];
                    columnNode columnNode2 = columnNodeList[index2];

                    columnNodeList[index1] = columnNode2;
                    columnNodeList[index2] = columnNode1;
                }
                catch
                {

                }
            }
        }
    }

    /// <summary>
    /// Takes a list position and returns true when that column's units, ignoring case, contain both
    /// "real" and "time"; out-of-range positions give false. The field counters use it to keep the
    /// space between the parts of a real-time value inside one field.
    /// </summary>
    public bool checkRealTimeUnitsSpaceDelim(int index)
    {
        bool result = false;
        string parseUnits = "";

        if (index >= 0 && index < this.columnNodeList.Count)
        {
            parseUnits = columnNodeList[index].units.ToLower();
            if (parseUnits.Contains("real") && parseUnits.Contains("time"))
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Reads the last three non-blank lines of the file backward, notes which of tab, comma,
    /// semicolon and space occur in them, and picks the candidate that splits the two older of
    /// those lines into the same number of fields with the most delimiter characters. totalLines
    /// returns the file's line count. With decode set, each collected line is base64-decoded first.
    /// </summary>
    public char detectDelimiter(String fileName, out int totalLines, bool decode)
    {
        char delimiter = '0';
        ArrayList delimiterList = new ArrayList();
        int c1 = 0;
        int c2 = 0;

        // Char 0 is the result when no candidate is seen.
        delimiter = Convert.ToChar(0);
        string tempLine;
        bool tabChecked = false;
        bool commaChecked = false;
        bool semiChecked = false;
        bool spaceChecked = false;
        totalLines = 0;
        delimiterStruct tempDelim;
        int totalFileLines = 0;
        List<string> lines = new List<string>();
        // Number of non-blank lines collected from the end of the file.
        int readLines = 3;

        // Counts every line for totalLines; files with fewer than three lines skip the scan and
        // leave no candidates.
        totalLines = System.IO.File.ReadLines(fileName).Count();
        if (!(totalLines < readLines))
        {
            // totalFileLines is the distance back from the end of the file: 1 reads the last byte,
            // 2 the one before, and so on.
            totalFileLines = 1;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                int i = 0;
                string line = "";
                byte[] buffer = new byte[1];

                try
                {
                    while (i < readLines)
                    {
                        // Each pass reads one byte going backward and appends it, so line holds
                        // the text reversed. A byte 10 (line feed) closes the line that follows
                        // it; the reversed text is trimmed, which also drops the carriage return
                        // and line feed, then flipped back into reading order.
                        fileStream.Seek(-totalFileLines, SeekOrigin.End);
                        fileStream.Read(buffer, 0, 1);

                        line = line + Convert.ToChar(buffer[0]);
                        if (buffer[0] == Convert.ToChar(10))
                        {
                            if (line.Trim() != "")
                            {
                                i++;
                                char[] reverseString = line.Trim().ToCharArray();
                                Array.Reverse(reverseString);
                                line = new string(reverseString);

                                // Lines are decoded before candidates are checked, so delimiters
                                // are looked for in the decoded text.
                                if (decode)
                                {
                                    line = decodeBase64(line);
                                }

                                lines.Add(line);

                                // Each candidate is added once, the first time a collected line
                                // contains it, checked tab, comma, semicolon, space within a line;
                                // this list order breaks ties later.
                                if (line.Contains(Convert.ToChar(9)) && !tabChecked)
                                {
                                    tempDelim = new delimiterStruct();
                                    tempDelim.delimiter = Convert.ToChar(9);
                                    tempDelim.consecutiveOccurances = 0;
                                    delimiterList.Add(tempDelim);
                                    tabChecked = true;
                                }
                                if (line.Contains(",") && !commaChecked)
                                {
                                    tempDelim = new delimiterStruct();
                                    tempDelim.delimiter = ',';
                                    tempDelim.consecutiveOccurances = 0;
                                    delimiterList.Add(tempDelim);
                                    commaChecked = true;
                                }
                                if (line.Contains(";") && !semiChecked)
                                {
                                    tempDelim = new delimiterStruct();
                                    tempDelim.delimiter = ';';
                                    tempDelim.consecutiveOccurances = 0;
                                    delimiterList.Add(tempDelim);
                                    semiChecked = true;
                                }
                                if (line.Contains(" ") && !spaceChecked)
                                {
                                    tempDelim = new delimiterStruct();
                                    tempDelim.delimiter = ' ';
                                    tempDelim.consecutiveOccurances = 0;
                                    delimiterList.Add(tempDelim);
                                    spaceChecked = true;
                                }
                                // Only a collected line is cleared; a blank line's bytes stay in
                                // line and are trimmed away together with the next line.
                                line = "";
                            }
                        }
                        totalFileLines++;
                    }
                }
                catch (IOException)
                {
                    // Seeking before the start of the file throws IOException, which ends the scan
                    // when fewer than three non-blank lines follow a line feed; the lines and
                    // candidates found so far are kept.
                    totalFileLines = 0;
                }
            }
        }
        else
        {
            totalFileLines = 0;
        }

        // With no candidates scoring is skipped and char 0 is returned.
        if (delimiterList.Count > 0)
        {
            int i, j, row;
            long priorityOccurances;
            int actualOccurances;

            // With one candidate it is taken as is; with several each is scored below.
            if (delimiterList.Count > 1)
            {
                for (i = 0; i < delimiterList.Count; i++)
                {
                    c1 = 0;
                    c2 = 0;
                    // Row 0, the last line, is never scored. Row 1 always sets the score to 1
                    // because c1 starts at 0; row 2 adds the number of delimiter characters in
                    // that line when both rows give the same non-zero field count, otherwise sets
                    // 1 again. For "a,b,c" on both rows the comma scores 1 + 2 = 3.
                    for (row = 1; row < lines.Count; row++)
                    {
                        tempLine = lines[row];
                        delimiter = ((delimiterStruct)delimiterList[i]).delimiter;
                        c1 = c2;
                        c2 = columnCounter(tempLine, delimiter);
                        if (c1 == c2 && (c1 > 0 && c2 > 0))
                        {
                            tempDelim = ((delimiterStruct)delimiterList[i]); //accumulates the total number the delimiter occurred consecutively
                            tempDelim.consecutiveOccurances += tempLine.Split(tempDelim.delimiter).Length - 1;
                            delimiterList[i] = tempDelim;
                        }
                        else
                        {
                            tempDelim = ((delimiterStruct)delimiterList[i]);
                            tempDelim.consecutiveOccurances = 1;
                            delimiterList[i] = tempDelim;
                        }
                    }
                }
            }
            else
            {
                delimiter = ((delimiterStruct)delimiterList[0]).delimiter;
            }


            // Starting below any score makes the first candidate win until a strictly higher score
            // appears, so ties go to the earlier candidate.
            priorityOccurances = Int32.MinValue;
            actualOccurances = 0;
            setDebugText("DELIMITERS:");
            setDebugText("Discovered: " + delimiterList.Count);
            setDebugText("-----------------------------------");
            for (j = 0; j < delimiterList.Count; j++)
            {
                tempDelim = ((delimiterStruct)delimiterList[j]);
                if (tempDelim.consecutiveOccurances > priorityOccurances)
                {
                    priorityOccurances = tempDelim.consecutiveOccurances;
                    actualOccurances = j;
                }
                switch (tempDelim.delimiter)
                {
                    case '\t':
                        setDebugText("[TAB]");
                        break;
                    case ',':
                        setDebugText("[COMMA]");
                        break;
                    case ';':
                        setDebugText("[SEMI-COLON]");
                        break;
                    case ' ':
                        setDebugText("[SPACE]");
                        break;
                    default:
                        break;
                }
                setDebugText("Most Consecutive Occurances: " + Convert.ToString(tempDelim.consecutiveOccurances));
                setDebugText("-----------------------------------");
            }
            // The highest-scoring candidate becomes the result.
            tempDelim = ((delimiterStruct)delimiterList[actualOccurances]);
            delimiter = tempDelim.delimiter;
        }
        // Logs the choice; char 0 matches no case, so nothing is logged for it.
        switch (delimiter)
        {
            case '\t':
                setDebugText("Selected Delimiter: [TAB]");
                break;
            case ',':
                setDebugText("Selected Delimiter: [COMMA]");
                break;
            case ';':
                setDebugText("Selected Delimiter: [SEMI-COLON]");
                break;
            case ' ':
                setDebugText("Selected Delimiter: [SPACE]");
                break;
            default:
                break;
        }
        setDebugText("");
        return delimiter;
    }

    /// <summary>
    /// This procedure parses a file with a specific delimiter (if none is given, it is obtained through the
    /// use of fileIO.detectDelimiter procedure)
    /// </summary>
    /// <returns>Returns a columnNode list object.  If empty, this indicates that the procedure
    /// has encountered no columns.</returns>
    public List<columnNode> parseFile_Auto(String fileName, char delimiter, bool decode)
    {
        // Reads each line once, using lineAnalyzer both to count a line's fields and, by the phase
        // flags, to store names, units or data. The first non-blank line with fields ends the
        // header; later, a change in field count before the last line restarts the table at that
        // line, discarding the columns and stored rows found so far. Afterwards the header lines
        // are read again into headerBackupList.
        string tempLine;
        int lineCounter = 0;
        int currentColumnCount = 0;
        int prevColumnCount = 0;
        // Passed to lineAnalyzer: at 0 every delimiter character ends a field, and repeated
        // delimiters act as one break because empty tokens are skipped.
        int numberOfAllowedDelimiterOccurances = 0;
        int totalLines = 0;
        int progressBarValue = 0;

        // A parse that failed part way (a line that is not base64, say) left its writer open on the storage file.
        temporaryStorageFileWriter?.Close();
        // Opening the writer truncates the storage file, and all parse state is reset so the new
        // file never mixes with a previous one.
        temporaryStorageFileWriter = new StreamWriter(temporaryStorageFileName_Disk);
        columnNodeList = new List<columnNode>();
        beyondHeader = false;
        beyondColumns = false;
        beyondUnits = false;
        headerLineCount = 0;

        // Char 0 asks for detection; detectDelimiter also supplies the line count used for the
        // progress percentage.
        if (delimiter == Convert.ToChar(0))
        {
            this.delimiter = detectDelimiter(fileName, out totalLines, decode);
        }
        else
        {
            this.delimiter = delimiter;
            totalLines = System.IO.File.ReadLines(fileName).Count();
        }

        if (this.delimiter == ' ')
        {
            numberOfAllowedDelimiterOccurances = 0;
        }

        using (StreamReader readFile = new StreamReader(fileName))
        {
            while ((tempLine = readFile.ReadLine()) != null)
            {
                progressBarValue++;
                if (progressBarValue % 1 == 0)
                {
                    updateProgressBar(Convert.ToInt16((float)progressBarValue/(float)totalLines * 100));
                }

                // Decoding comes before NUL removal and analysis, so base64 files parse like plain
                // ones.
                if (decode)
                {
                    tempLine = decodeBase64(tempLine);
                }

                // NUL characters are removed, so text padded with them parses like plain text.
                tempLine = tempLine.Replace("\0", String.Empty);

                // Blank lines only advance lineCounter and leave the field counts alone, so a
                // blank line does not count as a change, but it does count toward headerLineCount.
                if (tempLine.Trim() == "")
                {
                    lineCounter++;
                }
                else
                {
                    // Takes the text after the first ':' as the date/time format; without ':'
                    // IndexOf gives -1 and the whole trimmed line is taken.
                    if (tempLine.ToLower().Contains("date format") || tempLine.ToLower().Contains("time format"))
                    {
                        dateTimeFormat = tempLine.Substring((tempLine.IndexOf(':') + 1), tempLine.Length - tempLine.IndexOf(':') - 1).Trim();
                    }

                    // lineAnalyzer runs on every non-blank line; before the header ends it only
                    // counts fields, after that it also stores names, units or data for this line.
                    prevColumnCount = currentColumnCount;
                    currentColumnCount = lineAnalyzer(tempLine, this.delimiter, numberOfAllowedDelimiterOccurances);

                    // The first non-blank line with fields ends the header: headerLineCount
                    // becomes the number of lines before it, blank ones included, and lineAnalyzer
                    // runs again now that beyondHeader is set, this time adding the names as
                    // columns. Two title lines without the delimiter followed by "Time,Pressure"
                    // give headerLineCount 2 and two columns.
                    if (prevColumnCount != currentColumnCount && !beyondHeader && currentColumnCount > 0)
                    {
                        headerLineCount = lineCounter;
                        beyondHeader = true;
                        lineAnalyzer(tempLine, this.delimiter, numberOfAllowedDelimiterOccurances);
                    }
                    else if (prevColumnCount != currentColumnCount && beyondHeader)
                    {
                        // A field-count change after the header restarts the table unless it is on
                        // the last line: a title "Job, Site" read as two names followed by a
                        // four-field line makes that line the names line, sets headerLineCount to
                        // the lines before it, and empties the columns and the storage file.
                        // Reopening the writer is what truncates the file.
                        if (!(lineCounter >= (totalLines - 1)))
                        {
                            try
                            {
                                headerLineCount = lineCounter;
                                columnNodeList = new List<columnNode>();
                                temporaryStorageFileWriter.Close();
                                temporaryStorageFileWriter = new StreamWriter(temporaryStorageFileName_Disk);
                                beyondColumns = false;
                                beyondUnits = false;
                                if (currentColumnCount > 0)
                                {
                                    lineAnalyzer(tempLine, this.delimiter, numberOfAllowedDelimiterOccurances);
                                }
                            }
                            catch
                            {
                                // If the storage file cannot be reopened this line is skipped;
                                // lineCounter is still advanced because continue bypasses the
                                // increment below.
                                lineCounter++;
                                continue;
                            }
                        }
                    }
                    lineCounter++;
                }
            }
        }

        // Re-reads the first headerLineCount lines, decoded and cleaned the same way, so the
        // exports can write the header back.
        headerBackupList = new List<char[]>();
        using (StreamReader readFile = new StreamReader(fileName))
        {
            // Reading from the start again means the header copy follows the final
            // headerLineCount, after any restarts.
            for (int step = 0; step < headerLineCount; step++)
            {
                tempLine = readFile.ReadLine();
                if (decode)
                {
                    tempLine = decodeBase64(tempLine);
                }
                tempLine = tempLine.Replace("\0", String.Empty);
                headerBackupList.Add(tempLine.ToCharArray());
            }
            headerBackupList.TrimExcess();
        }

        // Closing flushes the rows lineAnalyzer wrote; the storage file is complete only after
        // this.
        temporaryStorageFileWriter.Close();
        setDebugText("Total Columns: " + columnNodeList.Count);
        setDebugText("Total Lines in File: " + totalLines);
        setDebugText("Total Header Lines: " + headerLineCount);

        // The first column's data-point count is logged as the total.
        if (columnNodeList.Count > 0)
        {
            setDebugText("Total Data Points: " + columnNodeList[0].totalDataPoints);
        }
        else
        {
            setDebugText("Total Data Points: 0");
        }

        return columnNodeList;
    }

    /// <summary>
    /// Parses with a caller-given delimiter, header line count and column count. parseSelector
    /// picks the names layout: 0 a names line then a units line, 1 one line of "name (units)"
    /// fields, 2 a names line without units, anything else one unnamed column. Fields are split
    /// with empty entries removed, columns beyond the fields found get empty text, and every later
    /// non-blank line is a data row. No base64 decoding is done here.
    /// </summary>
    public List<columnNode> parseFile_Manual(string fileName, char delimiter, int totalHeaderLines, int totalColumns, int parseSelector)
    {
        string tempLine;
        string tempColumnName = "";
        string tempUnits = "";
        string tempData = "";
        string totalFileData = "";
        int lineCounter = totalHeaderLines;
        int currentSigDig = 0;
        int totalLines = 0;
        String[] parsedString;

        string[] units;
        string[] data;
        columnNode tempColumnNode;

        int tempSigDig;

        // The storage writer here is local and closed by the using block; lineAnalyzer is not
        // called, so the shared writer field plays no part.
        using (StreamWriter storageFileWriter = new StreamWriter(temporaryStorageFileName_Disk))
        {
            columnNodeList = new List<columnNode>();
            headerLineCount = 0;
            beyondHeader = true;
            beyondColumns = false;
            beyondUnits = false;

            headerLineCount = totalHeaderLines;
            headerBackupList = new List<char[]>();
            using (StreamReader readFile = new StreamReader(fileName))
            {
                totalLines = System.IO.File.ReadLines(fileName).Count();

                // The first totalHeaderLines lines are saved with NULs removed for export, and any
                // date or time format line among them sets dateTimeFormat.
                for (int step = 0; step < headerLineCount; step++)
                {
                    tempLine = readFile.ReadLine();
                    tempLine = tempLine.Replace("\0", String.Empty);
                    headerBackupList.Add(tempLine.ToCharArray());
                    if (tempLine.ToLower().Contains("date format") || tempLine.ToLower().Contains("time format"))
                    {
                        dateTimeFormat = tempLine.Substring((tempLine.IndexOf(':') + 1), tempLine.Length - tempLine.IndexOf(':') - 1).Trim();
                    }
                }

                switch (parseSelector)
                {
                    case 0:
                        // The line after the header gives the names and, if present, the next one
                        // the units.
                        if ((tempLine = readFile.ReadLine()) != null)
                        {
                            lineCounter++;
                            // RemoveEmptyEntries makes repeated delimiters one break, so "a,,b"
                            // gives two names.
                            parsedString = tempLine.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
                            if ((tempLine = readFile.ReadLine()) != null)
                            {
                                units = tempLine.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
                                lineCounter++;
                                // Names and units pair up by position; missing entries become
                                // empty strings, so three columns with two units leave the third
                                // unit empty.
                                for (int step = 0; step < totalColumns; step++)
                                {
                                    try
                                    {
                                        if (step < parsedString.Length)
                                        {
                                            tempColumnName = parsedString[step];
                                        }
                                        else
                                        {
                                            tempColumnName = "";
                                        }
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        tempColumnName = "";
                                    }
                                    try
                                    {
                                        if (step < units.Length)
                                        {
                                            tempUnits = units[step];
                                        }
                                        else
                                        {
                                            tempUnits = "";
                                        }
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        tempUnits = "";
                                    }
                                    insert(tempColumnName, tempUnits);
                                }
                            }
                            else
                            {
                                // With no units line the names are added with empty units.
                                for (int step = 0; step < totalColumns; step++)
                                {
                                    try
                                    {
                                        if (step < parsedString.Length)
                                        {
                                            tempColumnName = parsedString[step];
                                        }
                                        else
                                        {
                                            tempColumnName = "";
                                        }
                                    }
                                    catch (ArgumentOutOfRangeException)
                                    {
                                        tempColumnName = "";
                                    }

                                    insert(tempColumnName);
                                }
                                lineCounter++;
                            }
                        }
                        break;
                    case 1:
                        if ((tempLine = readFile.ReadLine()) != null)
                        {
                            lineCounter++;
                            parsedString = tempLine.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);

                            // Each field is split at its parentheses: "Pressure (psi)" gives name
                            // "Pressure" and units "psi". The name drops the character just before
                            // '(', the space in that example; a field without '(' throws and gets
                            // an empty name, and one with neither parenthesis gets empty units.
                            for (int step = 0; step < totalColumns; step++)
                            {
                                try
                                {
                                    tempColumnName = parsedString[step].Substring(0, (parsedString[step].IndexOf('(') - 1));
                                }
                                catch
                                {
                                    tempColumnName = "";
                                }
                                try
                                {
                                    tempUnits = parsedString[step].Substring((parsedString[step].IndexOf('(') + 1), parsedString[step].IndexOf(')') - parsedString[step].IndexOf('(') - 1);
                                }
                                catch
                                {
                                    tempUnits = "";
                                }
                                insert(tempColumnName, tempUnits);
                            }
                        }
                        break;
                    case 2:
                        if ((tempLine = readFile.ReadLine()) != null)
                        {
                            lineCounter++;
                            parsedString = tempLine.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);

                            for (int step = 0; step < totalColumns; step++)
                            {
                                try
                                {
                                    if (step < parsedString.Length)
                                    {
                                        tempColumnName = parsedString[step];
                                    }
                                    else
                                    {
                                        tempColumnName = "";
                                    }
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    tempColumnName = "";
                                }
                                // tempUnits is still empty here, so these columns get empty units.
                                insert(tempColumnName, tempUnits);
                            }
                        }
                        break;
                    default:
                        tempColumnName = "";
                        tempUnits = "";
                        insert(tempColumnName, tempUnits);
                        break;
                }

                // Every non-blank line after the names is a data row. Because empty fields are
                // removed by the split, a missing value moves the later values one column to the
                // left.
                while ((tempLine = readFile.ReadLine()) != null)
                {
                    tempLine = tempLine.Replace("\0", String.Empty);
                    if (tempLine.Trim() == "")
                    {
                        lineCounter++;
                    }
                    else
                    {
                        data = tempLine.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
                        for (int step = 0; step < totalColumns; step++)
                        {
                            // Values past the columns that exist are ignored.
                            if (step < columnNodeList.Count)
                            {
                                currentSigDig = columnNodeList[step].significantDigits;
                                tempColumnNode = columnNodeList[step];

                                try
                                {
                                    if (step < data.Length)
                                    {
                                        tempData = data[step];
                                    }
                                    else
                                    {
                                        tempData = "";
                                    }
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    tempData = "";
                                }

                                // Each row adds one data point to every existing column up to
                                // totalColumns, and an empty value is still stored as "[ID]" with
                                // nothing after it.
                                tempColumnNode.totalDataPoints = tempColumnNode.totalDataPoints + 1;
                                totalFileData = totalFileData + "[" + tempColumnNode.ID + "]" + tempData;
                                // Counts characters after the first decimal separator: "3.14159"
                                // gives 5 where the separator is '.'; the column keeps the largest
                                // count seen, capped at 15.
                                tempSigDig = tempData.SkipWhile(c => c != decimalSeparator).Skip(1).Count();
                                if (tempSigDig > currentSigDig)
                                {
                                    currentSigDig = tempSigDig;
                                }
                                if (currentSigDig > 15)
                                {
                                    currentSigDig = 15;
                                }
                                // longestWordLength grows to the longest value, which writeFileRec
                                // uses for padding.
                                if (tempColumnNode.longestWordLength < tempData.Length)
                                {
                                    tempColumnNode.longestWordLength = tempData.Length;
                                }
                                tempColumnNode.significantDigits = currentSigDig;
                                columnNodeList[step] = tempColumnNode;
                            }
                        }
                        // A row is written only when at least one column gave it a tagged value.
                        if (totalFileData != "")
                        {
                            storageFileWriter.WriteLine(totalFileData);
                        }
                        totalFileData = "";
                        lineCounter++;
                    }
                }
            }
        }
        switch (delimiter)
        {
            case '\t':
                setDebugText("Selected Delimiter: [TAB]");
                break;
            case ',':
                setDebugText("Selected Delimiter: [COMMA]");
                break;
            case ';':
                setDebugText("Selected Delimiter: [SEMI-COLON]");
                break;
            case ' ':
                setDebugText("Selected Delimiter: [SPACE]");
                break;
            default:
                break;
        }
        setDebugText("");
        setDebugText("Total Columns: " + columnNodeList.Count);
        setDebugText("Total Lines in File: " + lineCounter);
        setDebugText("Total Header Lines: " + headerLineCount);
        if (columnNodeList.Count > 0)
        {
            setDebugText("Total Data Points: " + columnNodeList[0].totalDataPoints);
        }
        else
        {
            setDebugText("Total Data Points: 0");
        }
        return columnNodeList;
    }

    /// <summary>
    /// Reads an LAS-style file whose sections start with '~' and a letter. The section is tracked
    /// from those lines, and every line, section lines included, goes to parseLASDataValue, which
    /// keeps well lines as the header, makes columns from curve lines and stores data lines. A '~B'
    /// line or an unknown letter leaves the previous section in force.
    /// </summary>
    public List<columnNode> parseLASFile(string fileName)
    {
        string tempLine = "";
        int lineCounter = 0;
        int totalLines = 0;

        //The following determine from the current section you are accessing
        string section = "";
        string value1 = "";
        string value2 = "";
        string value3 = "";

        using (StreamWriter storageFileWriter = new StreamWriter(temporaryStorageFileName_Disk))
        {
            columnNodeList = new List<columnNode>();
            headerLineCount = 0;
            headerBackupList = new List<char[]>();

            using (StreamReader readFile = new StreamReader(fileName))
            {
                totalLines = System.IO.File.ReadLines(fileName).Count();

                // The next line is read at the bottom of the loop, so the section test and the
                // value parse both see the same line.
                tempLine = readFile.ReadLine();
                while (tempLine != null)
                {
                    if (tempLine.Length > 0)
                    {
                        // A '~' in the first column switches section by the letter after it.
                        if (tempLine[0] == '~')
                        {
                            if (tempLine.Length > 1)
                            {
                                switch (tempLine[1])
                                {
                                    case 'V':
                                        section = "~V";
                                        setDebugText("~VERSION INFORMATION");
                                        break;
                                    case 'W':
                                        section = "~W";
                                        setDebugText("~WELL INFORMATION");
                                        break;
                                    case 'C':
                                        section = "~C";
                                        setDebugText("~CURVE INFORMATION");
                                        break;
                                    case 'P':
                                        section = "~P";
                                        setDebugText("~PARAMETER INFORMATION");
                                        break;
                                    case 'O':
                                        section = "~O";
                                        setDebugText("~OTHER INFORMATION");
                                        break;
                                    case 'A':
                                        section = "~A";
                                        setDebugText("~ASCII LOG DATA");
                                        break;
                                    case 'B':
                                        break;
                                }
                            }
                        }
                    }

                    // The out values only feed the debug log: a mnemonic line logs as "name.
                    // value: description", a '#' line logs as it is.
                    parseLASDataValue(storageFileWriter, section, tempLine, out value1, out value2, out value3);
                    if (value1 != "")
                    {
                        setDebugText(" " + value1 + ". " + value2 + ": " + value3);
                    }
                    else if (value3 != "")
                    {
                        setDebugText(value3);
                    }


                    lineCounter++;
                    tempLine = readFile.ReadLine();
                }
            }
        }

        setDebugText("");
        setDebugText("Total Columns: " + columnNodeList.Count);
        setDebugText("Total Lines in File: " + lineCounter);
        setDebugText("Total Header Lines: " + headerLineCount);
        if (columnNodeList.Count > 0)
        {
            setDebugText("Total Data Points: " + columnNodeList[0].totalDataPoints);
        }
        else
        {
            setDebugText("Total Data Points: 0");
        }
        return columnNodeList;
    }

    /// <summary>
    /// Splits a line holding '.', ':' and a space into a mnemonic before the first '.', a value
    /// between that '.' and the first ':', and a description after that ':', each trimmed: "DEPT.M
    /// : 1  DEPTH" gives "DEPT", "M" and "1  DEPTH". Other lines give empty parts, except that a
    /// line starting with '#' becomes the description. The section then decides what is kept.
    /// </summary>
    private void parseLASDataValue(StreamWriter sw, string section, string line, out string fieldName, out string dataValue, out string comment)
    {
        string tempColumnName = "";
        string tempUnits = "";
        string tempData = "";
        string totalFileData = "";
        String[] parsedString;

        int currentSigDig = 0;
        int tempSigDig;
        columnNode tempColumnNode = new columnNode();

        fieldName = "";
        dataValue = "";
        comment = "";
        totalFileData = "";

        if (line != null)
        {
            if (line.Length > 0)
            {
                // A line must contain '.', ':' and a space to be split.
                if (line.Contains('.') && line.Contains(':') && line.Contains(' '))
                {
                    try
                    {
                        fieldName = line.Substring(0, line.IndexOf('.')).Trim();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                    try
                    {
                        // When ':' comes before the first '.', the length is negative and
                        // Substring throws, so the value stays empty.
                        dataValue = line.Substring(line.IndexOf('.') + 1, line.IndexOf(':') - line.IndexOf('.') - 1).Trim();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                    try
                    {
                        comment = line.Substring(line.IndexOf(':') + 1, line.Length - line.IndexOf(':') - 1).Trim();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                }
                else
                {
                    if (line[0] == '#')
                    {
                        comment = line;
                    }
                }
            }
        }

        switch (section)
        {
            case "~V":
                break;
            case "~W":
                // Only well lines with both a mnemonic and a value are kept, and headerLineCount
                // grows with them so the two stay equal.
                if (fieldName != "" && dataValue != "")
                {
                    headerBackupList.Add(line.Trim().ToCharArray());
                    headerLineCount++;
                }
                break;
            case "~C":
                tempColumnName = "";
                tempUnits = "";
                // A curve line makes a column: units are the value part, and the name is the
                // description with everything up to its first space dropped, so "1  DEPTH" gives
                // "DEPTH"; a description without a space is used whole, and with no description
                // the mnemonic is the name.
                if (fieldName != "" && dataValue != "")
                {
                    if (comment != "")
                    {
                        if (comment.IndexOf(' ') > -1)
                        {
                            comment = comment.Substring(comment.IndexOf(' '), comment.Length - comment.IndexOf(' ')).Trim();
                        }
                        tempColumnName = comment;
                    }
                    else
                    {
                        tempColumnName = fieldName;
                    }
                    tempUnits = dataValue;
                    insert(tempColumnName, tempUnits);
                }
                break;
            case "~P":
                break;
            case "~O":
                break;
            case "~A":
                tempData = "";
                // Data lines split on spaces and are stored only when the value count equals the
                // column count; other lines in this section are ignored. Unlike lineAnalyzer, no
                // minimum or maximum is tracked.
                parsedString = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parsedString.Length == columnNodeList.Count)
                {
                    for (int step = 0; step < columnNodeList.Count; step++)
                    {
                        if (step < columnNodeList.Count)
                        {
                            // Same per-value bookkeeping as parseFile_Manual: data points, digits
                            // after the separator capped at 15, and the longest width.
                            currentSigDig = columnNodeList[step].significantDigits;
                            tempColumnNode = columnNodeList[step];

                            try
                            {
                                if (step < parsedString.Length)
                                {
                                    tempData = parsedString[step];
                                }
                                else
                                {
                                    tempData = "";
                                }
                            }
                            catch (IndexOutOfRangeException)
                            {
                                tempData = "";
                            }

                            tempColumnNode.totalDataPoints = tempColumnNode.totalDataPoints + 1;
                            totalFileData = totalFileData + "[" + tempColumnNode.ID + "]" + tempData;
                            tempSigDig = tempData.SkipWhile(c => c != decimalSeparator).Skip(1).Count();
                            if (tempSigDig > currentSigDig)
                            {
                                currentSigDig = tempSigDig;
                            }
                            if (currentSigDig > 15)
                            {
                                currentSigDig = 15;
                            }
                            if (tempColumnNode.longestWordLength < tempData.Length)
                            {
                                tempColumnNode.longestWordLength = tempData.Length;
                            }
                            tempColumnNode.significantDigits = currentSigDig;
                            columnNodeList[step] = tempColumnNode;
                        }
                    }
                    if (totalFileData != "")
                    {
                        // Each accepted data line becomes one storage row, written through the
                        // writer parseLASFile opened.
                        sw.WriteLine(totalFileData);
                    }
                    totalFileData = "";
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// This method allows a line to be analyzed, and add any encountered
    /// columns to the columnNodeList.
    /// </summary>
    /// <param name="line">A line in a typical ASCII file.</param>
    /// <returns>Returns the total number of columns detected for this line.</returns>
    private int lineAnalyzer(String line, char delimiter, int numberOfAllowedDelimiterOccurances)
    {
        // Walks the line one character at a time, building a token until a delimiter ends it, and
        // returns the number of non-empty fields. By the phase flags, fields are only counted
        // before the header ends; in the names phase each becomes a new column; in the units phase
        // it sets the units of the column at its position; in the data phase it updates that
        // column and is appended as "[ID]value" to the row written to the storage file. With
        // "Time,Pressure,Temp" in the names phase three columns are added and 3 is returned.
        char[] character = line.ToCharArray();
        String token;
        int id = -1;
        int sigDigits = Int32.MinValue;
        int tempSigDig = 0;
        int tempDelimiterOccurance = 0;
        int returnValue = 0;
        String tempData = "";
        columnNode tempColumnNode;
        double tempData2 = 0;

        token = "";

        for (int step0 = 0; step0 < character.Length; step0++)
        {
            // Characters with codes 0 to 8 are dropped, so tab (9) can still be the delimiter.
            if (character[step0] > Convert.ToChar(8))
            {
                if (character[step0] == delimiter)
                {
                    // tempDelimiterOccurance counts a run of delimiters; a delimiter ends the
                    // token only once the run exceeds numberOfAllowedDelimiterOccurances, so with
                    // 1 a single space stays in the token and a second one splits. A run ends at
                    // most one field, because the token is empty for the rest of it.
                    tempDelimiterOccurance++;
                    if (tempDelimiterOccurance > numberOfAllowedDelimiterOccurances)
                    {
                        if (token.Trim() != "")
                        {
                            // id is the zero-based position of the field just ended, matching the
                            // column positions filled in the names phase.
                            id++;
                            // In the data phase, when column 0's units mention real time and the
                            // delimiter is a space, the first space after the first field is kept
                            // in the token and id goes back to -1, so a date and a time separated
                            // by one space stay one value; the flag stops a second merge on the
                            // same line.
                            if (id == 0 && delimiter == Convert.ToChar(32) && !obtainedRealTimeSpaceDelim && beyondUnits && checkRealTimeUnitsSpaceDelim(id))
                            {
                                token = token + character[step0];
                                obtainedRealTimeSpaceDelim = true;
                                id--;
                            }
                            else
                            {
                                // Fields are trimmed, so spaces around a delimiter are not part of
                                // names, units or values.
                                token = token.Trim();
                                // Before the header ends nothing is stored; fields only count
                                // toward the return value.
                                if (beyondHeader)
                                {
                                    if (!beyondColumns)
                                    {
                                        // Each name becomes a column, with IDs in reading order.
                                        insert(token);
                                    }
                                    else
                                    {
                                        if (!beyondUnits)
                                        {
                                            // Units tokens past the last column are ignored.
                                            if (id >= 0 && id < columnNodeList.Count)
                                            {
                                                // columnNode is a struct, so the node is copied out,
                                                // changed and stored back at the same position.
                                                tempColumnNode = columnNodeList[id];
                                                tempColumnNode.units = token;
                                                if (tempColumnNode.longestWordLength < token.Length)
                                                {
                                                    tempColumnNode.longestWordLength = token.Length;
                                                }
                                                columnNodeList[id] = tempColumnNode;
                                            }
                                        }
                                        else
                                        {
                                            if (id >= 0 && id < columnNodeList.Count)
                                            {
                                                tempColumnNode = columnNodeList[id];
                                                sigDigits = tempColumnNode.significantDigits;
                                                tempColumnNode.totalDataPoints = tempColumnNode.totalDataPoints + 1;
                                                // Appends this field to the row under the column's
                                                // ID; the row reaches the storage file at the end of
                                                // the line.
                                                tempData = tempData + "[" + tempColumnNode.ID + "]" + token;
                                                tempSigDig = token.SkipWhile(c => c != decimalSeparator).Skip(1).Count();
                                                if (tempSigDig > sigDigits)
                                                {
                                                    sigDigits = tempSigDig;
                                                }
                                                if (sigDigits > 15)
                                                {
                                                    sigDigits = 15;
                                                }
                                                if (tempColumnNode.longestWordLength < token.Length)
                                                {
                                                    tempColumnNode.longestWordLength = token.Length;
                                                }
                                                tempColumnNode.significantDigits = sigDigits;
                                                // Minimum and maximum change only for text that
                                                // parses as a double in the current culture.
                                                if (Double.TryParse(token, out tempData2))
                                                {
                                                    try
                                                    {
                                                        if (tempData2 < tempColumnNode.minimumDataValue)
                                                        {
                                                            tempColumnNode.minimumDataValue = Convert.ToDouble(token);
                                                        }
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        if (tempData2 > tempColumnNode.maximumDataValue)
                                                        {
                                                            tempColumnNode.maximumDataValue = Convert.ToDouble(token);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                columnNodeList[id] = tempColumnNode;
                                            }
                                        }
                                    }
                                }
                                token = "";
                            }
                        }
                    }
                    else
                    {
                        // Reached only when numberOfAllowedDelimiterOccurances is above 0:
                        // delimiters within the allowed run stay part of the token.
                        token = token + character[step0];
                    }
                }
                else
                {
                    tempDelimiterOccurance = 0;
                    // Characters 65533 and above, which include the Unicode replacement character,
                    // are dropped.
                    if (character[step0] < 65533)
                    {
                        token = token + character[step0];
                    }
                }
            }
        }

        // The last field has no delimiter after it and is handled here; a line with no delimiter
        // at all returns 0 and stores nothing, even if it holds text. Phase changes happen only in
        // this block, after the whole line is seen: the names phase ends after the last name, the
        // units phase after the last units token if it lands on a column.
        if (line.Contains(delimiter))
        {
            if (token.Trim() != "")
            {
                id++;
                token = token.Trim();
                if (beyondHeader)
                {
                    if (!beyondColumns)
                    {
                        insert(token);
                        beyondColumns = true;
                    }
                    else
                    {
                        if (!beyondUnits)
                        {
                            if (id >= 0 && id < columnNodeList.Count)
                            {
                                tempColumnNode = columnNodeList[id];
                                tempColumnNode.units = token;
                                if (tempColumnNode.longestWordLength < token.Length)
                                {
                                    tempColumnNode.longestWordLength = token.Length;
                                }
                                columnNodeList[id] = tempColumnNode;
                                // beyondUnits flips only here, so a units line whose last token
                                // lies past the columns leaves the phase in place and the next
                                // line is read as units too.
                                beyondUnits = true;
                            }
                        }
                        else
                        {
                            if (id >= 0 && id < columnNodeList.Count)
                            {
                                tempColumnNode = columnNodeList[id];
                                sigDigits = tempColumnNode.significantDigits;
                                tempColumnNode.totalDataPoints = tempColumnNode.totalDataPoints + 1;
                                tempData = tempData + "[" + tempColumnNode.ID + "]" + token;
                                tempSigDig = token.SkipWhile(c => c != decimalSeparator).Skip(1).Count();
                                if (tempSigDig > sigDigits)
                                {
                                    sigDigits = tempSigDig;
                                }
                                if (sigDigits > 15)
                                {
                                    sigDigits = 15;
                                }
                                if (tempColumnNode.longestWordLength < token.Length)
                                {
                                    tempColumnNode.longestWordLength = token.Length;
                                }
                                tempColumnNode.significantDigits = sigDigits;
                                if (Double.TryParse(token, out tempData2))
                                {
                                    try
                                    {
                                        if (tempData2 < tempColumnNode.minimumDataValue)
                                        {
                                            tempColumnNode.minimumDataValue = Convert.ToDouble(token);
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        if (tempData2 > tempColumnNode.maximumDataValue)
                                        {
                                            tempColumnNode.maximumDataValue = Convert.ToDouble(token);
                                        }
                                    }
                                    catch { }
                                }
                                columnNodeList[id] = tempColumnNode;
                            }
                        }
                    }
                }
            }
            else
            {
                // A line ending in a delimiter still ends the names or units phase.
                if (beyondHeader)
                {
                    if (!beyondColumns)
                    {
                        beyondColumns = true;
                    }
                    else
                    {
                        if (!beyondUnits)
                        {
                            beyondUnits = true;
                        }
                    }

                }
            }
        }

        // Writes the collected row through the writer parseFile_Auto opened.
        if (tempData != "")
        {
            temporaryStorageFileWriter.WriteLine(tempData);
        }
        // Clears the merge flag so each line may merge once; the return counts a merged real-time
        // pair as one field.
        obtainedRealTimeSpaceDelim = false;
        returnValue = id + 1;
        return returnValue;
    }

    /// <summary>
    /// Renames the column at a list position; positions at or beyond the count are ignored, and the
    /// position must not be negative, since the list indexer throws for it.
    /// </summary>
    public void setNewColumnName(int index, string newColumnName)
    {
        if (index < columnNodeList.Count)
        {
            columnNode tempColumnNode = columnNodeList[index];
            tempColumnNode.columnName = newColumnName;
            columnNodeList[index] = tempColumnNode;
        }
    }

    public void setNewColumnUnits(int index, string newUnits)
    {
        // Same position rule as setNewColumnName.
        if (index < columnNodeList.Count)
        {
            columnNode tempColumnNode = new columnNode();
            tempColumnNode = columnNodeList[index];
            tempColumnNode.units = newUnits;
            columnNodeList[index] = tempColumnNode;
        }
    }

    /// <summary>
    /// Counts non-empty fields without trimming or storing anything: "a,b,,c" gives 3 and a line
    /// without the delimiter gives 0. Unlike lineAnalyzer, a token of only spaces counts as a
    /// field. When the delimiter is a space and the column at position 1 has real-time units, the
    /// first space after the first field stays inside that field.
    /// </summary>
    public int columnCounter(String line, char myDelimiter)
    {
        char[] character = line.ToCharArray();
        String token;
        int id = 0;

        token = "";
        for (int step0 = 0; step0 < character.Length; step0++)
        {
            if (character[step0] == myDelimiter)
            {
                if (token != "")
                {
                    id++;
                    if (id == 1 && myDelimiter == Convert.ToChar(32) && !obtainedRealTimeSpaceDelim && checkRealTimeUnitsSpaceDelim(id))
                    {
                        token = token + character[step0];
                        obtainedRealTimeSpaceDelim = true;
                        id--;
                    }
                    else
                    {
                        token = "";
                    }
                }
            }
            else
            {
                token = token + character[step0];
            }
        }

        // The last field counts only if the line contains the delimiter at all.
        if (line.Contains(myDelimiter))
        {
            if (token != "")
            {
                id++;
            }
        }
        return id;
    }

    /// <summary>
    /// Writes the saved header lines, then the column names and the units each joined by delimiter
    /// in list order, then one line per stored row with values joined by delimiter. Any exception
    /// is reported through the message-box callback and gives false; otherwise true.
    /// </summary>
    public bool writeFileGeneral(string filename, string delimiter)
    {
        string lineEntry = "";
        string row = "";
        int step = 0;
        int index = 0;
        columnNode tempColumnNode;
        string[] units = new string[columnNodeList.Count * 2];
        string columnNames = "";
        string units2 = "";
        string formatter = "";
        DateTime tempA;
        double tempD;
        List<diskStorageEntry> parsedEntity = new List<diskStorageEntry>();

        try
        {
            // StreamWriter overwrites an existing file at this path.
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                // headerBackupList must hold at least headerLineCount lines, which every parse
                // keeps.
                for (int step0 = 0; step0 < headerLineCount; step0++)
                {
                    outputFile.WriteLine(new string(headerBackupList[step0]));
                }

                // Names and units follow list position order, the order swaps change.
                for (int step0 = 0; step0 < columnNodeList.Count; step0++)
                {
                    tempColumnNode = columnNodeList[step0];
                    if (step0 < columnNodeList.Count - 1)
                    {
                        columnNames = columnNames + tempColumnNode.columnName + delimiter;
                        units2 = units2 + tempColumnNode.units + delimiter;
                    }
                    else
                    {
                        columnNames = columnNames + tempColumnNode.columnName;
                        units2 = units2 + tempColumnNode.units;
                    }
                }
                outputFile.WriteLine(columnNames);
                outputFile.WriteLine(units2);

                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        step++;

                        parsedEntity = parseDiskStorageEntry(lineEntry);
                        // The storage file keeps the columns in the order they were read; a swap changes only the list.
                        parsedEntity = parsedEntity.OrderBy(entry => searchColumnListID(entry.ID)).ToList();

                        // Entries of deleted columns get position -1, sort to the front and are
                        // skipped.
                        for (int step0 = 0; step0 < parsedEntity.Count; step0++)
                        {
                            index = searchColumnListID(parsedEntity[step0].ID);
                            if (index > -1)
                            {
                                tempColumnNode = columnNodeList[index];
                                if (tempColumnNode.significantDigits > 0)
                                {
                                    formatter = "{0:F" + tempColumnNode.significantDigits + "}";
                                }
                                else
                                {
                                    formatter = "{0:F5}";
                                }

                                if (!DateTime.TryParse(parsedEntity[step0].data, out tempA) || Double.TryParse(parsedEntity[step0].data, out tempD))
                                {
                                    row = row + String.Format(formatter, parsedEntity[step0].data);
                                }
                                else
                                {
                                    row = row + parsedEntity[step0].data;
                                }
                                // A delimiter follows every value except the row's last entry.
                                if (step0 < parsedEntity.Count - 1)
                                {
                                    row = row + delimiter;
                                }
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                            // step counts storage lines read; the flush happens when that count is
                            // a multiple of fileDumpLimit and the line produced a row.
                            if (step % fileDumpLimit == 0)
                            {
                                outputFile.Flush();
                            }
                            row = "";
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            // Any exception, from opening either file to reading the storage file, is reported
            // with message type 0 and turns into false.
            setMessageBoxMessageText(Gizmo.languageResource.str_Error_Saving_File + ": " + exception.Message, 0);
            return false;
        }
        return true;
    }

    private string createDelimiter(string delimiter, int multiplier)
    {
        string temp = "";
        for (int step = 0; step < multiplier; step++)
        {
            temp = temp + delimiter;
        }
        return temp;
    }

    /// <summary>
    /// Writes the same content as writeFileGeneral but aligned with tabs, assuming tab stops every
    /// 8 characters, so each column starts at the same stop on the names, units and data lines. The
    /// last column gets no padding.
    /// </summary>
    public bool writeFileRec(string filename)
    {
        string lineEntry = "";
        string row = "";
        int step = 0;
        int index = 0;
        columnNode tempColumnNode;
        string[] units = new string[columnNodeList.Count * 2];
        string columnNames = "";
        string units2 = "";
        int returnValue = 0;
        int paddingLength;
        String padding;
        string formatter = "";
        DateTime tempA;
        double tempD;
        double tabLength = 8.0;
        string delimiter = "\t";
        List<diskStorageEntry> parsedEntity = new List<diskStorageEntry>();

        try
        {
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                for (int step0 = 0; step0 < headerLineCount; step0++)
                {
                    outputFile.WriteLine(new string(headerBackupList[step0]));
                }
                for (int step0 = 0; step0 < columnNodeList.Count; step0++)
                {
                    tempColumnNode = columnNodeList[step0];
                    if (step0 < columnNodeList.Count - 1)
                    {
                        // Column width in tab slots is ceil(longestWordLength / 8); the padding is
                        // enough tabs to reach the end of that width, plus one. With longest 12
                        // the width is 2 slots (16 characters): "Time" gets ceil(12 / 8) + 1 = 3
                        // tabs and a 12-character text ceil(4 / 8) + 1 = 2, both reaching column
                        // 24.
                        returnValue = Convert.ToInt16(Math.Ceiling(Convert.ToDouble(tempColumnNode.longestWordLength) / tabLength));
                        paddingLength = Convert.ToInt16(Math.Ceiling(((Convert.ToDouble(returnValue) * tabLength) - (Convert.ToDouble(tempColumnNode.columnName.Length))) / tabLength)) + 1;
                        padding = createDelimiter(delimiter, paddingLength);
                        columnNames = columnNames + tempColumnNode.columnName + padding;
                        paddingLength = Convert.ToInt16(Math.Ceiling(((Convert.ToDouble(returnValue) * tabLength) - (Convert.ToDouble(tempColumnNode.units.Length))) / tabLength)) + 1;
                        padding = createDelimiter(delimiter, paddingLength);
                        units2 = units2 + tempColumnNode.units + padding;
                    }
                    else
                    {
                        // The last column gets no padding, so the line ends right after its text.
                        columnNames = columnNames + tempColumnNode.columnName;
                        units2 = units2 + tempColumnNode.units;
                    }
                }
                outputFile.WriteLine(columnNames);
                outputFile.WriteLine(units2);

                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        step++;

                        parsedEntity = parseDiskStorageEntry(lineEntry);
                        // The storage file keeps the columns in the order they were read; a swap changes only the list.
                        parsedEntity = parsedEntity.OrderBy(entry => searchColumnListID(entry.ID)).ToList();

                        for (int step0 = 0; step0 < parsedEntity.Count; step0++)
                        {
                            index = searchColumnListID(parsedEntity[step0].ID);
                            if (index > -1)
                            {
                                tempColumnNode = columnNodeList[index];
                                if (tempColumnNode.significantDigits > 0)
                                {
                                    formatter = "{0:F" + tempColumnNode.significantDigits + "}";
                                }
                                else
                                {
                                    formatter = "{0:F5}";
                                }

                                if (!DateTime.TryParse(parsedEntity[step0].data, out tempA) || Double.TryParse(parsedEntity[step0].data, out tempD))
                                {
                                    row = row + String.Format(formatter, parsedEntity[step0].data);
                                }
                                else
                                {
                                    row = row + parsedEntity[step0].data;
                                }
                                // Data padding uses the same rule with the value's length, so
                                // values line up under their names while they fit the column
                                // width.
                                returnValue = Convert.ToInt16(Math.Ceiling(Convert.ToDouble(tempColumnNode.longestWordLength) / tabLength));
                                returnValue = Convert.ToInt16(Math.Ceiling(((Convert.ToDouble(returnValue) * tabLength) - (Convert.ToDouble(parsedEntity[step0].data.Length))) / tabLength)) + 1;
                                padding = createDelimiter(delimiter, returnValue);
                                if (step0 < parsedEntity.Count - 1)
                                {
                                    row = row + padding;
                                }
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                            if (step % fileDumpLimit == 0)
                            {
                                outputFile.Flush();
                            }
                            row = "";
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            setMessageBoxMessageText(Gizmo.languageResource.str_Error_Saving_File + ": " + exception.Message, 0);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes a space-delimited file: names and units have spaces turned into '_' so each stays one
    /// field, and units are wrapped in parentheses when they lack them, so "deg C" becomes
    /// "(deg_C)" and "(psi)" stays as it is. Data values are joined with single spaces in list
    /// order.
    /// </summary>
    public bool writeFileMLT(string filename)
    {
        string lineEntry = "";
        string row = "";
        int step = 0;
        int index = 0;
        string delimiter = " ";
        columnNode tempColumnNode;
        string columnNames = "";
        string units2 = "";
        string tempUnits = "";
        string formatter = "";
        DateTime tempA;
        double tempD;
        List<diskStorageEntry> parsedEntity = new List<diskStorageEntry>();

        try
        {
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                for (int step0 = 0; step0 < headerLineCount; step0++)
                {
                    outputFile.WriteLine(new string(headerBackupList[step0]));
                }
                for (int step0 = 0; step0 < columnNodeList.Count; step0++)
                {
                    tempColumnNode = columnNodeList[step0];
                    if (step0 < columnNodeList.Count - 1)
                    {
                        // Spaces become underscores so a name stays a single space-delimited
                        // field.
                        columnNames = columnNames + tempColumnNode.columnName.Replace(' ', '_') + " ";
                        tempUnits = tempColumnNode.units.Replace(' ', '_');
                        if (tempColumnNode.units.Length > 0)
                        {
                            if (tempColumnNode.units[0] != '(')
                            {
                                tempUnits = "(" + tempColumnNode.units.Replace(' ', '_');
                            }
                        }
                        if (tempUnits.Length > 0 && tempUnits[tempUnits.Length - 1] != ')')
                        {
                            tempUnits = tempUnits + ")";
                        }
                        units2 = units2 + tempUnits + " ";
                    }
                    else
                    {
                        // The last column is handled the same way, without a trailing space.
                        columnNames = columnNames + tempColumnNode.columnName.Replace(' ', '_');
                        tempUnits = tempColumnNode.units.Replace(' ', '_');
                        if (tempColumnNode.units.Length > 0)
                        {
                            if (tempColumnNode.units[0] != '(')
                            {
                                tempUnits = "(" + tempColumnNode.units.Replace(' ', '_');
                            }
                        }
                        if (tempUnits.Length > 0 && tempUnits[tempUnits.Length - 1] != ')')
                        {
                            tempUnits = tempUnits + ")";
                        }
                        units2 = units2 + tempUnits;
                    }
                }
                outputFile.WriteLine(columnNames);
                outputFile.WriteLine(units2);

                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        step++;

                        parsedEntity = parseDiskStorageEntry(lineEntry);
                        // The storage file keeps the columns in the order they were read; a swap changes only the list.
                        parsedEntity = parsedEntity.OrderBy(entry => searchColumnListID(entry.ID)).ToList();

                        for (int step0 = 0; step0 < parsedEntity.Count; step0++)
                        {
                            index = searchColumnListID(parsedEntity[step0].ID);
                            if (index > -1)
                            {
                                tempColumnNode = columnNodeList[index];
                                if (tempColumnNode.significantDigits > 0)
                                {
                                    formatter = "{0:F" + tempColumnNode.significantDigits + "}";
                                }
                                else
                                {
                                    formatter = "{0:F5}";
                                }

                                if (!DateTime.TryParse(parsedEntity[step0].data, out tempA) || Double.TryParse(parsedEntity[step0].data, out tempD))
                                {
                                    row = row + String.Format(formatter, parsedEntity[step0].data);
                                }
                                else
                                {
                                    row = row + parsedEntity[step0].data;
                                }
                                if (step0 < parsedEntity.Count - 1)
                                {
                                    row = row + delimiter;
                                }
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                            if (step % fileDumpLimit == 0)
                            {
                                outputFile.Flush();
                            }
                            row = "";
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            setMessageBoxMessageText(Gizmo.languageResource.str_Error_Saving_File + ": " + exception.Message, 0);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Writes a two-column time and depth file. The columns are found with search on the resource
    /// strings str_Time and str_Depth, and the time units must contain str_Hours or be "hr",
    /// ignoring case. The output holds a short header with the start time and depth units, names
    /// and units lines with spaces and quotes removed, then one line per stored row with time to 6
    /// and depth to 4 decimals. A missing column, other time units or a non-numeric value shows a
    /// message and returns false; fewer than two columns returns false without one.
    /// </summary>
    public bool writeFileDepth(string filename, DateTime startTime)
    {
        string lineEntry = "";
        string row = "";
        int step = 0;
        columnNode tempColumnNode, tempColumnNode2;
        string[] units = new string[columnNodeList.Count * 2];
        int timeIndex = -1;
        int depthIndex = -1;
        double time = 0;
        double depth = 0;
        string line1 = "";
        string line2 = "";
        string line3 = "";
        string line4 = "";
        string curTime = "";
        bool consistentDataStream = false;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();

        try
        {
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                // With fewer than two columns nothing is written and false is returned.
                if (columnNodeList.Count >= 2)
                {
                    timeIndex = this.search(Gizmo.languageResource.str_Time);
                    if (timeIndex < 0)
                    {
                        setMessageBoxMessageText("Cannot Locate Time Column", 0);
                        return false;
                    }
                    tempColumnNode = columnNodeList[timeIndex];
                    depthIndex = this.search(Gizmo.languageResource.str_Depth);
                    if (depthIndex < 0)
                    {
                        setMessageBoxMessageText("Cannot Locate Depth Column", 0);
                        consistentDataStream = false;
                        return false;
                    }
                    tempColumnNode2 = columnNodeList[depthIndex];
                    // Time units must name hours: str_Hours contained anywhere, or exactly "hr",
                    // both ignoring case.
                    if (tempColumnNode.units.ToLower().Contains(Gizmo.languageResource.str_Hours.ToLower()) || tempColumnNode.units.ToLower() == "hr")
                    {
                        consistentDataStream = true;
                    }
                    else
                    {
                        setMessageBoxMessageText(Gizmo.languageResource.str_IncompatibleTimeUnitsMessage1 + System.Convert.ToChar(13) + "\"" + tempColumnNode.units + "\"" + System.Convert.ToChar(13) + System.Convert.ToChar(13) + Gizmo.languageResource.str_IncompatibleTimeUnitsMessage2, 0);
                        consistentDataStream = false;
                    }
                    if (consistentDataStream)
                    {
                        // Depth units lose their parentheses for the header line and get exactly
                        // one pair back for the units line: "(m)" shows as "m" and then "(m)".
                        line4 = tempColumnNode2.units;
                        line4 = line4.Replace("(", "");
                        line4 = line4.Replace(")", "");
                        outputFile.WriteLine("Header Information");
                        outputFile.WriteLine("Start of Job: " + startTime.ToString(Gizmo.generalResource.standardLongDateFormat));
                        outputFile.WriteLine("Depth Units: " + line4);
                        outputFile.WriteLine();
                        line1 = tempColumnNode.columnName;
                        line2 = "(Hours)";
                        line3 = tempColumnNode2.columnName;
                        line4 = "(" + line4 + ")";
                        // Spaces, double quotes and single quotes are removed; Replace with null
                        // deletes each occurrence.
                        line1 = line1.Replace(" ", null);
                        line1 = line1.Replace("\"", null);
                        line1 = line1.Replace("'", null);
                        line2 = line2.Replace(" ", null);
                        line2 = line2.Replace("\"", null);
                        line2 = line2.Replace("'", null);
                        line3 = line3.Replace(" ", null);
                        line3 = line3.Replace("\"", null);
                        line3 = line3.Replace("'", null);
                        line4 = line4.Replace(" ", null);
                        line4 = line4.Replace("\"", null);
                        line4 = line4.Replace("'", null);
                        // The names and units lines use fixed runs of spaces between the two
                        // fields.
                        outputFile.WriteLine(line1 + "                " + line3);
                        outputFile.WriteLine(line2 + "             " + line4);
                        using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                        {
                            while ((lineEntry = readFile.ReadLine()) != null)
                            {
                                step++;
                                parsedEntry = parseDiskStorageEntry(lineEntry);
                                // time and depth keep their last values, so a row missing one
                                // repeats the previous row's value; both start at 0.
                                for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                                {
                                    try
                                    {
                                        if (parsedEntry[step0].ID == tempColumnNode.ID)
                                        {
                                            time = Convert.ToDouble(parsedEntry[step0].data);
                                            curTime = parsedEntry[step0].data;
                                        }
                                        else if (parsedEntry[step0].ID == tempColumnNode2.ID)
                                        {
                                            depth = Convert.ToDouble(parsedEntry[step0].data);
                                        }
                                    }
                                    catch (ArgumentOutOfRangeException)
                                    {
                                        return false;
                                    }
                                    catch (FormatException)
                                    {
                                        setMessageBoxMessageText(Gizmo.languageResource.str_IncompatibleTimeFormat + ": \"" + curTime + "\"" + Convert.ToChar(13) + Convert.ToChar(13) + Gizmo.languageResource.str_DepthFileTimeWarningMessage, 0);
                                        return false;
                                    }
                                }
                                // For time 1.5 and depth 1234.5 the row is "1.500000" and
                                // "1234.5000" separated by a fixed run of spaces.
                                row = String.Format("{0:F6}", time) + "            " + String.Format("{0:F4}", depth);
                                outputFile.WriteLine(row);
                                if (step % fileDumpLimit == 0)
                                {
                                    outputFile.Flush();
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception exception)
        {
            setMessageBoxMessageText(Gizmo.languageResource.str_Error_Saving_File + ": " + exception.Message, 0);
            return false;
        }
        return consistentDataStream;
    }

    /// <summary>
    /// Replaces each value of the column at position index with the hours between startTime and
    /// that value, parsed exactly with dateTimeFormat and written with five decimals: 09:30 after a
    /// start of 08:00 gives "1.50000". On success the units become str_Hours in parentheses. A
    /// value that does not parse returns false before the storage file is replaced, with
    /// currentValue holding that text. An out-of-range index changes no data, yet dateTimeFormat is
    /// still stored and true returned.
    /// </summary>
    public bool convertRealToElapsedHours(int index, DateTime startTime, string dateTimeFormat, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        TimeSpan time = new TimeSpan();
        DateTime parsedTime;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        // An index out of range skips the rewrite.
        if (index >= 0 && index < columnNodeList.Count)
        {
            column = columnNodeList[index];

            try
            {
                // The working file gets every rewritten line and is moved over the storage file
                // only after both streams close, so a failure part way leaves the storage file
                // unchanged.
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        parsedEntry = parseDiskStorageEntry(lineEntry);
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if (parsedEntry[step0].ID == column.ID)
                            {
                                lineEntry = parsedEntry[step0].data;
                                // currentValue is updated with every value read, so after a
                                // failure it holds the value that failed and after success the
                                // last one converted.
                                currentValue = lineEntry;
                                try
                                {
                                    // ParseExact needs the whole text to match dateTimeFormat in
                                    // the invariant culture.
                                    parsedTime = DateTime.ParseExact(lineEntry, dateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                    return false;
                                }
                                // Values earlier than startTime give negative hours.
                                time = parsedTime - startTime;
                                found = true;
                                break;
                            }
                        }

                        // The row is rebuilt in stored order with only this column's entry
                        // replaced; found keeps lines that lack the column copied unchanged.
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if ((parsedEntry[step0].ID == column.ID) && found)
                            {
                                row = row + "[" + column.ID + "]" + String.Format("{0:F5}", time.TotalHours);
                            }
                            else
                            {
                                row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                        }
                        row = "";
                        found = false;
                    }
                    column.units = "(" + Gizmo.languageResource.str_Hours + ")";
                    // Five digits matches the F5 used for the new values, so later conversions and
                    // arithmetic keep five decimals.
                    column.significantDigits = 5;
                    columnNodeList[index] = column;
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
            }
            catch
            {
                return false;
            }
        }
        // Reached also when index is out of range.
        this.dateTimeFormat = dateTimeFormat;
        return true;
    }

    public bool convertElapsedToReal(int index, DateTime startTime, string dateTimeFormat, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        if (index >= 0 && index < columnNodeList.Count)
        {
            column = columnNodeList[index];
            try
            {
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        parsedEntry = parseDiskStorageEntry(lineEntry);
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if (parsedEntry[step0].ID == column.ID)
                            {
                                lineEntry = parsedEntry[step0].data;
                                currentValue = lineEntry;
                                found = true;
                                break;
                            }
                        }

                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if ((parsedEntry[step0].ID == column.ID) && found)
                            {
                                row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", startTime.AddHours(Convert.ToDouble(lineEntry)).ToString(dateTimeFormat));
                            }
                            else
                            {
                                row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                        }
                        row = "";
                        found = false;
                    }
                    // Units become str_RealTime in parentheses; significantDigits is left
                    // unchanged.
                    column.units = "(" + Gizmo.languageResource.str_RealTime + ")";
                    columnNodeList[index] = column;
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
            }
            catch
            {
                return false;
            }
        }
        this.dateTimeFormat = dateTimeFormat;
        return true;
    }

    /// <summary>
    /// Rewrites each value of the column from inputDateTimeFormat to outputDateTimeFormat, both in
    /// the invariant culture, and records the output format in dateTimeFormat. Units are not
    /// changed. A value that does not match the input format makes ParseExact throw, so false is
    /// returned and the storage file stays as it was, with currentValue holding that value.
    /// </summary>
    public bool convertTimeFormat(int index, string inputDateTimeFormat, string outputDateTimeFormat, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        DateTime inputTime = DateTime.FromOADate(0);
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        if (index >= 0 && index < columnNodeList.Count)
        {
            column = columnNodeList[index];
            try
            {
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        parsedEntry = parseDiskStorageEntry(lineEntry);
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if (parsedEntry[step0].ID == column.ID)
                            {
                                lineEntry = parsedEntry[step0].data;
                                currentValue = lineEntry;
                                inputTime = DateTime.ParseExact(lineEntry, inputDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                                found = true;
                                break;
                            }
                        }

                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if ((parsedEntry[step0].ID == column.ID) && found)
                            {
                                row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", inputTime.ToString(outputDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                        }
                        row = "";
                        found = false;
                    }
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
            }
            catch
            {
                return false;
            }
        }
        // Stored even when index is out of range and nothing was converted.
        this.dateTimeFormat = outputDateTimeFormat;
        return true;
    }

    /// <summary>
    /// Converts the column through hours: the input selection 0 to 6 (seconds, minutes, hours,
    /// days, weeks, months, years) turns the value into hours and the output selection turns hours
    /// into the target, so any pair needs only conversions to and from hours. Other input
    /// selections take the value as hours. The units become the target's resource name in
    /// parentheses. A non-numeric value returns false with the storage file unchanged.
    /// </summary>
    public bool convertTime (int index, unitConverterSelection unitSelection, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        double inputValue = 0;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        // Both selections must be zero or more; otherwise nothing changes and true is returned.
        if (unitSelection.InputUnitSelection >= 0 && unitSelection.OutputUnitSelection >= 0)
        {
            if (index >= 0 && index < columnNodeList.Count)
            {
                column = columnNodeList[index];
                try
                {
                    using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                    using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                    {
                        while ((lineEntry = readFile.ReadLine()) != null)
                        {
                            parsedEntry = parseDiskStorageEntry(lineEntry);
                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if (parsedEntry[step0].ID == column.ID)
                                {
                                    lineEntry = parsedEntry[step0].data;
                                    currentValue = lineEntry;
                                    // An input selection without a case takes the value as already
                                    // in hours.
                                    switch (unitSelection.InputUnitSelection)
                                    {
                                        case 0: inputValue = myUnitConversion.secondsToHours(Convert.ToDouble(lineEntry)); break;
                                        case 1: inputValue = myUnitConversion.minutesToHours(Convert.ToDouble(lineEntry)); break;
                                        case 2: inputValue = Convert.ToDouble(lineEntry); break;//Hours (no conversion needed).
                                        case 3: inputValue = myUnitConversion.daysToHours(Convert.ToDouble(lineEntry)); break;
                                        case 4: inputValue = myUnitConversion.weeksToHours(Convert.ToDouble(lineEntry)); break;
                                        case 5: inputValue = myUnitConversion.monthsToHours(Convert.ToDouble(lineEntry)); break;
                                        case 6: inputValue = myUnitConversion.yearsToHours(Convert.ToDouble(lineEntry)); break;
                                        default: inputValue = Convert.ToDouble(lineEntry); break;
                                    }

                                    switch (unitSelection.OutputUnitSelection)
                                    {
                                        case 0: inputValue = myUnitConversion.hoursToSeconds(inputValue); break;
                                        case 1: inputValue = myUnitConversion.hoursToMinutes(inputValue); break;
                                        case 2: break; //Hours (no conversion needed).
                                        case 3: inputValue = myUnitConversion.hoursToDays(inputValue); break;
                                        case 4: inputValue = myUnitConversion.hoursToWeeks(inputValue); break;
                                        case 5: inputValue = myUnitConversion.hoursToMonths(inputValue); break;
                                        case 6: inputValue = myUnitConversion.hoursToYears(inputValue); break;
                                    }

                                    found = true;
                                    break;
                                }
                            }

                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if ((parsedEntry[step0].ID == column.ID) && found)
                                {
                                    // The result keeps the column's significantDigits decimals:
                                    // with 2, 1.23456 is written as "1.23", and with 0 it is
                                    // rounded to a whole number.
                                    row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", inputValue);
                                }
                                else
                                {
                                    row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                                }
                            }
                            if (row != "")
                            {
                                outputFile.WriteLine(row);
                            }
                            row = "";
                            found = false;
                        }
                    }
                    File.Delete(temporaryStorageFileName_Disk);
                    File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
                    // Units change only after the new storage file is in place; an output
                    // selection without a case leaves the units text unchanged.
                    switch (unitSelection.OutputUnitSelection)
                    {
                        case 0: column.units = "(" + Gizmo.languageResource.str_Seconds + ")"; break;
                        case 1: column.units = "(" + Gizmo.languageResource.str_Minutes + ")"; break;
                        case 2: column.units = "(" + Gizmo.languageResource.str_Hours + ")"; break;
                        case 3: column.units = "(" + Gizmo.languageResource.str_Days + ")"; break;
                        case 4: column.units = "(" + Gizmo.languageResource.str_Weeks + ")"; break;
                        case 5: column.units = "(" + Gizmo.languageResource.str_Months + ")"; break;
                        case 6: column.units = "(" + Gizmo.languageResource.str_Years + ")"; break;
                    }
                    columnNodeList[index] = column;
                }
                catch
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same scheme as convertTime with psi as the pivot: selections 0 to 5 are psi, kPa, bar, MPa,
    /// kg/cm² and torr, matching the unit resource strings set afterwards. Negative selections do
    /// nothing and return true; a non-numeric value returns false with the storage file unchanged.
    /// </summary>
    public bool convertPressure(int index, unitConverterSelection unitSelection, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        double inputValue = 0;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        if (unitSelection.InputUnitSelection >= 0 && unitSelection.OutputUnitSelection >= 0)
        {
            if (index >= 0 && index < columnNodeList.Count)
            {
                column = columnNodeList[index];
                try
                {
                    using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                    using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                    {
                        while ((lineEntry = readFile.ReadLine()) != null)
                        {
                            parsedEntry = parseDiskStorageEntry(lineEntry);
                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if (parsedEntry[step0].ID == column.ID)
                                {
                                    lineEntry = parsedEntry[step0].data;
                                    currentValue = lineEntry;
                                    // Input without a case is taken as psi.
                                    switch (unitSelection.InputUnitSelection)
                                    {
                                        case 0: inputValue = Convert.ToDouble(lineEntry); break;    //psi (No conversion needed).
                                        case 1: inputValue = myUnitConversion.kpaToPsi(Convert.ToDouble(lineEntry)); break;
                                        case 2: inputValue = myUnitConversion.barToPsi(Convert.ToDouble(lineEntry)); break;
                                        case 3: inputValue = myUnitConversion.mpaToPsi(Convert.ToDouble(lineEntry)); break;
                                        case 4: inputValue = myUnitConversion.kgCm2ToPsi(Convert.ToDouble(lineEntry)); break;
                                        case 5: inputValue = myUnitConversion.torrToPsi(Convert.ToDouble(lineEntry)); break;
                                        default: inputValue = Convert.ToDouble(lineEntry); break;
                                    }

                                    switch (unitSelection.OutputUnitSelection)
                                    {
                                        case 0: break; //psi (No conversion needed).
                                        case 1: inputValue = myUnitConversion.psiToKpa(inputValue); break;
                                        case 2: inputValue = myUnitConversion.psiToBar(inputValue); break;
                                        case 3: inputValue = myUnitConversion.psiToMpa(inputValue); break;
                                        case 4: inputValue = myUnitConversion.psiToKgCm2(inputValue); break;
                                        case 5: inputValue = myUnitConversion.psiToTorr(inputValue); break;
                                    }

                                    found = true;
                                    break;
                                }
                            }

                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if ((parsedEntry[step0].ID == column.ID) && found)
                                {
                                    row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", inputValue);
                                }
                                else
                                {
                                    row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                                }
                            }
                            if (row != "")
                            {
                                outputFile.WriteLine(row);
                            }
                            row = "";
                            found = false;
                        }
                    }
                    File.Delete(temporaryStorageFileName_Disk);
                    File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
                    switch (unitSelection.OutputUnitSelection)
                    {
                        case 0: column.units = "(" + Gizmo.languageResource.str_psi + ")"; break;
                        case 1: column.units = "(" + Gizmo.languageResource.str_kPa + ")"; break;
                        case 2: column.units = "(" + Gizmo.languageResource.str_Bar + ")"; break;
                        case 3: column.units = "(" + Gizmo.languageResource.str_MPa + ")"; break;
                        case 4: column.units = "(" + Gizmo.languageResource.str_kgcm + ")"; break;
                        case 5: column.units = "(" + Gizmo.languageResource.str_Torr + ")"; break;
                    }
                    columnNodeList[index] = column;
                }
                catch
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same scheme as convertTime with Celsius as the pivot: selections 0 to 3 are Celsius,
    /// Fahrenheit, Kelvin and Rankine, matching the unit resource strings set afterwards. Negative
    /// selections do nothing and return true; a non-numeric value returns false with the storage
    /// file unchanged.
    /// </summary>
    public bool convertTemperature(int index, unitConverterSelection unitSelection, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        double inputValue = 0;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        if (unitSelection.InputUnitSelection >= 0 && unitSelection.OutputUnitSelection >= 0)
        {
            if (index >= 0 && index < columnNodeList.Count)
            {
                column = columnNodeList[index];
                try
                {
                    using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                    using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                    {
                        while ((lineEntry = readFile.ReadLine()) != null)
                        {
                            parsedEntry = parseDiskStorageEntry(lineEntry);
                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if (parsedEntry[step0].ID == column.ID)
                                {
                                    lineEntry = parsedEntry[step0].data;
                                    currentValue = lineEntry;
                                    // Input without a case is taken as Celsius.
                                    switch (unitSelection.InputUnitSelection)
                                    {
                                        case 0: inputValue = Convert.ToDouble(lineEntry); break;    //c (No conversion needed).
                                        case 1: inputValue = myUnitConversion.fahrenheitToCelsius(Convert.ToDouble(lineEntry)); break;
                                        case 2: inputValue = myUnitConversion.KelvinToCelsius(Convert.ToDouble(lineEntry)); break;
                                        case 3: inputValue = myUnitConversion.rankineToCelsius(Convert.ToDouble(lineEntry)); break;
                                        default: inputValue = Convert.ToDouble(lineEntry); break;
                                    }

                                    switch (unitSelection.OutputUnitSelection)
                                    {
                                        case 0: break; //c (No conversion needed).
                                        case 1: inputValue = myUnitConversion.CelsiusToFahrenheit(inputValue); break;
                                        case 2: inputValue = myUnitConversion.CelsiusToKelvin(inputValue); break;
                                        case 3: inputValue = myUnitConversion.CelsiusToRankine(inputValue); break;
                                    }

                                    found = true;
                                    break;
                                }
                            }

                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if ((parsedEntry[step0].ID == column.ID) && found)
                                {
                                    row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", inputValue);
                                }
                                else
                                {
                                    row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                                }
                            }
                            if (row != "")
                            {
                                outputFile.WriteLine(row);
                            }
                            row = "";
                            found = false;
                        }
                    }
                    File.Delete(temporaryStorageFileName_Disk);
                    File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
                    switch (unitSelection.OutputUnitSelection)
                    {
                        case 0: column.units = "(" + Gizmo.languageResource.str_Celsius + ")"; break;
                        case 1: column.units = "(" + Gizmo.languageResource.str_Fahrenheit + ")"; break;
                        case 2: column.units = "(" + Gizmo.languageResource.str_Kelvin + ")"; break;
                        case 3: column.units = "(" + Gizmo.languageResource.str_Rankine + ")"; break;
                    }
                    columnNodeList[index] = column;
                }
                catch
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same scheme as convertTime with kilometers as the pivot: selections 0 to 5 are kilometers,
    /// meters, centimeters, miles, inches and feet, matching the unit resource strings set
    /// afterwards. Negative selections do nothing and return true; a non-numeric value returns
    /// false with the storage file unchanged.
    /// </summary>
    public bool convertLength(int index, unitConverterSelection unitSelection, ref string currentValue)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        double inputValue = 0;
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();

        String row = "";
        bool found = false;

        if (unitSelection.InputUnitSelection >= 0 && unitSelection.OutputUnitSelection >= 0)
        {
            if (index >= 0 && index < columnNodeList.Count)
            {
                column = columnNodeList[index];
                try
                {
                    using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                    using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                    {
                        while ((lineEntry = readFile.ReadLine()) != null)
                        {
                            parsedEntry = parseDiskStorageEntry(lineEntry);
                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if (parsedEntry[step0].ID == column.ID)
                                {
                                    lineEntry = parsedEntry[step0].data;
                                    currentValue = lineEntry;
                                    // Input without a case is taken as kilometers.
                                    switch (unitSelection.InputUnitSelection)
                                    {
                                        case 0: inputValue = Convert.ToDouble(lineEntry); break;    //Km (No conversion needed).
                                        case 1: inputValue = myUnitConversion.meterToKilometer(Convert.ToDouble(lineEntry)); break;
                                        case 2: inputValue = myUnitConversion.centimeterToKilometer(Convert.ToDouble(lineEntry)); break;
                                        case 3: inputValue = myUnitConversion.milesToKilometer(Convert.ToDouble(lineEntry)); break;
                                        case 4: inputValue = myUnitConversion.inchToKilometer(Convert.ToDouble(lineEntry)); break;
                                        case 5: inputValue = myUnitConversion.feetToKilometer(Convert.ToDouble(lineEntry)); break;
                                        default: inputValue = Convert.ToDouble(lineEntry); break;
                                    }

                                    switch (unitSelection.OutputUnitSelection)
                                    {
                                        case 0: break; //Km (No conversion needed).
                                        case 1: inputValue = myUnitConversion.kilometerToMeter(inputValue); break;
                                        case 2: inputValue = myUnitConversion.kilometerToCentimeter(inputValue); break;
                                        case 3: inputValue = myUnitConversion.kilometerToMile(inputValue); break;
                                        case 4: inputValue = myUnitConversion.kilometerToInch(inputValue); break;
                                        case 5: inputValue = myUnitConversion.kilometerToFeet(inputValue); break;
                                    }

                                    found = true;
                                    break;
                                }
                            }

                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                if ((parsedEntry[step0].ID == column.ID) && found)
                                {
                                    row = row + "[" + column.ID + "]" + String.Format("{0:F" + column.significantDigits + "}", inputValue);
                                }
                                else
                                {
                                    row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                                }
                            }
                            if (row != "")
                            {
                                outputFile.WriteLine(row);
                            }
                            row = "";
                            found = false;
                        }
                    }
                    File.Delete(temporaryStorageFileName_Disk);
                    File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
                    switch (unitSelection.OutputUnitSelection)
                    {
                        case 0: column.units = "(" + Gizmo.languageResource.str_Kilometers + ")"; break;
                        case 1: column.units = "(" + Gizmo.languageResource.str_Meters + ")"; break;
                        case 2: column.units = "(" + Gizmo.languageResource.str_Centimeters + ")"; break;
                        case 3: column.units = "(" + Gizmo.languageResource.str_Miles + ")"; break;
                        case 4: column.units = "(" + Gizmo.languageResource.str_Inches + ")"; break;
                        case 5: column.units = "(" + Gizmo.languageResource.str_Feet + ")"; break;
                    }
                    columnNodeList[index] = column;
                }
                catch
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Applies +, -, * or / (operator 0 to 3) with _operand to every value of the column at
    /// position index and writes the result with the column's significantDigits decimals: with 2
    /// digits, "10.5" times 3 gives "31.50". A value that is not a number, or an unknown operator,
    /// leaves that value's text as it was. Other failures are ignored, and the storage file is
    /// replaced only if the rewrite finished.
    /// </summary>
    public void applyArithmeticOperation(int index, double _operand, int _operator)
    {
        string lineEntry = "";
        columnNode column = new columnNode();
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool found = false;

        if (index >= 0 && index < columnNodeList.Count)
        {
            column = columnNodeList[index];
            try
            {
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        parsedEntry = parseDiskStorageEntry(lineEntry);
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if (parsedEntry[step0].ID == column.ID)
                            {
                                lineEntry = parsedEntry[step0].data;
                                try
                                {
                                    switch (_operator)
                                    {
                                        // Division by an operand of 0 raises no exception; double
                                        // division gives an infinity or NaN, which is then
                                        // formatted as text.
                                        case 0: lineEntry = String.Format("{0:F" + column.significantDigits + "}", (Convert.ToDouble(lineEntry) + _operand)) + ""; break;
                                        case 1: lineEntry = String.Format("{0:F" + column.significantDigits + "}", (Convert.ToDouble(lineEntry) - _operand)) + ""; break;
                                        case 2: lineEntry = String.Format("{0:F" + column.significantDigits + "}", (Convert.ToDouble(lineEntry) * _operand)) + ""; break;
                                        case 3: lineEntry = String.Format("{0:F" + column.significantDigits + "}", (Convert.ToDouble(lineEntry) / _operand)) + ""; break;
                                    }
                                }
                                catch
                                {
                                }
                                found = true;
                                break;
                            }
                        }

                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if ((parsedEntry[step0].ID == column.ID) && found)
                            {
                                row = row + "[" + column.ID + "]" + lineEntry;
                            }
                            else
                            {
                                row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                            }
                        }
                        if (row != "")
                        {
                            outputFile.WriteLine(row);
                        }
                        row = "";
                        found = false;
                    }
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);
            }
            catch { }
        }
    }

    /// <summary>
    /// Removes the rows whose value in the column at position index meets the test and keeps the
    /// rest: relationship 0 drops values at or below threshold, 1 at or above, 2 equal to it. With
    /// threshold 100 and relationship 1 a row holding 150 is dropped and one holding 50 kept. A
    /// non-numeric value stops the filter with the storage file unchanged. Afterwards every
    /// column's totalDataPoints becomes the number of rows kept.
    /// </summary>
    public void filterRelationalEvaluation(int index, int relationship, double threshold)
    {
        int lineCount = 0;
        string lineEntry = "";
        columnNode column = new columnNode();
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();
        String row = "";
        bool write = false;
        double inputValue = 0;

        if (index >= 0 && index < columnNodeList.Count)
        {
            column = columnNodeList[index];
            try
            {
                using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                {
                    while ((lineEntry = readFile.ReadLine()) != null)
                    {
                        parsedEntry = parseDiskStorageEntry(lineEntry);
                        for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                        {
                            if (parsedEntry[step0].ID == column.ID)
                            {
                                lineEntry = parsedEntry[step0].data;
                                try
                                {
                                    inputValue = Convert.ToDouble(lineEntry);
                                }
                                catch (FormatException)
                                {
                                    return;
                                }
                                switch (relationship)
                                {
                                    case 0:
                                        if (inputValue <= threshold)
                                        {
                                            write = true;
                                        }
                                        else
                                        {
                                            write = false;
                                        }
                                        break;
                                    case 1:
                                        if (inputValue >= threshold)
                                        {
                                            write = true;
                                        }
                                        else
                                        {
                                            write = false;
                                        }
                                        break;
                                    case 2:
                                        if (inputValue == threshold)
                                        {
                                            write = true;
                                        }
                                        else
                                        {
                                            write = false;
                                        }
                                        break;
                                }
                                break;
                            }
                        }

                        // Only rows that fail the test are written to the working file.
                        if (!write)
                        {
                            for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                            {
                                row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                            }
                            if (row != "")
                            {
                                outputFile.WriteLine(row);
                            }
                            lineCount++;
                            row = "";
                        }
                    }
                }
                File.Delete(temporaryStorageFileName_Disk);
                File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);

                // All columns get the kept-row count, since a dropped row removes a value from
                // every column.
                if (columnNodeList.Count > 0)
                {
                    if (columnNodeList[0].totalDataPoints != lineCount)
                    {
                        for (int step0 = 0; step0 < columnNodeList.Count; step0++)
                        {
                            column = columnNodeList[step0];
                            column.totalDataPoints = lineCount;
                            columnNodeList[step0] = column;
                        }
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Drops every sampleNumber-th stored row and keeps the others: with 3, rows 3, 6 and 9 go and
    /// two of every three stay; with 1 every row goes. sampleNumber must be positive and index a
    /// valid position, or nothing happens. totalDataPoints of every column is then set to the rows
    /// kept.
    /// </summary>
    public void filterNumberOfSamples(int index, int sampleNumber)
    {
        int lineCount = 0;
        int counter = 0;
        string lineEntry = "";
        columnNode column = new columnNode();
        List<diskStorageEntry> parsedEntry = new List<diskStorageEntry>();

        String row = "";
        if (sampleNumber > 0)
        {
            if (index >= 0 && index < columnNodeList.Count)
            {
                try
                {
                    using (StreamReader readFile = new StreamReader(temporaryStorageFileName_Disk))
                    using (StreamWriter outputFile = new StreamWriter(temporaryWorkingFileName_Disk))
                    {
                        while ((lineEntry = readFile.ReadLine()) != null)
                        {
                            parsedEntry = parseDiskStorageEntry(lineEntry);
                            counter++;
                            // counter counts rows read, so the rows dropped are fixed by their
                            // order in the storage file.
                            if (counter % sampleNumber != 0)
                            {
                                for (int step0 = 0; step0 < parsedEntry.Count; step0++)
                                {
                                    row = row + "[" + parsedEntry[step0].ID + "]" + parsedEntry[step0].data;
                                }
                                if (row != "")
                                {
                                    outputFile.WriteLine(row);
                                }
                                lineCount++;
                                row = "";
                            }
                        }
                    }
                    File.Delete(temporaryStorageFileName_Disk);
                    File.Move(temporaryWorkingFileName_Disk, temporaryStorageFileName_Disk);

                    if (columnNodeList.Count > 0)
                    {
                        if (columnNodeList[0].totalDataPoints != lineCount)
                        {
                            for (int step0 = 0; step0 < columnNodeList.Count; step0++)
                            {
                                column = columnNodeList[step0];
                                column.totalDataPoints = lineCount;
                                columnNodeList[step0] = column;
                            }
                        }
                    }
                }
                catch { return; }
            }
        }
    }
    #endregion
}
