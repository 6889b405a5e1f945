/*
 * Shows a small tool window where the user picks one of two sample filters and passes the chosen
 * parameters to the owning main form, which does the filtering. The constructor builds the
 * controls and restores the last window position and choices from the application settings. It
 * then applies the main form's theme. The filter type combo decides which of the two group boxes
 * is enabled and which main-form method the Filter button calls, so indices 0 and 1 must stay in
 * step across filterSelectCheck, filterBtn_Click and the designer item list. Closing the window
 * writes the position and choices back to the settings.
 */
namespace Gizmo
{
    using System;
    using System.Windows.Forms;
    using System.Globalization;

    /// <summary>
    /// Form used to choose and apply a filter to the samples of the primary Gizmo form.
    /// </summary>
    public class filterForm : Form
    {
        #region Private Fields

        private System.Windows.Forms.Button filterBtn;
        private System.Windows.Forms.Label filterTypeLbl;
        /// <summary>
        /// Item 0 is the relational filter and item 1 the sample-count filter; its selected index
        /// is stored in the settings and drives two switch statements.
        /// </summary>
        private System.Windows.Forms.ComboBox filterTypeComboBox;
        private System.Windows.Forms.ComboBox mathematicRelationComboBox;
        /// <summary>
        /// Holds the threshold with three decimal places; its Minimum is the negative of its
        /// Maximum, and its value reaches the main form as a double.
        /// </summary>
        private System.Windows.Forms.NumericUpDown thresholdEdit;
        private System.Windows.Forms.GroupBox mathematicRelationGroupBox;
        private System.Windows.Forms.GroupBox numberOfSamplesGroupBox;
        /// <summary>
        /// Accepts whole numbers from 2 up to the same maximum as the threshold; the value is
        /// converted to int when saved or applied.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numberOfSamplesEdit;

        /// <summary>
        /// The Gizmo Form Instance. Used to access the settings of the primary Gizmo Form.
        /// </summary>
        private mainForm gizmoFormInstance;

