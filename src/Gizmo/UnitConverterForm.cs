/*
 * Shows a tool window where the user picks a kind of measurement and an input and output unit,
 * then hands the three list indices to the main form, which does the conversion. The measurement
 * list drives everything: each change of its selection clears and refills both unit lists with the
 * same units in the same order and selects the first of each. Language text, theme and font come
 * from the main form and can be re-applied later through the public methods. Only the window
 * position is kept in the application settings; it is restored in the constructor and saved when
 * the window closes.
 */
namespace Gizmo
{
    using System;
    using System.Windows.Forms;
    using System.Globalization;
    /// <summary>
    /// The unit converter form.
    /// </summary>
    public class unitConverterForm : Form
    {
        #region Private Fields

        /// <summary>
        /// The input and output lists are always filled with the same units in the same order, so a
        /// given index means the same unit in both.
        /// </summary>
        private System.Windows.Forms.ListBox inputUnitslistBox;
        private System.Windows.Forms.Label inputUnitsLbl;
        private System.Windows.Forms.ListBox outputUnitslistBox;
        private System.Windows.Forms.Label outputUnitsLbl;
        private System.Windows.Forms.Button convertBtn;
        /// <summary>
        /// Items are added in code in the order pressure, temperature, length, time, and
        /// measurementCheck picks the unit set by that order.
        /// </summary>
        private System.Windows.Forms.ListBox measurementListBox;
        private System.Windows.Forms.Label measurementLbl;

        /// <summary>
        /// The Gizmo Form Instance. Used to access the settings of the primary Gizmo Form.
        /// </summary>
        private mainForm gizmoFormInstance;

        private CultureInfo englishCanadaCultureInfo;

