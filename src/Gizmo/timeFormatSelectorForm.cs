/*
 * Shows a modal dialog where the user picks a date format and a time format from two combo boxes.
 * It joins the two into one DateTime format string and previews it on a fixed sample date.
 * showForm creates a new form, keeps it in a static field and shows it modally. The constructor
 * fills both lists, applies the main form's theme, language and font, and restores the saved
 * choices. Each committed pick reassembles the string into the static dateFormat_id. OK
 * reassembles it and saves the settings, Cancel sets it to null, and showForm returns whatever
 * that static field then holds.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing;

// custome library files
using Gizmo;

/* Overview
 * 
 * A modal dialog to select the date and time display format
 */

namespace Gizmo
{
    /// <summary>
    /// The dialog's answer travels through the static dateFormat_id rather than through
    /// DialogResult, so every instance of this form reads and writes the same value.
    /// </summary>
    public class timeFormatSelectorForm : Form
    {
        // field declarations

        // static fields
        static private string dateFormat_id;
        /// <summary>
        /// The OK and Cancel handlers close the form held here, which is the one most recently
        /// created by showForm.
        /// </summary>
        static private timeFormatSelectorForm newTimeFormatSelectorForm;

        // private fields
        private DateTime exampleDateTime = new System.DateTime(2007, 4, 23, 15, 15, 15);
        /// <summary>
        /// Supplies the background, button image, colours and label font, so it must be set before
        /// applyTheme and applyFont run.
        /// </summary>
        private mainForm gizmoFormInstance;

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        /// <summary>
        /// The position of each item in this list is the index that assembleDateTimeFormat switches
        /// on and that saveSettings stores.
        /// </summary>
        private System.Windows.Forms.ComboBox dateFormatComboBox;
        private System.Windows.Forms.Label selectDateFormatLbl;
        private System.Windows.Forms.Label exampleLbl;
        private System.Windows.Forms.Panel examplePanel;
        private System.Windows.Forms.Label exampleLbl2;
        private System.Windows.Forms.Label selectTimeFormatLbl;
        /// <summary>
        /// As with the date list, item positions here are matched by case numbers in
        /// assembleDateTimeFormat and by the saved index.
        /// </summary>
        private System.Windows.Forms.ComboBox timeFormatComboBox;

        /// <summary>
        /// Stays null unless the designer adds components, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// constructor for this class
        /// </summary>        
        public timeFormatSelectorForm(mainForm mainFormInstance)
        {
            // Must come first: it creates every control that the later steps dereference, and it
            // adds placeholder items that initialize then clears.
            InitializeComponent();

            // Stored before applyTheme and applyFont, which both read from it.
            this.gizmoFormInstance = mainFormInstance;


            // perform common tasks via an initialization function
            initialize();
            applyTheme();
            applyLanguageText();
            applyFont();
            // Runs after initialize because setting SelectedIndex beyond the filled list throws;
            // getSettings catches that and falls back to item 0.
            getSettings();

            // update the time format form
            dateFormat_id = assembleDateTimeFormat();
            // SelectedIndex set in code does not raise SelectionChangeCommitted, so the first
            // preview is built here. Example: saved indices 0 and 0 give "yyyy/MM/dd HH:mm:ss",
            // shown as "2007/04/23 15:15:15".
            this.exampleLbl2.Text = exampleDateTime.ToString(dateFormat_id, System.Globalization.CultureInfo.InvariantCulture); // custom date formats are in English
        }


        /// <summary>
        /// a function to apply the current theme
        /// </summary>
        public void applyTheme()
        {
            // set the UI
            this.BackgroundImage = gizmoFormInstance.MainBackground;
            this.selectDateFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            this.selectTimeFormatLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            this.exampleLbl.ForeColor = gizmoFormInstance.LabelTextColor;

            // The preview text takes the read-only output colour, not the label colour used above.
            this.exampleLbl2.ForeColor = gizmoFormInstance.TextBoxOutputReadOnly;

            // Both buttons share one theme image and one text colour.
            this.okBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            this.cancelBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            this.okBtn.ForeColor = gizmoFormInstance.ButtonTextColor;
            this.cancelBtn.ForeColor = gizmoFormInstance.ButtonTextColor;
        }