        private CultureInfo englishCanadaCultureInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The Constructor.
        /// </summary>
        /// <param name="gizmoFormInstance">The globalSettings instance of the primary Gizmo form.</param>
        public filterForm(mainForm gizmoFormInstance)
        {
            // Must come first, because every control field is null until here, and getSettings
            // reads this.Width, which the designer sets through ClientSize.
            this.InitializeComponent();
            // Assigned before initialize runs, because applyTheme reads the theme images and
            // colours from this instance.
            this.gizmoFormInstance = gizmoFormInstance;
            // As the owner, the main form keeps this window above it and minimizes it along with
            // itself.
            this.Owner = gizmoFormInstance;

            this.englishCanadaCultureInfo = new CultureInfo("en-CA");

            this.Text = languageResource.str_Filter;
            this.applyLanguageText();
            // Settings are restored before the theme is applied, and getSettings also enables the
            // right group box for the restored filter type.
            this.getSettings();
            this.initialize();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Set all sting language texts, etc. This is also called when the Language changes to re-apply the text.
        /// </summary>
        public void applyLanguageText()
        {
            // Only the button text is localised; the label, the group box captions and the combo
            // items keep the designer's text.
            this.filterBtn.Text = languageResource.str_Filter;
        }

        /// <summary>
        /// Initialize the form, let's get started.
        /// </summary>
        public void initialize()
        {
            this.applyTheme();
            this.applyFont();
        }

        /// <summary>
        /// Set the font for the appropriate controls.
        /// </summary>
        public void applyFont()
        {
        }

        /// <summary>
        /// Apply colours to controls, etc.
        /// </summary>
        public void applyTheme()
        {
            // Colours and images are copied from the main form, so a theme change there shows here
            // only when this method is called again.
            this.BackgroundImage = gizmoFormInstance.MainBackground;

            this.filterBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            this.filterBtn.ForeColor = gizmoFormInstance.ButtonTextColor;

            this.filterTypeLbl.ForeColor = gizmoFormInstance.LabelTextColor;

            this.mathematicRelationGroupBox.ForeColor = gizmoFormInstance.LabelTextColor;
            this.numberOfSamplesGroupBox.ForeColor = gizmoFormInstance.LabelTextColor;

            // Both numeric editors take the same edit-box colours; the combo boxes keep their
            // designer colours.
            this.thresholdEdit.ForeColor = gizmoFormInstance.NumberEditBoxColor;
            this.thresholdEdit.BackColor = gizmoFormInstance.NumberEditBoxBackColor;
            this.numberOfSamplesEdit.ForeColor = gizmoFormInstance.NumberEditBoxColor;
            this.numberOfSamplesEdit.BackColor = gizmoFormInstance.NumberEditBoxBackColor;
        }

        /// <summary>
        /// Used to grab previous settings from the last time the program was opened.
        /// </summary>
        private void getSettings()
        {
            // check to see if the form is going to be placed off screen
            if ((Gizmo.Properties.Settings.Default.settings_filterFormLeft + this.Width < 0) ||
                (Gizmo.Properties.Settings.Default.settings_filterFormTop < 0) ||
                (Gizmo.Properties.Settings.Default.settings_filterFormLeft >= SystemInformation.VirtualScreen.Width) ||
                (Gizmo.Properties.Settings.Default.settings_filterFormTop >= SystemInformation.VirtualScreen.Height))
            {
                // The saved spot would put the window entirely left of the virtual screen, above
                // its top, or past its right or bottom edge, so it falls back to the corner; e.g.
                // a saved Left of -500 with a Width of 220 gives -280, which is below 0.
                this.Left = 0;
                this.Top = 0;
            }
            else
            {
                this.Left = Gizmo.Properties.Settings.Default.settings_filterFormLeft;
                this.Top = Gizmo.Properties.Settings.Default.settings_filterFormTop;
            }

            // A negative saved index is mapped to 0 before the setter sees it. An index past the
            // two items makes the SelectedIndex setter throw ArgumentOutOfRangeException, and the
            // catch falls back to the first filter.
            try
            {
                if (Gizmo.Properties.Settings.Default.settings_filterTypeSelectIndex < 0)
                {
                    // if the index is less than 0 then set it to zero
                    this.filterTypeComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.filterTypeComboBox.SelectedIndex = Gizmo.Properties.Settings.Default.settings_filterTypeSelectIndex;
                }
            }
            catch
            {
                this.filterTypeComboBox.SelectedIndex = 0;
            }

            // Needed because SelectionChangeCommitted is raised only by user actions and not by
            // setting SelectedIndex in code, so without this call both group boxes would keep
            // their designer state.
            this.filterSelectCheck();

            // Same range handling as the filter type; the relation combo has three items, so a
            // saved index of 5 throws and falls back to the first relation.
            try
            {
                if (Gizmo.Properties.Settings.Default.settings_filterMathRelationSelectIndex < 0)
                {
                    this.mathematicRelationComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.mathematicRelationComboBox.SelectedIndex = Gizmo.Properties.Settings.Default.settings_filterMathRelationSelectIndex;
                }
            }
            catch
            {
                this.mathematicRelationComboBox.SelectedIndex = 0;
            }

            // NumericUpDown rejects a value outside Minimum..Maximum with an exception, so an
            // out-of-range saved threshold resets to the minimum.
            try
            {
                this.thresholdEdit.Value = Convert.ToDecimal(Gizmo.Properties.Settings.Default.settings_filterThresholdValue);
            }
            catch
            {
                this.thresholdEdit.Value = this.thresholdEdit.Minimum;
            }

            // A stored sample count below 2 or above the maximum throws on assignment and resets
            // to 2, the editor's minimum.
            try
            {
                this.numberOfSamplesEdit.Value = Convert.ToDecimal(Gizmo.Properties.Settings.Default.settings_filterNumberOfSamplesValue);
            }
            catch
            {
                this.numberOfSamplesEdit.Value = this.numberOfSamplesEdit.Minimum;
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Uses the same off-screen test as getSettings, so an unreachable position is stored as
        /// 0,0. It then writes the editor values and both combo indices and persists them with
        /// Save.
        /// </summary>
        private void saveSettings()
        {
            // check to see if the form is going to be placed off screen
            if ((this.Left + this.Width < 0) ||
                (this.Top < 0) ||
                (this.Left >= SystemInformation.VirtualScreen.Width) ||
                (this.Top >= SystemInformation.VirtualScreen.Height))
            {
                Gizmo.Properties.Settings.Default.settings_filterFormLeft = 0;
                Gizmo.Properties.Settings.Default.settings_filterFormTop = 0;
            }
            else
            {
                Gizmo.Properties.Settings.Default.settings_filterFormLeft = this.Left;
                Gizmo.Properties.Settings.Default.settings_filterFormTop = this.Top;
            }

            // save
            Gizmo.Properties.Settings.Default.settings_filterThresholdValue = Convert.ToDouble(this.thresholdEdit.Value);
            // The sample editor shows no decimal places, so the conversion to int drops no
            // fraction.
            Gizmo.Properties.Settings.Default.settings_filterNumberOfSamplesValue = Convert.ToInt32(this.numberOfSamplesEdit.Value);

            // If nothing were selected, -1 would be stored here; getSettings maps negative indices
            // back to 0.
            Gizmo.Properties.Settings.Default.settings_filterTypeSelectIndex = this.filterTypeComboBox.SelectedIndex;
            Gizmo.Properties.Settings.Default.settings_filterMathRelationSelectIndex = this.mathematicRelationComboBox.SelectedIndex;

            Gizmo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Enables only the group box whose inputs the chosen filter uses: relation and threshold
        /// for index 0, sample count for index 1. Any other index leaves both unchanged.
        /// </summary>
        private void filterSelectCheck()
        {
            switch (this.filterTypeComboBox.SelectedIndex)
            {
                case 0:
                    this.mathematicRelationGroupBox.Enabled = true;
                    this.numberOfSamplesGroupBox.Enabled = false;
                    break;
                case 1:
                    this.mathematicRelationGroupBox.Enabled = false;
                    this.numberOfSamplesGroupBox.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// e.Cancel is never set, so the close always goes ahead after the settings are saved and
        /// the main form is told.
        /// </summary>
        private void filterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.saveSettings();
            gizmoFormInstance.closeFilterForm();
        }

        #endregion Private Methods

        /// <summary>
        /// For index 0 the relation index (0 "&lt; or =", 1 "&gt; or =", 2 "=") and the threshold
        /// as a double are passed; for index 1 the sample count is passed as an int. An unmatched
        /// index does nothing.
        /// </summary>
        private void filterBtn_Click(object sender, EventArgs e)
        {
            switch (this.filterTypeComboBox.SelectedIndex)
            {
                case 0:
                    gizmoFormInstance.filterRelationalEvaluation(this.mathematicRelationComboBox.SelectedIndex, Convert.ToDouble(this.thresholdEdit.Value));
                    break;
                case 1:
                    gizmoFormInstance.filterNumberOfSamples(Convert.ToInt32(this.numberOfSamplesEdit.Value));
                    break;
            }
        }

        /// <summary>
        /// Fires only when the user commits a new choice, so the enabled group box follows the
        /// combo from then on.
        /// </summary>
        private void filterTypeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.filterSelectCheck();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so here it stays null and the child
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
            this.filterBtn = new System.Windows.Forms.Button();
            this.filterTypeLbl = new System.Windows.Forms.Label();
            this.filterTypeComboBox = new System.Windows.Forms.ComboBox();
            this.mathematicRelationComboBox = new System.Windows.Forms.ComboBox();
            this.thresholdEdit = new System.Windows.Forms.NumericUpDown();
            this.mathematicRelationGroupBox = new System.Windows.Forms.GroupBox();
            this.numberOfSamplesGroupBox = new System.Windows.Forms.GroupBox();
            this.numberOfSamplesEdit = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdEdit)).BeginInit();
            this.mathematicRelationGroupBox.SuspendLayout();
            this.numberOfSamplesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfSamplesEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // filterBtn
            // 
            this.filterBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.filterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.filterBtn.ForeColor = System.Drawing.Color.Black;
            this.filterBtn.Location = new System.Drawing.Point(125, 237);
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(75, 27);
            this.filterBtn.TabIndex = 144;
            this.filterBtn.Text = "Filter";
            this.filterBtn.UseVisualStyleBackColor = true;
            this.filterBtn.Click += new System.EventHandler(this.filterBtn_Click);
            // 
            // filterTypeLbl
            // 
            this.filterTypeLbl.AutoSize = true;
            this.filterTypeLbl.BackColor = System.Drawing.Color.Transparent;
            this.filterTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterTypeLbl.Location = new System.Drawing.Point(12, 9);
            this.filterTypeLbl.Name = "filterTypeLbl";
            this.filterTypeLbl.Size = new System.Drawing.Size(29, 13);
            this.filterTypeLbl.TabIndex = 146;
            this.filterTypeLbl.Text = "Filter";
            // 
            // filterTypeComboBox
            // 
            this.filterTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterTypeComboBox.FormattingEnabled = true;
            this.filterTypeComboBox.Items.AddRange(new object[] {
            "Mathematic Relation",
            "Number of Samples"});
            this.filterTypeComboBox.Location = new System.Drawing.Point(15, 25);
            this.filterTypeComboBox.Name = "filterTypeComboBox";
            this.filterTypeComboBox.Size = new System.Drawing.Size(170, 21);
            this.filterTypeComboBox.TabIndex = 150;
            this.filterTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.filterTypeComboBox_SelectionChangeCommitted);
            // 
            // mathematicRelationComboBox
            // 
            this.mathematicRelationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mathematicRelationComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mathematicRelationComboBox.FormattingEnabled = true;
            this.mathematicRelationComboBox.Items.AddRange(new object[] {
            "< or =",
            "> or =",
            "="});
            this.mathematicRelationComboBox.Location = new System.Drawing.Point(12, 19);
            this.mathematicRelationComboBox.Name = "mathematicRelationComboBox";
            this.mathematicRelationComboBox.Size = new System.Drawing.Size(52, 21);
            this.mathematicRelationComboBox.TabIndex = 151;
            // 
            // thresholdEdit
            // 
            this.thresholdEdit.DecimalPlaces = 3;
            this.thresholdEdit.Location = new System.Drawing.Point(70, 19);
            this.thresholdEdit.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.thresholdEdit.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.thresholdEdit.Name = "thresholdEdit";
            this.thresholdEdit.Size = new System.Drawing.Size(100, 20);
            this.thresholdEdit.TabIndex = 152;
            this.thresholdEdit.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            // 
            // mathematicRelationGroupBox
            // 
            this.mathematicRelationGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mathematicRelationGroupBox.Controls.Add(this.mathematicRelationComboBox);
            this.mathematicRelationGroupBox.Controls.Add(this.thresholdEdit);
            this.mathematicRelationGroupBox.Location = new System.Drawing.Point(15, 52);
            this.mathematicRelationGroupBox.Name = "mathematicRelationGroupBox";
            this.mathematicRelationGroupBox.Size = new System.Drawing.Size(185, 55);
            this.mathematicRelationGroupBox.TabIndex = 153;
            this.mathematicRelationGroupBox.TabStop = false;
            this.mathematicRelationGroupBox.Text = "Mathematic Relation";
            // 
            // numberOfSamplesGroupBox
            // 
            this.numberOfSamplesGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.numberOfSamplesGroupBox.Controls.Add(this.numberOfSamplesEdit);
            this.numberOfSamplesGroupBox.Location = new System.Drawing.Point(15, 113);
            this.numberOfSamplesGroupBox.Name = "numberOfSamplesGroupBox";
            this.numberOfSamplesGroupBox.Size = new System.Drawing.Size(185, 55);
            this.numberOfSamplesGroupBox.TabIndex = 154;
            this.numberOfSamplesGroupBox.TabStop = false;
            this.numberOfSamplesGroupBox.Text = "Number of Samples";
            // 
            // numberOfSamplesEdit
            // 
            this.numberOfSamplesEdit.Location = new System.Drawing.Point(70, 19);
            this.numberOfSamplesEdit.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.numberOfSamplesEdit.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numberOfSamplesEdit.Name = "numberOfSamplesEdit";
            this.numberOfSamplesEdit.Size = new System.Drawing.Size(100, 20);
            this.numberOfSamplesEdit.TabIndex = 152;
            this.numberOfSamplesEdit.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            // 
            // filterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 276);
            this.Controls.Add(this.numberOfSamplesGroupBox);
            this.Controls.Add(this.mathematicRelationGroupBox);
            this.Controls.Add(this.filterTypeComboBox);
            this.Controls.Add(this.filterTypeLbl);
            this.Controls.Add(this.filterBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "filterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "filterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.filterForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.thresholdEdit)).EndInit();
            this.mathematicRelationGroupBox.ResumeLayout(false);
            this.numberOfSamplesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numberOfSamplesEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
