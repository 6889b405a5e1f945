namespace Gizmo
{
    partial class mainForm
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
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.openBtn = new System.Windows.Forms.Button();
            this.saveAsBtn = new System.Windows.Forms.Button();
            this.deleteColumnsBtn = new System.Windows.Forms.Button();
            this.combineColumnsBtn = new System.Windows.Forms.Button();
            this.swapColumnsBtn = new System.Windows.Forms.Button();
            this.renameBtn = new System.Windows.Forms.Button();
            this.realToElapsedBtn = new System.Windows.Forms.Button();
            this.elapsedToRealBtn = new System.Windows.Forms.Button();
            this.unitConverterBtn = new System.Windows.Forms.Button();
            this.adjusterBtn = new System.Windows.Forms.Button();
            this.filterBtn = new System.Windows.Forms.Button();
            this.timeFormatConverterBtn = new System.Windows.Forms.Button();
            this.preferencesBtn = new System.Windows.Forms.Button();
            this.aboutBtn = new System.Windows.Forms.Button();
            this.columnListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.unitsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dataPointsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.separatorLbl = new System.Windows.Forms.Label();
            this.separatorTextBox = new System.Windows.Forms.TextBox();
            this.newNameLbl = new System.Windows.Forms.Label();
            this.newNameTextBox = new System.Windows.Forms.TextBox();
            this.newUnitsLbl = new System.Windows.Forms.Label();
            this.newUnitsTextBox = new System.Windows.Forms.TextBox();
            this.manualCheckBox = new System.Windows.Forms.CheckBox();
            this.headerLinesLbl = new System.Windows.Forms.Label();
            this.headerLinesEdit = new System.Windows.Forms.NumericUpDown();
            this.columnCountLbl = new System.Windows.Forms.Label();
            this.columnCountEdit = new System.Windows.Forms.NumericUpDown();
            this.headerLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerLinesEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnCountEdit)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonPanel.Controls.Add(this.openBtn);
            this.buttonPanel.Controls.Add(this.saveAsBtn);
            this.buttonPanel.Controls.Add(this.deleteColumnsBtn);
            this.buttonPanel.Controls.Add(this.combineColumnsBtn);
            this.buttonPanel.Controls.Add(this.swapColumnsBtn);
            this.buttonPanel.Controls.Add(this.renameBtn);
            this.buttonPanel.Controls.Add(this.realToElapsedBtn);
            this.buttonPanel.Controls.Add(this.elapsedToRealBtn);
            this.buttonPanel.Controls.Add(this.unitConverterBtn);
            this.buttonPanel.Controls.Add(this.adjusterBtn);
            this.buttonPanel.Controls.Add(this.filterBtn);
            this.buttonPanel.Controls.Add(this.timeFormatConverterBtn);
            this.buttonPanel.Controls.Add(this.preferencesBtn);
            this.buttonPanel.Controls.Add(this.aboutBtn);
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.buttonPanel.Location = new System.Drawing.Point(12, 12);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(176, 440);
            this.buttonPanel.TabIndex = 0;
            this.buttonPanel.WrapContents = false;
            // 
            // openBtn
            // 
            this.openBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.openBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.openBtn.ForeColor = System.Drawing.Color.Black;
            this.openBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(170, 27);
            this.openBtn.TabIndex = 0;
            this.openBtn.UseVisualStyleBackColor = true;
            this.openBtn.Click += new System.EventHandler(this.openBtn_Click);
            // 
            // saveAsBtn
            // 
            this.saveAsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveAsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.saveAsBtn.ForeColor = System.Drawing.Color.Black;
            this.saveAsBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.saveAsBtn.Name = "saveAsBtn";
            this.saveAsBtn.Size = new System.Drawing.Size(170, 27);
            this.saveAsBtn.TabIndex = 1;
            this.saveAsBtn.UseVisualStyleBackColor = true;
            this.saveAsBtn.Click += new System.EventHandler(this.saveAsBtn_Click);
            // 
            // deleteColumnsBtn
            // 
            this.deleteColumnsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteColumnsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.deleteColumnsBtn.ForeColor = System.Drawing.Color.Black;
            this.deleteColumnsBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.deleteColumnsBtn.Name = "deleteColumnsBtn";
            this.deleteColumnsBtn.Size = new System.Drawing.Size(170, 27);
            this.deleteColumnsBtn.TabIndex = 2;
            this.deleteColumnsBtn.UseVisualStyleBackColor = true;
            this.deleteColumnsBtn.Click += new System.EventHandler(this.deleteColumnsBtn_Click);
            // 
            // combineColumnsBtn
            // 
            this.combineColumnsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.combineColumnsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.combineColumnsBtn.ForeColor = System.Drawing.Color.Black;
            this.combineColumnsBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.combineColumnsBtn.Name = "combineColumnsBtn";
            this.combineColumnsBtn.Size = new System.Drawing.Size(170, 27);
            this.combineColumnsBtn.TabIndex = 3;
            this.combineColumnsBtn.UseVisualStyleBackColor = true;
            this.combineColumnsBtn.Click += new System.EventHandler(this.combineColumnsBtn_Click);
            // 
            // swapColumnsBtn
            // 
            this.swapColumnsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.swapColumnsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.swapColumnsBtn.ForeColor = System.Drawing.Color.Black;
            this.swapColumnsBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.swapColumnsBtn.Name = "swapColumnsBtn";
            this.swapColumnsBtn.Size = new System.Drawing.Size(170, 27);
            this.swapColumnsBtn.TabIndex = 4;
            this.swapColumnsBtn.UseVisualStyleBackColor = true;
            this.swapColumnsBtn.Click += new System.EventHandler(this.swapColumnsBtn_Click);
            // 
            // renameBtn
            // 
            this.renameBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.renameBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.renameBtn.ForeColor = System.Drawing.Color.Black;
            this.renameBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.renameBtn.Name = "renameBtn";
            this.renameBtn.Size = new System.Drawing.Size(170, 27);
            this.renameBtn.TabIndex = 5;
            this.renameBtn.UseVisualStyleBackColor = true;
            this.renameBtn.Click += new System.EventHandler(this.renameBtn_Click);
            // 
            // realToElapsedBtn
            // 
            this.realToElapsedBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.realToElapsedBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.realToElapsedBtn.ForeColor = System.Drawing.Color.Black;
            this.realToElapsedBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.realToElapsedBtn.Name = "realToElapsedBtn";
            this.realToElapsedBtn.Size = new System.Drawing.Size(170, 27);
            this.realToElapsedBtn.TabIndex = 6;
            this.realToElapsedBtn.UseVisualStyleBackColor = true;
            this.realToElapsedBtn.Click += new System.EventHandler(this.realToElapsedBtn_Click);
            // 
            // elapsedToRealBtn
            // 
            this.elapsedToRealBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.elapsedToRealBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.elapsedToRealBtn.ForeColor = System.Drawing.Color.Black;
            this.elapsedToRealBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.elapsedToRealBtn.Name = "elapsedToRealBtn";
            this.elapsedToRealBtn.Size = new System.Drawing.Size(170, 27);
            this.elapsedToRealBtn.TabIndex = 7;
            this.elapsedToRealBtn.UseVisualStyleBackColor = true;
            this.elapsedToRealBtn.Click += new System.EventHandler(this.elapsedToRealBtn_Click);
            // 
            // unitConverterBtn
            // 
            this.unitConverterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.unitConverterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.unitConverterBtn.ForeColor = System.Drawing.Color.Black;
            this.unitConverterBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.unitConverterBtn.Name = "unitConverterBtn";
            this.unitConverterBtn.Size = new System.Drawing.Size(170, 27);
            this.unitConverterBtn.TabIndex = 8;
            this.unitConverterBtn.UseVisualStyleBackColor = true;
            this.unitConverterBtn.Click += new System.EventHandler(this.unitConverterBtn_Click);
            // 
            // adjusterBtn
            // 
            this.adjusterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.adjusterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.adjusterBtn.ForeColor = System.Drawing.Color.Black;
            this.adjusterBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.adjusterBtn.Name = "adjusterBtn";
            this.adjusterBtn.Size = new System.Drawing.Size(170, 27);
            this.adjusterBtn.TabIndex = 9;
            this.adjusterBtn.UseVisualStyleBackColor = true;
            this.adjusterBtn.Click += new System.EventHandler(this.adjusterBtn_Click);
            // 
            // filterBtn
            // 
            this.filterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.filterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.filterBtn.ForeColor = System.Drawing.Color.Black;
            this.filterBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(170, 27);
            this.filterBtn.TabIndex = 10;
            this.filterBtn.UseVisualStyleBackColor = true;
            this.filterBtn.Click += new System.EventHandler(this.filterBtn_Click);
            // 
            // timeFormatConverterBtn
            // 
            this.timeFormatConverterBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.timeFormatConverterBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.timeFormatConverterBtn.ForeColor = System.Drawing.Color.Black;
            this.timeFormatConverterBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.timeFormatConverterBtn.Name = "timeFormatConverterBtn";
            this.timeFormatConverterBtn.Size = new System.Drawing.Size(170, 27);
            this.timeFormatConverterBtn.TabIndex = 11;
            this.timeFormatConverterBtn.UseVisualStyleBackColor = true;
            this.timeFormatConverterBtn.Click += new System.EventHandler(this.timeFormatConverterBtn_Click);
            // 
            // preferencesBtn
            // 
            this.preferencesBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.preferencesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.preferencesBtn.ForeColor = System.Drawing.Color.Black;
            this.preferencesBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.preferencesBtn.Name = "preferencesBtn";
            this.preferencesBtn.Size = new System.Drawing.Size(170, 27);
            this.preferencesBtn.TabIndex = 12;
            this.preferencesBtn.UseVisualStyleBackColor = true;
            this.preferencesBtn.Click += new System.EventHandler(this.preferencesBtn_Click);
            // 
            // aboutBtn
            // 
            this.aboutBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aboutBtn.ForeColor = System.Drawing.Color.Black;
            this.aboutBtn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.aboutBtn.Name = "aboutBtn";
            this.aboutBtn.Size = new System.Drawing.Size(170, 27);
            this.aboutBtn.TabIndex = 13;
            this.aboutBtn.UseVisualStyleBackColor = true;
            this.aboutBtn.Click += new System.EventHandler(this.aboutBtn_Click);
            // 
            // columnListView
            // 
            this.columnListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.columnListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.unitsColumnHeader,
            this.dataPointsColumnHeader});
            this.columnListView.FullRowSelect = true;
            this.columnListView.HideSelection = false;
            this.columnListView.Location = new System.Drawing.Point(200, 12);
            this.columnListView.Name = "columnListView";
            this.columnListView.Size = new System.Drawing.Size(488, 298);
            this.columnListView.TabIndex = 1;
            this.columnListView.UseCompatibleStateImageBehavior = false;
            this.columnListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Width = 200;
            // 
            // unitsColumnHeader
            // 
            this.unitsColumnHeader.Width = 150;
            // 
            // dataPointsColumnHeader
            // 
            this.dataPointsColumnHeader.Width = 110;
            // 
            // separatorLbl
            // 
            this.separatorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.separatorLbl.AutoSize = true;
            this.separatorLbl.BackColor = System.Drawing.Color.Transparent;
            this.separatorLbl.Location = new System.Drawing.Point(200, 318);
            this.separatorLbl.Name = "separatorLbl";
            this.separatorLbl.Size = new System.Drawing.Size(35, 13);
            // 
            // separatorTextBox
            // 
            this.separatorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.separatorTextBox.Location = new System.Drawing.Point(200, 334);
            this.separatorTextBox.Name = "separatorTextBox";
            this.separatorTextBox.Size = new System.Drawing.Size(60, 20);
            this.separatorTextBox.TabIndex = 2;
            // 
            // newNameLbl
            // 
            this.newNameLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newNameLbl.AutoSize = true;
            this.newNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.newNameLbl.Location = new System.Drawing.Point(270, 318);
            this.newNameLbl.Name = "newNameLbl";
            this.newNameLbl.Size = new System.Drawing.Size(35, 13);
            // 
            // newNameTextBox
            // 
            this.newNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newNameTextBox.Location = new System.Drawing.Point(270, 334);
            this.newNameTextBox.Name = "newNameTextBox";
            this.newNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.newNameTextBox.TabIndex = 3;
            // 
            // newUnitsLbl
            // 
            this.newUnitsLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newUnitsLbl.AutoSize = true;
            this.newUnitsLbl.BackColor = System.Drawing.Color.Transparent;
            this.newUnitsLbl.Location = new System.Drawing.Point(480, 318);
            this.newUnitsLbl.Name = "newUnitsLbl";
            this.newUnitsLbl.Size = new System.Drawing.Size(35, 13);
            // 
            // newUnitsTextBox
            // 
            this.newUnitsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newUnitsTextBox.Location = new System.Drawing.Point(480, 334);
            this.newUnitsTextBox.Name = "newUnitsTextBox";
            this.newUnitsTextBox.Size = new System.Drawing.Size(208, 20);
            this.newUnitsTextBox.TabIndex = 4;
            // 
            // manualCheckBox
            // 
            this.manualCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.manualCheckBox.AutoSize = true;
            this.manualCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.manualCheckBox.Location = new System.Drawing.Point(200, 385);
            this.manualCheckBox.Name = "manualCheckBox";
            this.manualCheckBox.Size = new System.Drawing.Size(61, 17);
            this.manualCheckBox.TabIndex = 5;
            this.manualCheckBox.UseVisualStyleBackColor = false;
            // 
            // headerLinesLbl
            // 
            this.headerLinesLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLinesLbl.AutoSize = true;
            this.headerLinesLbl.BackColor = System.Drawing.Color.Transparent;
            this.headerLinesLbl.Location = new System.Drawing.Point(300, 366);
            this.headerLinesLbl.Name = "headerLinesLbl";
            this.headerLinesLbl.Size = new System.Drawing.Size(35, 13);
            // 
            // headerLinesEdit
            // 
            this.headerLinesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLinesEdit.Location = new System.Drawing.Point(300, 382);
            this.headerLinesEdit.Name = "headerLinesEdit";
            this.headerLinesEdit.Size = new System.Drawing.Size(100, 20);
            this.headerLinesEdit.TabIndex = 6;
            // 
            // columnCountLbl
            // 
            this.columnCountLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.columnCountLbl.AutoSize = true;
            this.columnCountLbl.BackColor = System.Drawing.Color.Transparent;
            this.columnCountLbl.Location = new System.Drawing.Point(420, 366);
            this.columnCountLbl.Name = "columnCountLbl";
            this.columnCountLbl.Size = new System.Drawing.Size(35, 13);
            // 
            // columnCountEdit
            // 
            this.columnCountEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.columnCountEdit.Location = new System.Drawing.Point(420, 382);
            this.columnCountEdit.Name = "columnCountEdit";
            this.columnCountEdit.Size = new System.Drawing.Size(100, 20);
            this.columnCountEdit.TabIndex = 7;
            this.columnCountEdit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // headerLayoutComboBox
            // 
            this.headerLayoutComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLayoutComboBox.Location = new System.Drawing.Point(530, 382);
            this.headerLayoutComboBox.Name = "headerLayoutComboBox";
            this.headerLayoutComboBox.Size = new System.Drawing.Size(158, 20);
            this.headerLayoutComboBox.TabIndex = 8;
            this.headerLayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.headerLayoutComboBox.FormattingEnabled = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 468);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(700, 22);
            this.statusStrip.TabIndex = 9;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(583, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(700, 490);
            this.Controls.Add(this.headerLayoutComboBox);
            this.Controls.Add(this.columnCountEdit);
            this.Controls.Add(this.columnCountLbl);
            this.Controls.Add(this.headerLinesEdit);
            this.Controls.Add(this.headerLinesLbl);
            this.Controls.Add(this.manualCheckBox);
            this.Controls.Add(this.newUnitsTextBox);
            this.Controls.Add(this.newUnitsLbl);
            this.Controls.Add(this.newNameTextBox);
            this.Controls.Add(this.newNameLbl);
            this.Controls.Add(this.separatorTextBox);
            this.Controls.Add(this.separatorLbl);
            this.Controls.Add(this.columnListView);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.statusStrip);
            this.MinimumSize = new System.Drawing.Size(716, 528);
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gizmo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerLinesEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnCountEdit)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button openBtn;
        private System.Windows.Forms.Button saveAsBtn;
        private System.Windows.Forms.Button deleteColumnsBtn;
        private System.Windows.Forms.Button combineColumnsBtn;
        private System.Windows.Forms.Button swapColumnsBtn;
        private System.Windows.Forms.Button renameBtn;
        private System.Windows.Forms.Button realToElapsedBtn;
        private System.Windows.Forms.Button elapsedToRealBtn;
        private System.Windows.Forms.Button unitConverterBtn;
        private System.Windows.Forms.Button adjusterBtn;
        private System.Windows.Forms.Button filterBtn;
        private System.Windows.Forms.Button timeFormatConverterBtn;
        private System.Windows.Forms.Button preferencesBtn;
        private System.Windows.Forms.Button aboutBtn;
        private System.Windows.Forms.ListView columnListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader unitsColumnHeader;
        private System.Windows.Forms.ColumnHeader dataPointsColumnHeader;
        private System.Windows.Forms.Label separatorLbl;
        private System.Windows.Forms.TextBox separatorTextBox;
        private System.Windows.Forms.Label newNameLbl;
        private System.Windows.Forms.TextBox newNameTextBox;
        private System.Windows.Forms.Label newUnitsLbl;
        private System.Windows.Forms.TextBox newUnitsTextBox;
        private System.Windows.Forms.CheckBox manualCheckBox;
        private System.Windows.Forms.Label headerLinesLbl;
        private System.Windows.Forms.NumericUpDown headerLinesEdit;
        private System.Windows.Forms.Label columnCountLbl;
        private System.Windows.Forms.NumericUpDown columnCountEdit;
        private System.Windows.Forms.ComboBox headerLayoutComboBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