        /// <summary>
        /// a function to apply the current language
        /// </summary>
        public void applyLanguageText()
        {
            // set the strings in this tab
            this.Text = languageResource.str_SelectDateFormat;
            // The window title and the date label show the same string.
            this.selectDateFormatLbl.Text = languageResource.str_SelectDateFormat;
            this.selectTimeFormatLbl.Text = languageResource.str_SelectTimeFormat;
            this.exampleLbl.Text = languageResource.str_Example;

            this.okBtn.Text = languageResource.str_OK;
            this.cancelBtn.Text = languageResource.str_Cancel;

        }

        /// <summary>
        /// a function to apply the current font
        /// </summary>
        public void applyFont()
        {
            // set the UI
            this.exampleLbl2.Font = gizmoFormInstance.LabelFont;
        }

        /// <summary>
        /// a function to initialize this class
        /// </summary>
        private void initialize()
        {
            //make sure to update the translator

            // clear all
            dateFormatComboBox.Items.Clear();
            // Clearing drops the two placeholder items from InitializeComponent; left in place,
            // they would shift every index by two.
            timeFormatComboBox.Items.Clear();

            // fill the combo boxes
            dateFormatComboBox.Items.Add("yyyy/MM/dd");
            // Index order: 0 "yyyy/MM/dd", 1 "MM/dd/yyyy", 2 "MMM/dd/yyyy" and so on up to 20.
            // Reordering or inserting here means changing the switch in assembleDateTimeFormat to
            // match, and it changes what a saved index refers to.
            dateFormatComboBox.Items.Add("MM/dd/yyyy");
            dateFormatComboBox.Items.Add("MMM/dd/yyyy");
            dateFormatComboBox.Items.Add("dd/MM/yyyy");
            dateFormatComboBox.Items.Add("yyyy-MM-dd");

            dateFormatComboBox.Items.Add("MM-dd-yyyy");
            dateFormatComboBox.Items.Add("MMM-dd-yyyy");
            dateFormatComboBox.Items.Add("dd-MM-yyyy");
            dateFormatComboBox.Items.Add("yyyy.MM.dd");

            dateFormatComboBox.Items.Add("MM.dd.yyyy");
            dateFormatComboBox.Items.Add("MMM.dd.yyyy");
            dateFormatComboBox.Items.Add("dd.MM.yyyy");
            dateFormatComboBox.Items.Add("yy/MM/dd");

            dateFormatComboBox.Items.Add("yy-MM-dd");

            dateFormatComboBox.Items.Add("yy.MM.dd");
            dateFormatComboBox.Items.Add("dd/MM/yy");
            dateFormatComboBox.Items.Add("dd-MM-yy");
            dateFormatComboBox.Items.Add("dd.MM.yy");
            dateFormatComboBox.Items.Add("MM/dd/yy");

            dateFormatComboBox.Items.Add("MM-dd-yy");
            dateFormatComboBox.Items.Add("MM.dd.yy");
            // Index 21 gives an empty date part, so only the time is shown.
            dateFormatComboBox.Items.Add(languageResource.str_None);
            // Index 22: the date part is taken from the box's current text.
            dateFormatComboBox.Items.Add(languageResource.str_Custom);


            // Indices 0 to 3. The "AMPM" shown in items 2 and 3 is only display text;
            // assembleDateTimeFormat uses "tt" for those indices.
            timeFormatComboBox.Items.Add("HH:mm:ss");
            timeFormatComboBox.Items.Add("H:mm:ss");
            timeFormatComboBox.Items.Add("hh:mm:ss AMPM");
            timeFormatComboBox.Items.Add("h:mm:ss AMPM");
            // Index 4: the time part is taken from the box's current text.
            timeFormatComboBox.Items.Add(languageResource.str_Custom);

        }

