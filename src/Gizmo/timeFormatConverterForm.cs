/*
 * Lets the user pick an input and an output date-time format string for the main form's
 * conversion, and previews each one by rendering a fixed sample value. Each combo box holds a list
 * whose positions assembleDateTimeFormat maps back to .NET format strings. initialize and every
 * handler call it to rebuild both strings from the four current selections. Construction restores
 * the saved window position, then initialize styles, localizes and fills the lists before drawing
 * the first previews. The Convert button hands both strings to the owning main form, and closing
 * saves the position and tells the main form the window is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Gizmo
{
    public partial class timeFormatConverterForm : Form
    {
        /// <summary>
        /// Owning main form. It supplies the theme colors, images and fonts, receives the format
        /// pair on Convert and is notified on close.
        /// </summary>
        mainForm gizmoFormInstance;
        /// <summary>
        /// Fixed sample rendered in both preview labels. Its time part 15:15:15 renders as
        /// "15:15:15" with "HH:mm:ss" and as "03:15:15 PM" with "hh:mm:ss tt" under the invariant
        /// culture.
        /// </summary>
        private DateTime exampleDateTime = new DateTime(2007, 4, 23, 15, 15, 15);
        /// <summary>
        /// InitializeComponent must run first because every later step reads or writes the controls
        /// it creates. The position is restored before initialize fills the lists and previews.
        /// </summary>
        public timeFormatConverterForm(mainForm gizmoFormInstance)
        {
            InitializeComponent();
            this.gizmoFormInstance = gizmoFormInstance;
            // Making the main form the Owner keeps this window above it and minimizes or closes it
            // together with the main form, as WinForms does for owned forms.
            Owner = gizmoFormInstance;
            getSettings();
            initialize();
        }

        /// <summary>
        /// Copies the main form's current theme onto the styled controls. The preview labels
        /// sitting on the dark panels take the read-only output color instead of the label color,
        /// and all four combo boxes use the edit-box color.
        /// </summary>
        public void applyTheme()
        {
            this.BackgroundImage = gizmoFormInstance.MainBackground;

            convertBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            convertBtn.ForeColor = gizmoFormInstance.ButtonTextColor;

            inputSelectDateFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            outputSelectDateFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;

            inputSelectTimeFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            outputSelectTimeFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;

            inputExampleLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            outputExampleLbl.ForeColor = gizmoFormInstance.LabelTextColor;

            inputExampleLbl2.ForeColor = gizmoFormInstance.TextBoxOutputReadOnly;
            outputExampleLbl2.ForeColor = gizmoFormInstance.TextBoxOutputReadOnly;

            inputGroupBox.ForeColor = gizmoFormInstance.LabelTextColor;
            outputGroupBox.ForeColor = gizmoFormInstance.LabelTextColor;

            inputDateFormatComboBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            inputTimeFormatComboBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            outputDateFormatComboBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            outputTimeFormatComboBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
        }

        /// <summary>
        /// Only the two preview labels follow the main form's label font. Every other control keeps
        /// the font assigned in InitializeComponent.
        /// </summary>
        public void applyFont()
        {
            inputExampleLbl2.Font = gizmoFormInstance.LabelFont;
            outputExampleLbl2.Font = gizmoFormInstance.LabelFont;
        }

        /// <summary>
        /// Rebuilds the window state in order: theme, font and captions, then the four lists, then
        /// the selections and previews. The designer's placeholder items are cleared because
        /// assembleDateTimeFormat maps list positions, not item texts, so each list's order here
        /// must match its switch case by case.
        /// </summary>
        public void initialize()
        {
            applyTheme();
            applyFont();
            applyLanguageText();

            inputDateFormatComboBox.Items.Clear();
            inputTimeFormatComboBox.Items.Clear();
            outputDateFormatComboBox.Items.Clear();
            outputTimeFormatComboBox.Items.Clear();

            // Positions 0 to 20 are fixed patterns, 21 is None and 22 is Custom. The output list
            // repeats this order exactly because both date switches use the same case numbers.
            inputDateFormatComboBox.Items.Add("yyyy/MM/dd");
			inputDateFormatComboBox.Items.Add("MM/dd/yyyy");
			inputDateFormatComboBox.Items.Add("MMM/dd/yyyy");
			inputDateFormatComboBox.Items.Add("dd/MM/yyyy");
			inputDateFormatComboBox.Items.Add("yyyy-MM-dd");
			inputDateFormatComboBox.Items.Add("MM-dd-yyyy");
			inputDateFormatComboBox.Items.Add("MMM-dd-yyyy");
			inputDateFormatComboBox.Items.Add("dd-MM-yyyy");
			inputDateFormatComboBox.Items.Add("yyyy.MM.dd");
			inputDateFormatComboBox.Items.Add("MM.dd.yyyy");
			inputDateFormatComboBox.Items.Add("MMM.dd.yyyy");
			inputDateFormatComboBox.Items.Add("dd.MM.yyyy");
			inputDateFormatComboBox.Items.Add("yy/MM/dd");
			inputDateFormatComboBox.Items.Add("yy-MM-dd");
			inputDateFormatComboBox.Items.Add("yy.MM.dd");
			inputDateFormatComboBox.Items.Add("dd/MM/yy");
			inputDateFormatComboBox.Items.Add("dd-MM-yy");
			inputDateFormatComboBox.Items.Add("dd.MM.yy");
			inputDateFormatComboBox.Items.Add("MM/dd/yy");
			inputDateFormatComboBox.Items.Add("MM-dd-yy");
			inputDateFormatComboBox.Items.Add("MM.dd.yy");
            // None and Custom come from languageResource and are added here, not in
            // applyLanguageText. Calling applyLanguageText alone therefore leaves these two
            // entries unchanged, while rerunning initialize relabels them.
            inputDateFormatComboBox.Items.Add(languageResource.str_None);
            inputDateFormatComboBox.Items.Add(languageResource.str_Custom);

            outputDateFormatComboBox.Items.Add("yyyy/MM/dd");
			outputDateFormatComboBox.Items.Add("MM/dd/yyyy");
			outputDateFormatComboBox.Items.Add("MMM/dd/yyyy");
			outputDateFormatComboBox.Items.Add("dd/MM/yyyy");
			outputDateFormatComboBox.Items.Add("yyyy-MM-dd");
			outputDateFormatComboBox.Items.Add("MM-dd-yyyy");
			outputDateFormatComboBox.Items.Add("MMM-dd-yyyy");
			outputDateFormatComboBox.Items.Add("dd-MM-yyyy");
			outputDateFormatComboBox.Items.Add("yyyy.MM.dd");
			outputDateFormatComboBox.Items.Add("MM.dd.yyyy");
			outputDateFormatComboBox.Items.Add("MMM.dd.yyyy");
			outputDateFormatComboBox.Items.Add("dd.MM.yyyy");
			outputDateFormatComboBox.Items.Add("yy/MM/dd");
			outputDateFormatComboBox.Items.Add("yy-MM-dd");
			outputDateFormatComboBox.Items.Add("yy.MM.dd");
			outputDateFormatComboBox.Items.Add("dd/MM/yy");
			outputDateFormatComboBox.Items.Add("dd-MM-yy");
			outputDateFormatComboBox.Items.Add("dd.MM.yy");
			outputDateFormatComboBox.Items.Add("MM/dd/yy");
			outputDateFormatComboBox.Items.Add("MM-dd-yy");
			outputDateFormatComboBox.Items.Add("MM.dd.yy");
            outputDateFormatComboBox.Items.Add(languageResource.str_None);
            outputDateFormatComboBox.Items.Add(languageResource.str_Custom);
			
			// The AMPM shown in the list is only a label. Positions 2 and 3 map to the .NET
			// designator tt in assembleDateTimeFormat, so "hh:mm:ss AMPM" renders 15:15:15 as
			// "03:15:15 PM".
			inputTimeFormatComboBox.Items.Add("HH:mm:ss");
			inputTimeFormatComboBox.Items.Add("H:mm:ss");
			inputTimeFormatComboBox.Items.Add("hh:mm:ss AMPM");
			inputTimeFormatComboBox.Items.Add("h:mm:ss AMPM");
            inputTimeFormatComboBox.Items.Add(languageResource.str_Custom);
			
			outputTimeFormatComboBox.Items.Add("HH:mm:ss");
			outputTimeFormatComboBox.Items.Add("H:mm:ss");
			outputTimeFormatComboBox.Items.Add("hh:mm:ss AMPM");
			outputTimeFormatComboBox.Items.Add("h:mm:ss AMPM");
            outputTimeFormatComboBox.Items.Add(languageResource.str_Custom);
         
            // Setting the output time index raises SelectedIndexChanged, so its handler runs once
            // here and fills the output preview. The other three boxes use
            // SelectionChangeCommitted, which programmatic changes do not raise. The output time
            // box is set last, so all four indices are already 0 when that handler reads them.
            inputDateFormatComboBox.SelectedIndex = 0;
            outputDateFormatComboBox.SelectedIndex = 0;
            inputTimeFormatComboBox.SelectedIndex = 0;
            outputTimeFormatComboBox.SelectedIndex = 0;

            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            // Both previews are set explicitly because the input boxes raise no event for the
            // assignments above. The invariant culture keeps month abbreviations and the AM/PM
            // designator in English whatever the user's locale is.
            inputExampleLbl2.Text = exampleDateTime.ToString(inputTimeFormat, CultureInfo.InvariantCulture);
            outputExampleLbl2.Text = exampleDateTime.ToString(outputTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Replaces the designer's captions, including the window title, with the current
        /// languageResource strings.
        /// </summary>
        public void applyLanguageText()
        {
            Text = languageResource.str_TimeFormatConverter;
            convertBtn.Text = languageResource.str_Convert;
            inputGroupBox.Text = languageResource.str_Input;
            outputGroupBox.Text = languageResource.str_Output;
            inputSelectDateFormatLbl.Text = languageResource.str_SelectDateFormat;
            outputSelectDateFormatLbl.Text = languageResource.str_SelectDateFormat;
            inputSelectTimeFormatLbl.Text = languageResource.str_SelectTimeFormat;
            outputSelectTimeFormatLbl.Text = languageResource.str_SelectTimeFormat;
            inputExampleLbl.Text = languageResource.str_Example;
            outputExampleLbl.Text = languageResource.str_Example;
        }

        /// <summary>
        /// Restores the saved position. Left and Top take effect because the designer sets
        /// StartPosition to Manual.
        /// </summary>
        public void getSettings()
        {
            // The saved position is ignored when the window would start entirely left of, above,
            // or beyond the virtual screen, for example after a monitor was removed. In that case
            // the form falls back to the top-left corner of the primary screen. A Left left of the
            // virtual screen is still accepted while any part of the window remains on it.
            if ((Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormLeft + Width < SystemInformation.VirtualScreen.Left) || (Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormTop < SystemInformation.VirtualScreen.Top) || (Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormLeft >= SystemInformation.VirtualScreen.Right) || (Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormTop >= SystemInformation.VirtualScreen.Bottom))
            {
                Left = 0;
                Top = 0;
            }
            else
            {
                Left = Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormLeft;
                Top = Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormTop;
            }
        }
        /// <summary>
        /// Stores the current position under the same on-screen test as getSettings, so a window
        /// moved off every monitor is saved as 0,0. Save persists the values to the user's settings
        /// file, so they survive a restart.
        /// </summary>
        private void saveSettings()
        {
            // Example with a virtual screen spanning 0 to 1920 horizontally and a form width of
            // 450. Left -300 is kept because -300 + 450 = 150 is not below 0. Left -500 is
            // replaced because -50 < 0, and Left 1920 is replaced because it is not below Right.
            if ((Left + Width < SystemInformation.VirtualScreen.Left) || (Top < SystemInformation.VirtualScreen.Top) || (Left >= SystemInformation.VirtualScreen.Right) || (Top >= SystemInformation.VirtualScreen.Bottom))
            {
                Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormLeft = 0;
                Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormTop = 0;
            }
            else
            {
                Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormLeft = Left;
                Gizmo.Properties.Settings.Default.settings_timeFormatConverterFormTop = Top;
            }

            Gizmo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Turns the four selected positions into two .NET format strings, each built as date
        /// pattern, a space, then time pattern. Both strings are always produced, and callers
        /// needing only one discard the other. The dateFormat and timeFormat locals are reused for
        /// the output half, which works because every switch assigns them on every path, default
        /// included.
        /// </summary>
        private void assembleDateTimeFormat(out string inputTimeFormat, out string outputTimeFormat)
        {
            string dateFormat = "";
            string timeFormat = "";

            inputTimeFormat = "";
            outputTimeFormat = "";

            // Index 21 (None) yields an empty date part. Index 22 (Custom) and -1 (no list item
            // selected) use whatever text the box currently shows as the pattern. Any index
            // outside the list falls back to position 0's pattern.
            switch(inputDateFormatComboBox.SelectedIndex)
            {
                case 0: dateFormat = "yyyy/MM/dd";
                    break;
                case 1: dateFormat = "MM/dd/yyyy";
                    break;
                case 2: dateFormat = "MMM/dd/yyyy";
                    break;
                case 3: dateFormat = "dd/MM/yyyy";
                    break;
                case 4: dateFormat = "yyyy-MM-dd";
                    break;
                case 5: dateFormat = "MM-dd-yyyy";
                    break;
                case 6: dateFormat = "MMM-dd-yyyy";
                    break;
                case 7: dateFormat = "dd-MM-yyyy";
                    break;
                case 8: dateFormat = "yyyy.MM.dd";
                    break;
                case 9: dateFormat = "MM.dd.yyyy";
                    break;
                case 10: dateFormat = "MMM.dd.yyyy";
                    break;
                case 11: dateFormat = "dd.MM.yyyy";
                    break;
                case 12: dateFormat = "yy/MM/dd";
                    break;
                case 13: dateFormat = "yy-MM-dd";
                    break;
                case 14: dateFormat = "yy.MM.dd";
                    break;
                case 15: dateFormat = "dd/MM/yy";
                    break;
                case 16: dateFormat = "dd-MM-yy";
                    break;
                case 17: dateFormat = "dd.MM.yy";
                    break;
                case 18: dateFormat = "MM/dd/yy";
                    break;
                case 19: dateFormat = "MM-dd-yy";
                    break;
                case 20: dateFormat = "MM.dd.yy";
                    break;
                case 21: dateFormat = "";
                    break;
                case 22: dateFormat = inputDateFormatComboBox.Text;
                    break;
                case -1: dateFormat = inputDateFormatComboBox.Text; ;
                        break;
                default: dateFormat = "yyyy/MM/dd";
                    break;
            }

            // Cases 2 and 3 use tt where the list shows AMPM. Cases 4 and -1 take the box's text,
            // so a typed pattern reaches ToString unchanged.
            switch(inputTimeFormatComboBox.SelectedIndex)
            {
                case 0: timeFormat = "HH:mm:ss";
                    break;
                case 1: timeFormat = "H:mm:ss";
                    break;
                case 2: timeFormat = "hh:mm:ss tt";
                    break;
                case 3: timeFormat = "h:mm:ss tt";
                    break;
                case 4: timeFormat = inputTimeFormatComboBox.Text;
                    break;
                case -1: timeFormat = inputTimeFormatComboBox.Text;
                    break;
                default: timeFormat = "HH:mm:ss";
                    break;
            }

            // An empty date part, from None or from empty custom text, drops the separating space
            // too. For example, None with time position 2 gives "hh:mm:ss tt", while date position
            // 4 with time position 1 gives "yyyy-MM-dd H:mm:ss".
            if (dateFormat == "")
            {
                inputTimeFormat = timeFormat;
            }
            else
            {
                inputTimeFormat = dateFormat + " " + timeFormat;
            }

            // Same mapping for the output side. It has to stay in step with the input switch and
            // with the list order filled in initialize.
            switch (outputDateFormatComboBox.SelectedIndex)
            {
                case 0: dateFormat = "yyyy/MM/dd";
                    break;
                case 1: dateFormat = "MM/dd/yyyy";
                    break;
                case 2: dateFormat = "MMM/dd/yyyy";
                    break;
                case 3: dateFormat = "dd/MM/yyyy";
                    break;
                case 4: dateFormat = "yyyy-MM-dd";
                    break;
                case 5: dateFormat = "MM-dd-yyyy";
                    break;
                case 6: dateFormat = "MMM-dd-yyyy";
                    break;
                case 7: dateFormat = "dd-MM-yyyy";
                    break;
                case 8: dateFormat = "yyyy.MM.dd";
                    break;
                case 9: dateFormat = "MM.dd.yyyy";
                    break;
                case 10: dateFormat = "MMM.dd.yyyy";
                    break;
                case 11: dateFormat = "dd.MM.yyyy";
                    break;
                case 12: dateFormat = "yy/MM/dd";
                    break;
                case 13: dateFormat = "yy-MM-dd";
                    break;
                case 14: dateFormat = "yy.MM.dd";
                    break;
                case 15: dateFormat = "dd/MM/yy";
                    break;
                case 16: dateFormat = "dd-MM-yy";
                    break;
                case 17: dateFormat = "dd.MM.yy";
                    break;
                case 18: dateFormat = "MM/dd/yy";
                    break;
                case 19: dateFormat = "MM-dd-yy";
                    break;
                case 20: dateFormat = "MM.dd.yy";
                    break;
                case 21: dateFormat = "";
                    break;
                case 22: dateFormat = outputDateFormatComboBox.Text;
                    break;
                case -1: dateFormat = outputDateFormatComboBox.Text; ;
                        break;
                default: dateFormat = "yyyy/MM/dd";
                    break;
            }

            // Mirrors the input time switch, including the tt mapping for positions 2 and 3.
            switch (outputTimeFormatComboBox.SelectedIndex)
            {
                case 0: timeFormat = "HH:mm:ss";
                    break;
                case 1: timeFormat = "H:mm:ss";
                    break;
                case 2: timeFormat = "hh:mm:ss tt";
                    break;
                case 3: timeFormat = "h:mm:ss tt";
                    break;
                case 4: timeFormat = outputTimeFormatComboBox.Text;
                    break;
                case -1: timeFormat = outputTimeFormatComboBox.Text;
                    break;
                default: timeFormat = "HH:mm:ss";
                    break;
            }

            if (dateFormat == "")
            {
                outputTimeFormat = timeFormat;
            }
            else
            {
                outputTimeFormat = dateFormat + " " + timeFormat;
            }
        }

        /// <summary>
        /// Runs when the window closes, so the position saved here is the one getSettings reads the
        /// next time the form is constructed.
        /// </summary>
        private void timeFormatConverterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveSettings();
            gizmoFormInstance.closeTimeFormatConverterForm();
        }

        /// <summary>
        /// Recomputes both strings but refreshes only the input preview. SelectionChangeCommitted
        /// fires only on a user's choice, not when code assigns SelectedIndex.
        /// </summary>
        private void inputDateFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            inputExampleLbl2.Text = exampleDateTime.ToString(inputTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as the date handler. A time change alters only the input string's time part, so
        /// only the input preview is redrawn.
        /// </summary>
        private void inputTimeFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            inputExampleLbl2.Text = exampleDateTime.ToString(inputTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Refreshes only the output preview. The input string computed alongside it is discarded.
        /// </summary>
        private void outputDateFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            outputExampleLbl2.Text = exampleDateTime.ToString(outputTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unlike the other three handlers, this one is wired to SelectedIndexChanged, so it also
        /// runs when initialize assigns the index.
        /// </summary>
        private void outputTimeFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            outputExampleLbl2.Text = exampleDateTime.ToString(outputTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the pair from the selections at click time rather than from the previews. The
        /// main form then performs the conversion with the input pattern first and the output
        /// pattern second.
        /// </summary>
        private void convertBtn_Click(object sender, EventArgs e)
        {
            string inputTimeFormat;
            string outputTimeFormat;
            assembleDateTimeFormat(out inputTimeFormat, out outputTimeFormat);

            gizmoFormInstance.convertTimeFormat(inputTimeFormat, outputTimeFormat);
        }
    }
}