        private unitConversion myUnitConversion;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="gizmoFormInstance">
        /// The Gizmo Form Instance.
        /// </param>
        public unitConverterForm(mainForm gizmoFormInstance)
        {
            // Must come first, since every control field stays null until the designer code
            // creates it.
            this.InitializeComponent();
            this.myUnitConversion = new unitConversion();
            this.gizmoFormInstance = gizmoFormInstance;
            // As the owner, the main form keeps this window above it.
            this.Owner = gizmoFormInstance;
            this.englishCanadaCultureInfo = new CultureInfo("en-CA");
            this.Text = languageResource.str_UnitConverter;
            // Fills the measurement list and selects its first entry, which through
            // SelectedIndexChanged also fills the unit lists before getSettings and initialize
            // run.
            this.applyLanguageText();
            // Only the position is restored, so the measurement and both units always start at the
            // first entries.
            this.getSettings();
            // Runs measurementCheck once more, refilling the unit lists for the first measurement
            // with the first unit selected in each.
            this.initialize();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Apply colours to controls, etc.
        /// </summary>
        public void applyTheme()
        {
            // Colours and images are copied from the main form, so a later theme change there
            // needs another call to this method.
            this.BackgroundImage = gizmoFormInstance.MainBackground;

            this.convertBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            this.convertBtn.ForeColor = gizmoFormInstance.ButtonTextColor;
            // The three list boxes use the main form's debug edit-box colour rather than the label
            // colour.
            this.measurementListBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            this.inputUnitslistBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            this.outputUnitslistBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            this.measurementLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            this.inputUnitsLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            this.outputUnitsLbl.ForeColor = gizmoFormInstance.LabelTextColor;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Set the font for the appropriate controls.
        /// </summary>
        public void applyFont()
        {
            // Only the list boxes follow the main form's label font; the labels keep the designer
            // font.
            this.measurementListBox.Font = gizmoFormInstance.LabelFont;
            this.inputUnitslistBox.Font = gizmoFormInstance.LabelFont;
            this.outputUnitslistBox.Font = gizmoFormInstance.LabelFont;
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        public void initialize()
        {
            // Theme and font come first, then the unit lists are rebuilt for whichever measurement
            // is selected.
            this.applyTheme();
            this.applyFont();

            this.measurementCheck();
        }

        /// <summary>
        /// Set all sting language texts, etc. This is also called when the Language changes to re-apply the text.
        /// </summary>
        public void applyLanguageText()
        {
            // The labels and the button take their text from the language resources; the designer
            // text is only a placeholder until this runs.
            this.measurementLbl.Text = languageResource.str_Measurement;
            this.inputUnitsLbl.Text = languageResource.str_InputUnits;
            this.outputUnitsLbl.Text = languageResource.str_OutputUnits;
            this.convertBtn.Text = languageResource.str_Convert;

            // Clearing and refilling drops the current choice, so after a language change the form
            // returns to the first measurement and, once the unit lists are rebuilt, to their
            // first units.
            this.measurementListBox.Items.Clear();
            this.measurementListBox.Items.Add(languageResource.str_Pressure);
            this.measurementListBox.Items.Add(languageResource.str_Temperature);
            this.measurementListBox.Items.Add(languageResource.str_Length);
            this.measurementListBox.Items.Add(languageResource.str_Time);

            // Setting SelectedIndex raises SelectedIndexChanged, so this line also reloads the unit
            // lists.
            this.measurementListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Check to see which measurement box is selected.
        /// </summary>
        private void measurementCheck()
        {
            // Case numbers follow the add order in applyLanguageText. A -1 from an empty
            // selection, or any other unknown index, falls to the default and shows the pressure
            // units.
            switch (this.measurementListBox.SelectedIndex)
            {
                case 0:
                    this.initializePressureConversion();
                    break;
                case 1:
                    this.initializeTemperatureConversion();
                    break;
                case 2:
                    this.initializeLengthConversion();
                    break;
                case 3:
                    this.initializeTimeConversion();
                    break;
                default:
                    this.initializePressureConversion();
                    break;
            }
        }

        /// <summary>
        /// Grab the program settings and apply.
        /// </summary>
        public void getSettings()
        {
            // check to see if the form is going to be placed off screen
            if ((Gizmo.Properties.Settings.Default.settings_unitConverterFormLeft + this.Width < 0) ||
                (Gizmo.Properties.Settings.Default.settings_unitConverterFormTop < 0) ||
                (Gizmo.Properties.Settings.Default.settings_unitConverterFormLeft >= SystemInformation.VirtualScreen.Width) ||
                (Gizmo.Properties.Settings.Default.settings_unitConverterFormTop >= SystemInformation.VirtualScreen.Height))
            {
                // A saved position that would put the window off the virtual screen, such as a Top
                // of -10 or a Left at or beyond the screen width, is replaced by the top-left
                // corner.
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Gizmo.Properties.Settings.Default.settings_unitConverterFormLeft;
                this.Top = Gizmo.Properties.Settings.Default.settings_unitConverterFormTop;
            }
        }

        /// <summary>
        /// Save the program settings.
        /// </summary>
        private void saveSettings()
        {
            // check to see if the form is going to be placed off screen
            if ((this.Left + this.Width < 0) ||
                (this.Top < 0) ||
                (this.Left >= SystemInformation.VirtualScreen.Width) ||
                (this.Top >= SystemInformation.VirtualScreen.Height))
            {
                // Same off-screen test as getSettings, so a window dragged fully left, above the
                // top, or past the right or bottom edge is stored at 0,0; e.g. a Left of 1950 on a
                // 1920-wide virtual screen.
                Gizmo.Properties.Settings.Default.settings_unitConverterFormLeft = 0;
                Gizmo.Properties.Settings.Default.settings_unitConverterFormTop = 0;
            }
            else
            {
                Gizmo.Properties.Settings.Default.settings_unitConverterFormLeft = this.Left;
                Gizmo.Properties.Settings.Default.settings_unitConverterFormTop = this.Top;
            }

            // save
            Gizmo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Add the pressure conversion units to the list boxes.
        /// </summary>
        private void initializePressureConversion()
        {
            // Both lists are cleared first so no unit from the previous measurement remains and
            // indices restart at 0.
            this.inputUnitslistBox.Items.Clear();
            this.outputUnitslistBox.Items.Clear();

            // The order of these adds fixes the unit indices sent to the main form, and the output
            // list below repeats it exactly.
            this.inputUnitslistBox.Items.Add(languageResource.str_psi);     // 0
            this.inputUnitslistBox.Items.Add(languageResource.str_kPa);     // 1
            this.inputUnitslistBox.Items.Add(languageResource.str_Bar);     // 2
            this.inputUnitslistBox.Items.Add(languageResource.str_MPa);     // 3
            this.inputUnitslistBox.Items.Add(languageResource.str_kgcm);    // 4
            this.inputUnitslistBox.Items.Add(languageResource.str_Torr);    // 5

            this.outputUnitslistBox.Items.Add(languageResource.str_psi);    // 0
            this.outputUnitslistBox.Items.Add(languageResource.str_kPa);    // 1
            this.outputUnitslistBox.Items.Add(languageResource.str_Bar);    // 2
            this.outputUnitslistBox.Items.Add(languageResource.str_MPa);    // 3
            this.outputUnitslistBox.Items.Add(languageResource.str_kgcm);   // 4
            this.outputUnitslistBox.Items.Add(languageResource.str_Torr);   // 5

            // Selecting the first entry in each list means a unit is selected on both sides right
            // after a measurement change.
            this.inputUnitslistBox.SelectedIndex = 0;
            this.outputUnitslistBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Add the temperature conversion units to the list boxes.
        /// </summary>
        private void initializeTemperatureConversion()
        {
            // Four units here, so valid temperature unit indices run from 0 to 3.
            this.inputUnitslistBox.Items.Clear();
            this.outputUnitslistBox.Items.Clear();

            this.inputUnitslistBox.Items.Add(languageResource.str_Celsius);     // 0
            this.inputUnitslistBox.Items.Add(languageResource.str_Fahrenheit);  // 1
            this.inputUnitslistBox.Items.Add(languageResource.str_Kelvin);      // 2
            this.inputUnitslistBox.Items.Add(languageResource.str_Rankine);     // 3

            this.outputUnitslistBox.Items.Add(languageResource.str_Celsius);    // 0
            this.outputUnitslistBox.Items.Add(languageResource.str_Fahrenheit); // 1
            this.outputUnitslistBox.Items.Add(languageResource.str_Kelvin);     // 2
            this.outputUnitslistBox.Items.Add(languageResource.str_Rankine);    // 3

            this.inputUnitslistBox.SelectedIndex = 0;
            this.outputUnitslistBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Add the length conversion units to the list boxes.
        /// </summary>
        private void initializeLengthConversion()
        {
            // Six length units, so indices 0 to 5 can be sent for length.
            this.inputUnitslistBox.Items.Clear();
            this.outputUnitslistBox.Items.Clear();

            this.inputUnitslistBox.Items.Add(languageResource.str_Kilometers);    // 0
            this.inputUnitslistBox.Items.Add(languageResource.str_Meters);        // 1
            this.inputUnitslistBox.Items.Add(languageResource.str_Centimeters);   // 2
            this.inputUnitslistBox.Items.Add(languageResource.str_Miles);         // 3
            this.inputUnitslistBox.Items.Add(languageResource.str_Inches);        // 4
            this.inputUnitslistBox.Items.Add(languageResource.str_Feet);          // 5

            this.outputUnitslistBox.Items.Add(languageResource.str_Kilometers);    // 0
            this.outputUnitslistBox.Items.Add(languageResource.str_Meters);        // 1
            this.outputUnitslistBox.Items.Add(languageResource.str_Centimeters);   // 2
            this.outputUnitslistBox.Items.Add(languageResource.str_Miles);         // 3
            this.outputUnitslistBox.Items.Add(languageResource.str_Inches);        // 4
            this.outputUnitslistBox.Items.Add(languageResource.str_Feet);          // 5

            this.inputUnitslistBox.SelectedIndex = 0;
            this.outputUnitslistBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Add the time conversion units to the list boxes.
        /// </summary>
        private void initializeTimeConversion()
        {
            // Seven time units, indices 0 to 6, the longest of the four lists.
            this.inputUnitslistBox.Items.Clear();
            this.outputUnitslistBox.Items.Clear();

            this.inputUnitslistBox.Items.Add(languageResource.str_Seconds);     // 0
            this.inputUnitslistBox.Items.Add(languageResource.str_Minutes);     // 1
            this.inputUnitslistBox.Items.Add(languageResource.str_Hours);       // 2
            this.inputUnitslistBox.Items.Add(languageResource.str_Days);        // 3
            this.inputUnitslistBox.Items.Add(languageResource.str_Weeks);       // 4
            this.inputUnitslistBox.Items.Add(languageResource.str_Months);      // 5
            this.inputUnitslistBox.Items.Add(languageResource.str_Years);       // 6

            this.outputUnitslistBox.Items.Add(languageResource.str_Seconds);     // 0
            this.outputUnitslistBox.Items.Add(languageResource.str_Minutes);     // 1
            this.outputUnitslistBox.Items.Add(languageResource.str_Hours);       // 2
            this.outputUnitslistBox.Items.Add(languageResource.str_Days);        // 3
            this.outputUnitslistBox.Items.Add(languageResource.str_Weeks);       // 4
            this.outputUnitslistBox.Items.Add(languageResource.str_Months);      // 5
            this.outputUnitslistBox.Items.Add(languageResource.str_Years);       // 6

            this.inputUnitslistBox.SelectedIndex = 0;
            this.outputUnitslistBox.SelectedIndex = 0;
        }

        /// <summary>
        /// This event is called when the form is closing.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The FormClosingEventArgs Class.
        /// </param>
        private void FileGizmoUnitConverterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form is told before the position is saved. e.Cancel is never set, so the
            // close always proceeds.
            gizmoFormInstance.closeUnitConverterForm();

            this.saveSettings();
        }

        /// <summary>
        /// Convert units.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void convertBtn_Click(object sender, EventArgs e)
        {
            // Only the three indices leave this form; e.g. pressure from kPa to Bar sends 0, 1 and
            // 2 in a unitConverterSelection, and the main form does the conversion.
            gizmoFormInstance.convertUnits(new unitConverterSelection(this.measurementListBox.SelectedIndex, this.inputUnitslistBox.SelectedIndex, this.outputUnitslistBox.SelectedIndex));
        }

        #endregion Private Methods

        private void measurementListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of measurement, by mouse or keys, reloads both unit lists, which also
            // resets their selections to the first unit.
            this.measurementCheck();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null here and the child
            // controls are released through base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.inputUnitslistBox = new System.Windows.Forms.ListBox();
            this.inputUnitsLbl = new System.Windows.Forms.Label();
            this.outputUnitslistBox = new System.Windows.Forms.ListBox();
            this.outputUnitsLbl = new System.Windows.Forms.Label();
            this.convertBtn = new System.Windows.Forms.Button();
            this.measurementListBox = new System.Windows.Forms.ListBox();
            this.measurementLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // inputUnitslistBox
            // 
            this.inputUnitslistBox.FormattingEnabled = true;
            this.inputUnitslistBox.Location = new System.Drawing.Point(141, 25);
            this.inputUnitslistBox.Name = "inputUnitslistBox";
            this.inputUnitslistBox.Size = new System.Drawing.Size(120, 160);
            this.inputUnitslistBox.TabIndex = 16;
            // 
            // inputUnitsLbl
            // 
            this.inputUnitsLbl.AutoSize = true;
            this.inputUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.inputUnitsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputUnitsLbl.Location = new System.Drawing.Point(138, 9);
            this.inputUnitsLbl.Name = "inputUnitsLbl";
            this.inputUnitsLbl.Size = new System.Drawing.Size(31, 13);
            this.inputUnitsLbl.TabIndex = 15;
            this.inputUnitsLbl.Text = "Units";
            // 
            // outputUnitslistBox
            // 
            this.outputUnitslistBox.FormattingEnabled = true;
            this.outputUnitslistBox.Location = new System.Drawing.Point(267, 25);
            this.outputUnitslistBox.Name = "outputUnitslistBox";
            this.outputUnitslistBox.Size = new System.Drawing.Size(120, 160);
            this.outputUnitslistBox.TabIndex = 18;
            // 
            // outputUnitsLbl
            // 
            this.outputUnitsLbl.AutoSize = true;
            this.outputUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.outputUnitsLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputUnitsLbl.Location = new System.Drawing.Point(264, 9);
            this.outputUnitsLbl.Name = "outputUnitsLbl";
            this.outputUnitsLbl.Size = new System.Drawing.Size(31, 13);
            this.outputUnitsLbl.TabIndex = 17;
            this.outputUnitsLbl.Text = "Units";
            // 
            // convertBtn
            // 
            this.convertBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.convertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.convertBtn.ForeColor = System.Drawing.Color.Black;
            this.convertBtn.Location = new System.Drawing.Point(312, 191);
            this.convertBtn.Name = "convertBtn";
            this.convertBtn.Size = new System.Drawing.Size(75, 27);
            this.convertBtn.TabIndex = 141;
            this.convertBtn.Text = "Convert";
            this.convertBtn.UseVisualStyleBackColor = true;
            this.convertBtn.Click += new System.EventHandler(this.convertBtn_Click);
            // 
            // measurementListBox
            // 
            this.measurementListBox.FormattingEnabled = true;
            this.measurementListBox.Location = new System.Drawing.Point(15, 25);
            this.measurementListBox.Name = "measurementListBox";
            this.measurementListBox.Size = new System.Drawing.Size(120, 160);
            this.measurementListBox.TabIndex = 143;
            this.measurementListBox.SelectedIndexChanged += new System.EventHandler(this.measurementListBox_SelectedIndexChanged);
            // 
            // measurementLbl
            // 
            this.measurementLbl.AutoSize = true;
            this.measurementLbl.BackColor = System.Drawing.Color.Transparent;
            this.measurementLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.measurementLbl.Location = new System.Drawing.Point(12, 9);
            this.measurementLbl.Name = "measurementLbl";
            this.measurementLbl.Size = new System.Drawing.Size(71, 13);
            this.measurementLbl.TabIndex = 144;
            this.measurementLbl.Text = "Measurement";
            // 
            // unitConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(399, 226);
            this.Controls.Add(this.measurementLbl);
            this.Controls.Add(this.measurementListBox);
            this.Controls.Add(this.convertBtn);
            this.Controls.Add(this.outputUnitslistBox);
            this.Controls.Add(this.outputUnitsLbl);
            this.Controls.Add(this.inputUnitslistBox);
            this.Controls.Add(this.inputUnitsLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "fileGizmoUnitConverterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "unitConverterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileGizmoUnitConverterForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