        /// <summary>
        /// a function to get settings from the settings file
        /// </summary>
        private void getSettings()
        {
            // read back from the settings file
            try
            {
                // A stored index of -1 is accepted and leaves no item selected; the text typed then
                // is put back, which assembleDateTimeFormat treats as typed text.
                dateFormatComboBox.SelectedIndex = Gizmo.Properties.Settings.Default.settings_dateFormatSelectIndex;
                if (dateFormatComboBox.SelectedIndex == -1)
                {
                    dateFormatComboBox.Text = Gizmo.Properties.Settings.Default.settings_dateFormatText;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // The setter throws for any stored index below -1 or at or beyond the item count;
                // the date part then falls back to "yyyy/MM/dd".
                dateFormatComboBox.SelectedIndex = 0; // set to default
            }


            try
            {
                // Same as the date box: -1 restores typed text, and an index outside the list
                // falls back to 0.
                timeFormatComboBox.SelectedIndex = Gizmo.Properties.Settings.Default.settings_timeFormatSelectIndex;
                if (timeFormatComboBox.SelectedIndex == -1)
                {
                    timeFormatComboBox.Text = Gizmo.Properties.Settings.Default.settings_timeFormatText;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Falls back to "HH:mm:ss".
                timeFormatComboBox.SelectedIndex = 0; // set to default
            }

        }

        /// <summary>
        /// a function to save a user to a settings file
        /// </summary>
        private void saveSettings()
        {
            // parse all settings to the settings file, save for use in a new run
            Gizmo.Properties.Settings.Default.settings_dateFormatSelectIndex = dateFormatComboBox.SelectedIndex;
            // A chosen item is read back through the item order set in initialize; the box texts
            // are stored as well for a format that was typed.
            Gizmo.Properties.Settings.Default.settings_timeFormatSelectIndex = timeFormatComboBox.SelectedIndex;
            // Both texts are read back by getSettings only when the stored index is -1.
            Gizmo.Properties.Settings.Default.settings_dateFormatText = dateFormatComboBox.Text;
            Gizmo.Properties.Settings.Default.settings_timeFormatText = timeFormatComboBox.Text;

            // save the settings
            Gizmo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// you can use this statement to launch this form whenever you need it to
        /// </summary>
        public string showForm(mainForm gizmoFormInstance)
        {
            // Overwrites the static reference that the OK and Cancel handlers close; any earlier
            // form stored there is no longer referenced here.
            newTimeFormatSelectorForm = new timeFormatSelectorForm(gizmoFormInstance);

            // Blocks until the form closes; the DialogResult it returns is not used.
            newTimeFormatSelectorForm.ShowDialog();

            // ShowDialog returns once the form is closed. The static field then holds the
            // assembled format after OK, or null after Cancel.
            return dateFormat_id;
        }

        /// <summary>
        /// a function to form the correct Date.ToString() formating string
        /// </summary>
        private string assembleDateTimeFormat()
        {
            string dateTimeString = "";
            string datePortion = "";
            string timePortion = "";

            // Maps each list position to its format string. -1 means no item is selected, so the
            // typed text is used as it stands.
            switch (this.dateFormatComboBox.SelectedIndex)
            {
                case 0:
                    datePortion = "yyyy/MM/dd";
                    break;
                case 1:
                    datePortion = "MM/dd/yyyy";
                    break;
                case 2:
                    datePortion = "MMM/dd/yyyy";
                    break;
                case 3:
                    datePortion = "dd/MM/yyyy";
                    break;
                case 4:
                    datePortion = "yyyy-MM-dd";
                    break;

                case 5:
                    datePortion = "MM-dd-yyyy";
                    break;
                case 6:
                    datePortion = "MMM-dd-yyyy";
                    break;
                case 7:
                    datePortion = "dd-MM-yyyy";
                    break;
                case 8:
                    datePortion = "yyyy.MM.dd";
                    break;

                case 9:
                    datePortion = "MM.dd.yyyy";
                    break;
                case 10:
                    datePortion = "MMM.dd.yyyy";
                    break;
                case 11:
                    datePortion = "dd.MM.yyyy";
                    break;
                case 12:
                    datePortion = "yy/MM/dd";
                    break;

                case 13:
                    datePortion = "yy-MM-dd";
                    break;

                case 14:
                    datePortion = "yy.MM.dd";
                    break;
                case 15:
                    datePortion = "dd/MM/yy";
                    break;
                case 16:
                    datePortion = "dd-MM-yy";
                    break;
                case 17:
                    datePortion = "dd.MM.yy";
                    break;
                case 18:
                    datePortion = "MM/dd/yy";
                    break;

                case 19:
                    datePortion = "MM-dd-yy";
                    break;
                case 20:
                    datePortion = "MM.dd.yy";
                    break;
                case 21:
                    // "None" leaves the date part empty; the check below then drops the separating
                    // space.
                    datePortion = "";
                    break;
                case 22:
                    // The custom entry's own text becomes the date part.
                    datePortion = this.dateFormatComboBox.Text;
                    break;
                case -1:
                    datePortion = this.dateFormatComboBox.Text;
                    break;
                default:
                    // Covers any index not listed above.
                    datePortion = "yyyy/MM/dd";
                    break;
            }

            switch (this.timeFormatComboBox.SelectedIndex)
            {
                case 0:
                    timePortion = "HH:mm:ss";
                    break;
                case 1:
                    timePortion = "H:mm:ss";
                    break;
                case 2:
                    // "tt" is the AM/PM designator; under the invariant culture the sample time
                    // 15:15:15 renders as "03:15:15 PM".
                    timePortion = "hh:mm:ss tt";
                    break;
                case 3:
                    timePortion = "h:mm:ss tt";
                    break;
                case 4:
                    // The custom entry's text becomes the time part, as with the date box.
                    timePortion = this.timeFormatComboBox.Text;
                    break;
                case -1:
                    timePortion = this.timeFormatComboBox.Text;
                    break;
                default:
                    timePortion = "HH:mm:ss";
                    break;
            }

            // Example: "None" with "H:mm:ss" gives "H:mm:ss" alone, previewed as "15:15:15". An
            // empty typed date text takes this path too.
            if (datePortion == "")
            {
                dateTimeString = timePortion;
            }
            else
            {
                // Example: date index 2 and time index 3 give "MMM/dd/yyyy h:mm:ss tt", previewed
                // as "Apr/23/2007 3:15:15 PM".
                dateTimeString = datePortion + " " + timePortion;
            }

            // The result may be the raw text the user typed, not checked against any list.
            return dateTimeString;
        }

        /// <summary>
        /// a function to set the date/time format
        /// </summary>
        private void dateFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // update the time format form
            dateFormat_id = assembleDateTimeFormat();
            // Raised only when the user picks an item, not while text is typed; okBtn_Click
            // reassembles, so typed text still counts.
            this.exampleLbl2.Text = exampleDateTime.ToString(dateFormat_id, System.Globalization.CultureInfo.InvariantCulture); // custom date formats are in English
        }

        /// <summary>
        /// a function to set the date/time format
        /// </summary>
        private void timeFormatComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // update the time format form
            dateFormat_id = assembleDateTimeFormat();
            // Rebuilds from both boxes, so a change to either box keeps the combined string
            // current.
            this.exampleLbl2.Text = exampleDateTime.ToString(dateFormat_id, System.Globalization.CultureInfo.InvariantCulture); // custom date formats are in English
        }

        /// <summary>
        /// a function that happens when OK is pressed.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // update the time format form
            dateFormat_id = assembleDateTimeFormat();

            // parse all settings to the settings file, save for use in a new run
            this.saveSettings();

            // close this window
            this.BeginInvoke(new Action(newTimeFormatSelectorForm.Close));

        }

