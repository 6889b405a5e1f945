#region

#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Gizmo.Properties;

#endregion

#endregion

namespace Gizmo
{
    /// <summary>
    ///     The Gizmo adjuster form. This contains all of the controls associated with adjusting values.
    /// </summary>
    #region Gizmo adjuster form

    public class adjusterForm : Form
    {
        private IContainer components;


        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, so the form's own resources are released even when
            // components is null.
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        #region InitializeComponent

        private void InitializeComponent()
        {
            adjustBtn = new Button();
            operatorslistBox = new ListBox();
            operatorLbl = new Label();
            valueLbl = new Label();
            valueEdit = new NumericUpDown();
            ((ISupportInitialize) (valueEdit)).BeginInit();
            SuspendLayout();
            adjustBtn.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right ));
            adjustBtn.BackgroundImageLayout = ImageLayout.Stretch;
            adjustBtn.FlatStyle = FlatStyle.Popup;
            adjustBtn.ForeColor = Color.Black;
            adjustBtn.Location = new Point(187, 187);
            adjustBtn.Name = "adjustBtn";
            adjustBtn.Size = new Size(75, 27);
            adjustBtn.TabIndex = 143;
            adjustBtn.Text = "Adjust";
            adjustBtn.UseVisualStyleBackColor = true;
            adjustBtn.Click += adjustBtn_Click;
            operatorslistBox.FormattingEnabled = true;
            operatorslistBox.Location = new Point(15, 25);
            operatorslistBox.Name = "operatorslistBox";
            operatorslistBox.Size = new Size(120, 160);
            operatorslistBox.TabIndex = 146;
            operatorLbl.AutoSize = true;
            operatorLbl.BackColor = Color.Transparent;
            operatorLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                                        ((byte) (0)));
            operatorLbl.Location = new Point(12, 9);
            operatorLbl.Name = "operatorLbl";
            operatorLbl.Size = new Size(48, 13);
            operatorLbl.TabIndex = 145;
            operatorLbl.Text = "Operator";
            valueLbl.AutoSize = true;
            valueLbl.BackColor = Color.Transparent;
            valueLbl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            valueLbl.Location = new Point(138, 9);
            valueLbl.Name = "valueLbl";
            valueLbl.Size = new Size(34, 13);
            valueLbl.TabIndex = 147;
            valueLbl.Text = "Value";
            valueEdit.DecimalPlaces = 3;
            valueEdit.Location = new Point(142, 25);
            valueEdit.Maximum = new decimal(new[] {99999999, 0, 0, 0});
            valueEdit.Minimum = new decimal(new[] {99999999, 0, 0, -2147483648});
            valueEdit.Name = "valueEdit";
            valueEdit.Size = new Size(120, 20);
            valueEdit.TabIndex = 148;
            valueEdit.Value = new decimal(new[] {99999999, 0, 0, -2147483648});
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(274, 226);
            Controls.Add(valueEdit);
            Controls.Add(valueLbl);
            Controls.Add(operatorslistBox);
            Controls.Add(operatorLbl);
            Controls.Add(adjustBtn);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            Name = "fileGizmoAdjusterForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "adjusterForm";
            FormClosing += fileGizmoAdjusterForm_FormClosing;
            ((ISupportInitialize) (valueEdit)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        /// <summary>
        ///     This is the constructor of the adjuster form.
        /// </summary>
        #region gizmo adjuster form constructor

        public adjusterForm(mainForm gizmoFormInstance)
        {
            InitializeComponent();

            // The owner must be stored before the calls below, because applyTheme and applyFont
            // read the theme and font values from it.
            this.gizmoFormInstance = gizmoFormInstance;
            // As an owned form it stays in front of the main window and is minimized and closed
            // along with it.
            Owner = gizmoFormInstance;
            englishCanadaCultureInfo = new CultureInfo("en-CA");

            // Replaces the designer caption with the localized title.
            Text = languageResource.str_Adjuster; //defaults
            applyLanguageText();
            // Runs after InitializeComponent so that Width already reflects the designer
            // ClientSize used in the position check.
            getSettings();
            initialize();
        }

        #endregion


        /// <summary>
        ///     This shows a message box. This should be used universally across the form.
        /// </summary>
        #region showMessageBox

        private void showMessageBox(string text, int messageTypeIndex)
        {
            // description
            // 'messageType' 
            // '0 = error'. Will attach an error message box title and the error icon.
            // '1 = warning'. Will attach a warning message box title and the warning icon.
            // '2 = success'. Will attach an success message box title and the success icon.
            switch (messageTypeIndex)
            {
                // Any index other than 0, 1 or 2 shows nothing.
                case 0:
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
        ///     This shows a message box that takes prompts input from the user.
        /// </summary>
        #region showMessageBox_PromptResponse

        private bool showMessageBox_PromptResponse(string text, int messageTypeIndex)
        {
            // 'messageType' 
            // '0 = warning'. OK, Cancel.
            // '1 = warning'. Yes, No.
            // '2 = warning'. Retry, Cancel.


            // 0 = OK = true, 1 = Cancel = false
            switch (messageTypeIndex)
            {
                case 0:
                    if (
                        MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;

                    // 0 = Yes, 1 = No
                case 1:
                    if (
                        MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                    // Retry = true, Cancel = false
                case 2:
                    if (
                        MessageBox.Show(this, text, languageResource.str_Warning, MessageBoxButtons.RetryCancel,
                                        MessageBoxIcon.Exclamation) == DialogResult.Retry)
                    {
                        return true;
                    }
                    return false;

                // An unknown index shows no box and returns false.
                default:
                    return false;
            }
        }

        #endregion


        /// <summary>
        ///     This applies the theme to the adjuster form. This should only be called when changing the theme or loading up the
        ///     form.
        /// </summary>
        #region applyTheme

        public void applyTheme()
        {
            BackgroundImage = gizmoFormInstance.MainBackground;
            adjustBtn.BackgroundImage = gizmoFormInstance.ButtonImage;
            adjustBtn.ForeColor = gizmoFormInstance.ButtonTextColor;

            operatorslistBox.ForeColor = gizmoFormInstance.DebugNumberEditBoxColor;
            operatorLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            valueLbl.ForeColor = gizmoFormInstance.LabelTextColor;
            valueEdit.ForeColor = gizmoFormInstance.NumberEditBoxColor;
            valueEdit.BackColor = gizmoFormInstance.NumberEditBoxBackColor;
        }

        #endregion


        /// <summary>
        ///     This applies the font to the adjuster form. This should only be called when changing the font or loading up
        ///     the form.
        /// </summary>
        #region applyFont

        public void applyFont()
        {
            operatorslistBox.Font = gizmoFormInstance.LabelFont;
            valueEdit.Font = gizmoFormInstance.LabelFont;
        }

        #endregion


        /// <summary>
        ///     This applies the language text to the adjuster form. This should only be called when changing the language
        ///     or loading up the form.
        /// </summary>
        #region applyLanguageText

        public void applyLanguageText()
        {
            operatorLbl.Text = languageResource.str_Operator;
            valueLbl.Text = languageResource.str_Value;

            // add an item to the adjustment operators
            operatorslistBox.Items.Clear();
            // The item order is the operator code passed on as SelectedIndex: 0 addition, 1
            // subtraction, 2 multiplication, 3 division. Adding or reordering items changes those
            // codes and the division check in adjustBtn_Click. Rebuilding the list also drops the
            // current selection, so a language change always puts the operator back to addition.
            operatorslistBox.Items.Add(languageResource.str_Addition + " ( + )");
            operatorslistBox.Items.Add(languageResource.str_Subtraction + " ( - )");
            operatorslistBox.Items.Add(languageResource.str_Multiplication + " ( * )");
            operatorslistBox.Items.Add(languageResource.str_Division + " ( \\ )");

            adjustBtn.Text = languageResource.str_Adjust;

            // default to addition
            operatorslistBox.SelectedIndex = 0;
        }

        #endregion


        /// <summary>
        ///     This is meant to be a collective of any function that needs to be ran on loading the form. This is similar to the
        ///     application main loop so one can keep the constructor of their classes mainly for initializing variables.
        /// </summary>
        #region initialize

        public void initialize()
        {
            // The designer leaves the value at its minimum of -99999999, so each new form resets
            // it to zero.
            valueEdit.Value = 0;

            applyTheme();
            applyFont();
        }

        #endregion


        /// <summary>
        ///     This gets the adjuster form settings.
        /// </summary>
        #region getSettings

        private void getSettings()
        {
            // form position checking
            // left, reset left AND top
            if (((Settings.Default.settings_adjusterFormLeft + Width) < 0) ||
                (Settings.Default.settings_adjusterFormTop < 0) ||
                (Settings.Default.settings_adjusterFormLeft >= SystemInformation.VirtualScreen.Width) ||
                (Settings.Default.settings_adjusterFormTop >= SystemInformation.VirtualScreen.Height))
            {
                // A saved position counts as off screen when the right edge is left of zero, the
                // top is negative, or the top-left corner lies beyond the virtual screen size. For
                // example, with Width 290 and a saved Left of -300, -300 + 290 = -10, so the form
                // returns to 0, 0. A form that is only partly past the left edge is kept where it
                // was.
                Left = 0;
                Top = 0;
            }
            else
            {
                // StartPosition is Manual, so these values are used as set and are not overridden
                // when the form is shown.
                Left = Settings.Default.settings_adjusterFormLeft;
                Top = Settings.Default.settings_adjusterFormTop;
            }
        }

        #endregion


        /// <summary>
        ///     This saves the adjuster form settings.
        /// </summary>
        #region saveSettings

        private void saveSettings()
        {
            // form position checking
            // left, reset left
            if (((Left + Width) < 0) || (Top < 0) ||
                (Left >= SystemInformation.VirtualScreen.Width) || (Top >= SystemInformation.VirtualScreen.Height))
            {
                // The same rule applies on save, so an off-screen position is stored as 0, 0 and
                // the next load starts there.
                Settings.Default.settings_adjusterFormLeft = 0;
                Settings.Default.settings_adjusterFormTop = 0;
            }
            else
            {
                Settings.Default.settings_adjusterFormLeft = Left;
                Settings.Default.settings_adjusterFormTop = Top;
            }
            // Without this the values stay in memory only and are lost when the application exits.
            Settings.Default.Save();
        }

        #endregion


        /// <summary>
        ///     This handles the event where the user attempts to close the form through the close button or alt+f4.
        /// </summary>
        #region fileGizmoAdjusterForm_FormClosing

        private void fileGizmoAdjusterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            gizmoFormInstance.closeAdjusterForm();
            // This runs on every closing attempt, so the position is saved each time the window is
            // closed.
            saveSettings();
        }

        #endregion
        // file GizmoAdjusterForm form closing event handler


        /// <summary>
        ///     This handles the event where the user clicks the "Adjust" button.
        /// </summary>
        #region adjustBtn_Click

        private void adjustBtn_Click(object sender, EventArgs e)
        {
            // Index 3 is division. The zero test is on the exact decimal, so any nonzero value
            // such as 0.001 passes.
            if ((operatorslistBox.SelectedIndex == 3) && (valueEdit.Value == 0))
            {
                showMessageBox(languageResource.str_DivideByZeroError, 0);
            }
            else
            {
                // The decimal value is converted to double, so a value like 0.1 becomes the
                // nearest double rather than an exact tenth.
                gizmoFormInstance.adjustValues(new adjusterSelection(operatorslistBox.SelectedIndex,
                                                                     Convert.ToDouble(valueEdit.Value)));
            }
        }

        #endregion
        // adjust button clicked event handler


        #region Internal member variables...

        private Button adjustBtn;
        private ListBox operatorslistBox;
        private Label operatorLbl;
        private Label valueLbl;
        private NumericUpDown valueEdit;
        private mainForm gizmoFormInstance;

        private CultureInfo englishCanadaCultureInfo;

        #endregion
    }
}
#endregion
