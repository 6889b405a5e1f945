namespace Gizmo
{
    partial class settingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingslistBox = new System.Windows.Forms.ListBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.testBtn = new System.Windows.Forms.Button();
            this.defaultsBtn = new System.Windows.Forms.Button();
            this.debugPanel = new System.Windows.Forms.Panel();
            this.debugGroupBox = new System.Windows.Forms.GroupBox();
            this.communicationWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.appearancePanel = new System.Windows.Forms.Panel();
            this.appearanceGroupBox = new System.Windows.Forms.GroupBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.languageLbl = new System.Windows.Forms.Label();
            this.boldFontCheckBox = new System.Windows.Forms.CheckBox();
            this.themeComboBox = new System.Windows.Forms.ComboBox();
            this.themeLbl = new System.Windows.Forms.Label();
            this.exportSettingsBtn = new System.Windows.Forms.Button();
            this.importSettingsBtn = new System.Windows.Forms.Button();
            this.filePanel = new System.Windows.Forms.Panel();
            this.fileGroupBox = new System.Windows.Forms.GroupBox();
            this.delimiterComboBox = new System.Windows.Forms.ComboBox();
            this.delimiterLabel = new System.Windows.Forms.Label();
            this.debugPanel.SuspendLayout();
            this.debugGroupBox.SuspendLayout();
            this.appearancePanel.SuspendLayout();
            this.appearanceGroupBox.SuspendLayout();
            this.filePanel.SuspendLayout();
            this.fileGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingslistBox
            // 
            this.settingslistBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.settingslistBox.ForeColor = System.Drawing.Color.Black;
            this.settingslistBox.FormattingEnabled = true;
            this.settingslistBox.Items.AddRange(new object[] {
            "Appearance"});
            this.settingslistBox.Location = new System.Drawing.Point(12, 12);
            this.settingslistBox.Name = "settingslistBox";
            this.settingslistBox.Size = new System.Drawing.Size(145, 316);
            this.settingslistBox.TabIndex = 3;
            this.settingslistBox.SelectedIndexChanged += new System.EventHandler(this.settingslistBox_SelectedIndexChanged);
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.okBtn.ForeColor = System.Drawing.Color.Black;
            this.okBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.okBtn.Location = new System.Drawing.Point(470, 332);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(90, 27);
            this.okBtn.TabIndex = 24;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.okBtn.MouseEnter += new System.EventHandler(this.okBtn_MouseEnter);
            this.okBtn.MouseLeave += new System.EventHandler(this.okBtn_MouseLeave);
            // 
            // testBtn
            // 
            this.testBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.testBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.testBtn.ForeColor = System.Drawing.Color.Black;
            this.testBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.testBtn.Location = new System.Drawing.Point(12, 335);
            this.testBtn.Name = "testBtn";
            this.testBtn.Size = new System.Drawing.Size(85, 27);
            this.testBtn.TabIndex = 23;
            this.testBtn.Text = "Test";
            this.testBtn.UseVisualStyleBackColor = true;
            this.testBtn.Visible = false;
            this.testBtn.Click += new System.EventHandler(this.testBtn_Click);
            // 
            // defaultsBtn
            // 
            this.defaultsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.defaultsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.defaultsBtn.ForeColor = System.Drawing.Color.Black;
            this.defaultsBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.defaultsBtn.Location = new System.Drawing.Point(374, 332);
            this.defaultsBtn.Name = "defaultsBtn";
            this.defaultsBtn.Size = new System.Drawing.Size(90, 27);
            this.defaultsBtn.TabIndex = 22;
            this.defaultsBtn.Text = "Defaults";
            this.defaultsBtn.UseVisualStyleBackColor = true;
            this.defaultsBtn.Visible = false;
            this.defaultsBtn.Click += new System.EventHandler(this.setDefaultsBtn_Click);
            this.defaultsBtn.MouseEnter += new System.EventHandler(this.defaultsBtn_MouseEnter);
            this.defaultsBtn.MouseLeave += new System.EventHandler(this.defaultsBtn_MouseLeave);
            // 
            // debugPanel
            // 
            this.debugPanel.BackColor = System.Drawing.Color.Transparent;
            this.debugPanel.Controls.Add(this.debugGroupBox);
            this.debugPanel.Location = new System.Drawing.Point(569, 12);
            this.debugPanel.Name = "debugPanel";
            this.debugPanel.Size = new System.Drawing.Size(400, 330);
            this.debugPanel.TabIndex = 16;
            this.debugPanel.Visible = false;
            // 
            // debugGroupBox
            // 
            this.debugGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.debugGroupBox.Controls.Add(this.communicationWindowCheckBox);
            this.debugGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.debugGroupBox.ForeColor = System.Drawing.Color.Black;
            this.debugGroupBox.Location = new System.Drawing.Point(4, 6);
            this.debugGroupBox.Name = "debugGroupBox";
            this.debugGroupBox.Size = new System.Drawing.Size(393, 320);
            this.debugGroupBox.TabIndex = 0;
            this.debugGroupBox.TabStop = false;
            this.debugGroupBox.Text = "Debug";
            // 
            // communicationWindowCheckBox
            // 
            this.communicationWindowCheckBox.AutoSize = true;
            this.communicationWindowCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.communicationWindowCheckBox.Location = new System.Drawing.Point(10, 19);
            this.communicationWindowCheckBox.Name = "communicationWindowCheckBox";
            this.communicationWindowCheckBox.Size = new System.Drawing.Size(58, 17);
            this.communicationWindowCheckBox.TabIndex = 0;
            this.communicationWindowCheckBox.Text = "Debug";
            this.communicationWindowCheckBox.UseVisualStyleBackColor = true;
            this.communicationWindowCheckBox.Click += new System.EventHandler(this.communicationWindowCheckBox_Click);
            // 
            // appearancePanel
            // 
            this.appearancePanel.BackColor = System.Drawing.Color.Transparent;
            this.appearancePanel.Controls.Add(this.appearanceGroupBox);
            this.appearancePanel.Location = new System.Drawing.Point(163, 12);
            this.appearancePanel.Name = "appearancePanel";
            this.appearancePanel.Size = new System.Drawing.Size(400, 330);
            this.appearancePanel.TabIndex = 26;
            this.appearancePanel.Visible = false;
            // 
            // appearanceGroupBox
            // 
            this.appearanceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.appearanceGroupBox.Controls.Add(this.languageComboBox);
            this.appearanceGroupBox.Controls.Add(this.languageLbl);
            this.appearanceGroupBox.Controls.Add(this.boldFontCheckBox);
            this.appearanceGroupBox.Controls.Add(this.themeComboBox);
            this.appearanceGroupBox.Controls.Add(this.themeLbl);
            this.appearanceGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.appearanceGroupBox.ForeColor = System.Drawing.Color.Black;
            this.appearanceGroupBox.Location = new System.Drawing.Point(4, 6);
            this.appearanceGroupBox.Name = "appearanceGroupBox";
            this.appearanceGroupBox.Size = new System.Drawing.Size(393, 320);
            this.appearanceGroupBox.TabIndex = 0;
            this.appearanceGroupBox.TabStop = false;
            this.appearanceGroupBox.Text = "Appearance";
            // 
            // languageComboBox
            // 
            this.languageComboBox.BackColor = System.Drawing.Color.White;
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languageComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Location = new System.Drawing.Point(13, 98);
            this.languageComboBox.MaxDropDownItems = 50;
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(250, 21);
            this.languageComboBox.TabIndex = 34;
            this.languageComboBox.SelectionChangeCommitted += new System.EventHandler(this.languageComboBox_SelectionChangeCommitted);
            // 
            // languageLbl
            // 
            this.languageLbl.AutoSize = true;
            this.languageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languageLbl.Location = new System.Drawing.Point(10, 82);
            this.languageLbl.Name = "languageLbl";
            this.languageLbl.Size = new System.Drawing.Size(58, 13);
            this.languageLbl.TabIndex = 33;
            this.languageLbl.Text = "Language:";
            // 
            // boldFontCheckBox
            // 
            this.boldFontCheckBox.AutoSize = true;
            this.boldFontCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldFontCheckBox.Location = new System.Drawing.Point(13, 62);
            this.boldFontCheckBox.Name = "boldFontCheckBox";
            this.boldFontCheckBox.Size = new System.Drawing.Size(71, 17);
            this.boldFontCheckBox.TabIndex = 28;
            this.boldFontCheckBox.Text = "Bold Font";
            this.boldFontCheckBox.UseVisualStyleBackColor = true;
            this.boldFontCheckBox.Click += new System.EventHandler(this.boldFontCheckBox_Click);
            // 
            // themeComboBox
            // 
            this.themeComboBox.BackColor = System.Drawing.Color.White;
            this.themeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.themeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.themeComboBox.FormattingEnabled = true;
            this.themeComboBox.Location = new System.Drawing.Point(13, 35);
            this.themeComboBox.MaxDropDownItems = 50;
            this.themeComboBox.Name = "themeComboBox";
            this.themeComboBox.Size = new System.Drawing.Size(250, 21);
            this.themeComboBox.TabIndex = 8;
            this.themeComboBox.SelectionChangeCommitted += new System.EventHandler(this.themeComboBox_SelectionChangeCommitted);
            // 
            // themeLbl
            // 
            this.themeLbl.AutoSize = true;
            this.themeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeLbl.Location = new System.Drawing.Point(10, 19);
            this.themeLbl.Name = "themeLbl";
            this.themeLbl.Size = new System.Drawing.Size(43, 13);
            this.themeLbl.TabIndex = 4;
            this.themeLbl.Text = "Theme:";
            // 
            // exportSettingsBtn
            // 
            this.exportSettingsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exportSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.exportSettingsBtn.ForeColor = System.Drawing.Color.Black;
            this.exportSettingsBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exportSettingsBtn.Location = new System.Drawing.Point(278, 332);
            this.exportSettingsBtn.Name = "exportSettingsBtn";
            this.exportSettingsBtn.Size = new System.Drawing.Size(90, 27);
            this.exportSettingsBtn.TabIndex = 28;
            this.exportSettingsBtn.Text = "Export";
            this.exportSettingsBtn.UseVisualStyleBackColor = true;
            this.exportSettingsBtn.Click += new System.EventHandler(this.exportSettingsBtn_Click);
            this.exportSettingsBtn.MouseEnter += new System.EventHandler(this.exportSettingsBtn_MouseEnter);
            this.exportSettingsBtn.MouseLeave += new System.EventHandler(this.exportSettingsBtn_MouseLeave);
            // 
            // importSettingsBtn
            // 
            this.importSettingsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.importSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.importSettingsBtn.ForeColor = System.Drawing.Color.Black;
            this.importSettingsBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.importSettingsBtn.Location = new System.Drawing.Point(183, 332);
            this.importSettingsBtn.Name = "importSettingsBtn";
            this.importSettingsBtn.Size = new System.Drawing.Size(90, 27);
            this.importSettingsBtn.TabIndex = 29;
            this.importSettingsBtn.Text = "Import";
            this.importSettingsBtn.UseVisualStyleBackColor = true;
            this.importSettingsBtn.Click += new System.EventHandler(this.importSettingsBtn_Click);
            this.importSettingsBtn.MouseEnter += new System.EventHandler(this.importSettingsBtn_MouseEnter);
            this.importSettingsBtn.MouseLeave += new System.EventHandler(this.importSettingsBtn_MouseLeave);
            // 
            // filePanel
            // 
            this.filePanel.BackColor = System.Drawing.Color.Transparent;
            this.filePanel.Controls.Add(this.fileGroupBox);
            this.filePanel.Location = new System.Drawing.Point(163, 365);
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new System.Drawing.Size(400, 330);
            this.filePanel.TabIndex = 17;
            this.filePanel.Visible = false;
            // 
            // fileGroupBox
            // 
            this.fileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileGroupBox.Controls.Add(this.delimiterComboBox);
            this.fileGroupBox.Controls.Add(this.delimiterLabel);
            this.fileGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fileGroupBox.ForeColor = System.Drawing.Color.Black;
            this.fileGroupBox.Location = new System.Drawing.Point(4, 6);
            this.fileGroupBox.Name = "fileGroupBox";
            this.fileGroupBox.Size = new System.Drawing.Size(393, 320);
            this.fileGroupBox.TabIndex = 0;
            this.fileGroupBox.TabStop = false;
            this.fileGroupBox.Text = "File";
            // 
            // delimiterComboBox
            // 
            this.delimiterComboBox.BackColor = System.Drawing.Color.White;
            this.delimiterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.delimiterComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delimiterComboBox.ForeColor = System.Drawing.Color.Maroon;
            this.delimiterComboBox.FormattingEnabled = true;
            this.delimiterComboBox.Location = new System.Drawing.Point(13, 35);
            this.delimiterComboBox.MaxDropDownItems = 50;
            this.delimiterComboBox.Name = "delimiterComboBox";
            this.delimiterComboBox.Size = new System.Drawing.Size(250, 21);
            this.delimiterComboBox.TabIndex = 35;
            this.delimiterComboBox.SelectionChangeCommitted += new System.EventHandler(this.delimiterComboBox_SelectionChangeCommitted);
            // 
            // delimiterLabel
            // 
            this.delimiterLabel.AutoSize = true;
            this.delimiterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delimiterLabel.Location = new System.Drawing.Point(10, 19);
            this.delimiterLabel.Name = "delimiterLabel";
            this.delimiterLabel.Size = new System.Drawing.Size(50, 13);
            this.delimiterLabel.TabIndex = 5;
            this.delimiterLabel.Text = "Delimiter:";
            // 
            // settingsForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1444, 1076);
            this.Controls.Add(this.filePanel);
            this.Controls.Add(this.importSettingsBtn);
            this.Controls.Add(this.exportSettingsBtn);
            this.Controls.Add(this.appearancePanel);
            this.Controls.Add(this.debugPanel);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.testBtn);
            this.Controls.Add(this.defaultsBtn);
            this.Controls.Add(this.settingslistBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "settingsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.settingsForm_FormClosing);
            this.debugPanel.ResumeLayout(false);
            this.debugGroupBox.ResumeLayout(false);
            this.debugGroupBox.PerformLayout();
            this.appearancePanel.ResumeLayout(false);
            this.appearanceGroupBox.ResumeLayout(false);
            this.appearanceGroupBox.PerformLayout();
            this.filePanel.ResumeLayout(false);
            this.fileGroupBox.ResumeLayout(false);
            this.fileGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox settingslistBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button testBtn;
        private System.Windows.Forms.Button defaultsBtn;
        private System.Windows.Forms.Panel debugPanel;
        private System.Windows.Forms.GroupBox debugGroupBox;
        private System.Windows.Forms.Panel appearancePanel;
        private System.Windows.Forms.GroupBox appearanceGroupBox;
        public System.Windows.Forms.ComboBox themeComboBox;
        private System.Windows.Forms.Label themeLbl;
        private System.Windows.Forms.CheckBox boldFontCheckBox;
        private System.Windows.Forms.Button exportSettingsBtn;
        private System.Windows.Forms.Button importSettingsBtn;
        private System.Windows.Forms.Label languageLbl;
        public System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.CheckBox communicationWindowCheckBox;
        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.GroupBox fileGroupBox;
        public System.Windows.Forms.ComboBox delimiterComboBox;
        private System.Windows.Forms.Label delimiterLabel;
    }
}