        /// <summary>
        /// a function that happens when cancel is pressed.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // showForm returns this null after Cancel. Escape also reaches this handler, because
            // cancelBtn is the form's CancelButton.
            // The choices are not saved, so the next run starts from the last confirmed ones.
            dateFormat_id = null;

            // close this window
            this.BeginInvoke(new Action(newTimeFormatSelectorForm.Close));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when called from Dispose, not from a finalizer, and only if the designer
            // created components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its child controls and window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(timeFormatSelectorForm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.dateFormatComboBox = new System.Windows.Forms.ComboBox();
            this.selectDateFormatLbl = new System.Windows.Forms.Label();
            this.exampleLbl = new System.Windows.Forms.Label();
            this.examplePanel = new System.Windows.Forms.Panel();
            this.exampleLbl2 = new System.Windows.Forms.Label();
            this.selectTimeFormatLbl = new System.Windows.Forms.Label();
            this.timeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.examplePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cancelBtn.ForeColor = System.Drawing.Color.Black;
            this.cancelBtn.Location = new System.Drawing.Point(189, 141);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 27);
            this.cancelBtn.TabIndex = 142;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.okBtn.ForeColor = System.Drawing.Color.Black;
            this.okBtn.Location = new System.Drawing.Point(108, 141);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 27);
            this.okBtn.TabIndex = 141;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // dateFormatComboBox
            // 
            this.dateFormatComboBox.FormattingEnabled = true;
            this.dateFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.dateFormatComboBox.Location = new System.Drawing.Point(12, 26);
            this.dateFormatComboBox.Name = "dateFormatComboBox";
            this.dateFormatComboBox.Size = new System.Drawing.Size(252, 21);
            this.dateFormatComboBox.TabIndex = 143;
            this.dateFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.dateFormatComboBox_SelectionChangeCommitted);
            // 
            // selectDateFormatLbl
            // 
            this.selectDateFormatLbl.AutoSize = true;
            this.selectDateFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.selectDateFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectDateFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.selectDateFormatLbl.Location = new System.Drawing.Point(9, 9);
            this.selectDateFormatLbl.Name = "selectDateFormatLbl";
            this.selectDateFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.selectDateFormatLbl.TabIndex = 144;
            this.selectDateFormatLbl.Text = "Select Date Format";
            // 
            // exampleLbl
            // 
            this.exampleLbl.AutoSize = true;
            this.exampleLbl.BackColor = System.Drawing.Color.Transparent;
            this.exampleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exampleLbl.ForeColor = System.Drawing.Color.Black;
            this.exampleLbl.Location = new System.Drawing.Point(9, 91);
            this.exampleLbl.Name = "exampleLbl";
            this.exampleLbl.Size = new System.Drawing.Size(47, 13);
            this.exampleLbl.TabIndex = 145;
            this.exampleLbl.Text = "Example";
            // 
            // examplePanel
            // 
            this.examplePanel.BackColor = System.Drawing.Color.Black;
            this.examplePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("examplePanel.BackgroundImage")));
            this.examplePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.examplePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.examplePanel.Controls.Add(this.exampleLbl2);
            this.examplePanel.Location = new System.Drawing.Point(12, 107);
            this.examplePanel.Name = "examplePanel";
            this.examplePanel.Size = new System.Drawing.Size(252, 20);
            this.examplePanel.TabIndex = 146;
            // 
            // exampleLbl2
            // 
            this.exampleLbl2.AutoSize = true;
            this.exampleLbl2.BackColor = System.Drawing.Color.Transparent;
            this.exampleLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.exampleLbl2.ForeColor = System.Drawing.Color.White;
            this.exampleLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exampleLbl2.Location = new System.Drawing.Point(1, 3);
            this.exampleLbl2.Name = "exampleLbl2";
            this.exampleLbl2.Size = new System.Drawing.Size(54, 13);
            this.exampleLbl2.TabIndex = 96;
            this.exampleLbl2.Text = "Example";
            // 
            // selectTimeFormatLbl
            // 
            this.selectTimeFormatLbl.AutoSize = true;
            this.selectTimeFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.selectTimeFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectTimeFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.selectTimeFormatLbl.Location = new System.Drawing.Point(9, 50);
            this.selectTimeFormatLbl.Name = "selectTimeFormatLbl";
            this.selectTimeFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.selectTimeFormatLbl.TabIndex = 148;
            this.selectTimeFormatLbl.Text = "Select Time Format";
            // 
            // timeFormatComboBox
            // 
            this.timeFormatComboBox.FormattingEnabled = true;
            this.timeFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.timeFormatComboBox.Location = new System.Drawing.Point(12, 67);
            this.timeFormatComboBox.Name = "timeFormatComboBox";
            this.timeFormatComboBox.Size = new System.Drawing.Size(252, 21);
            this.timeFormatComboBox.TabIndex = 147;
            this.timeFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.timeFormatComboBox_SelectionChangeCommitted);
            // 
            // timeFormatSelectorForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(279, 181);
            this.ControlBox = false;
            this.Controls.Add(this.selectTimeFormatLbl);
            this.Controls.Add(this.timeFormatComboBox);
            this.Controls.Add(this.examplePanel);
            this.Controls.Add(this.exampleLbl);
            this.Controls.Add(this.selectDateFormatLbl);
            this.Controls.Add(this.dateFormatComboBox);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "timeFormatSelectorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "timeFormatSelectorForm";
            this.examplePanel.ResumeLayout(false);
            this.examplePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
