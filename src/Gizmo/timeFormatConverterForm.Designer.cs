using System;
using System.Collections.Generic;
using System.Resources;

namespace Gizmo
{
    partial class timeFormatConverterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(timeFormatConverterForm));
            this.convertBtn = new System.Windows.Forms.Button();
            this.inputSelectTimeFormatLbl = new System.Windows.Forms.Label();
            this.inputTimeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.inputExamplePanel = new System.Windows.Forms.Panel();
            this.inputExampleLbl2 = new System.Windows.Forms.Label();
            this.inputExampleLbl = new System.Windows.Forms.Label();
            this.inputSelectDateFormatLbl = new System.Windows.Forms.Label();
            this.inputDateFormatComboBox = new System.Windows.Forms.ComboBox();
            this.inputGroupBox = new System.Windows.Forms.GroupBox();
            this.outputGroupBox = new System.Windows.Forms.GroupBox();
            this.outputSelectDateFormatLbl = new System.Windows.Forms.Label();
            this.outputDateFormatComboBox = new System.Windows.Forms.ComboBox();
            this.outputExamplePanel = new System.Windows.Forms.Panel();
            this.outputExampleLbl2 = new System.Windows.Forms.Label();
            this.outputTimeFormatComboBox = new System.Windows.Forms.ComboBox();
            this.outputExampleLbl = new System.Windows.Forms.Label();
            this.outputSelectTimeFormatLbl = new System.Windows.Forms.Label();
            this.inputExamplePanel.SuspendLayout();
            this.inputGroupBox.SuspendLayout();
            this.outputGroupBox.SuspendLayout();
            this.outputExamplePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // convertBtn
            // 
            this.convertBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.convertBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.convertBtn.ForeColor = System.Drawing.Color.Black;
            this.convertBtn.Location = new System.Drawing.Point(343, 178);
            this.convertBtn.Name = "convertBtn";
            this.convertBtn.Size = new System.Drawing.Size(75, 27);
            this.convertBtn.TabIndex = 142;
            this.convertBtn.Text = "Convert";
            this.convertBtn.UseVisualStyleBackColor = true;
            this.convertBtn.Click += new System.EventHandler(this.convertBtn_Click);
            // 
            // inputSelectTimeFormatLbl
            // 
            this.inputSelectTimeFormatLbl.AutoSize = true;
            this.inputSelectTimeFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.inputSelectTimeFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputSelectTimeFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.inputSelectTimeFormatLbl.Location = new System.Drawing.Point(12, 63);
            this.inputSelectTimeFormatLbl.Name = "inputSelectTimeFormatLbl";
            this.inputSelectTimeFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.inputSelectTimeFormatLbl.TabIndex = 154;
            this.inputSelectTimeFormatLbl.Text = "Select Time Format";
            // 
            // inputTimeFormatComboBox
            // 
            this.inputTimeFormatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputTimeFormatComboBox.FormattingEnabled = true;
            this.inputTimeFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.inputTimeFormatComboBox.Location = new System.Drawing.Point(15, 79);
            this.inputTimeFormatComboBox.Name = "inputTimeFormatComboBox";
            this.inputTimeFormatComboBox.Size = new System.Drawing.Size(170, 21);
            this.inputTimeFormatComboBox.TabIndex = 153;
            this.inputTimeFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.inputTimeFormatComboBox_SelectionChangeCommitted);
            // 
            // inputExamplePanel
            // 
            this.inputExamplePanel.BackColor = System.Drawing.Color.Black;
            this.inputExamplePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("inputExamplePanel.BackgroundImage")));
            this.inputExamplePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.inputExamplePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inputExamplePanel.Controls.Add(this.inputExampleLbl2);
            this.inputExamplePanel.Location = new System.Drawing.Point(15, 119);
            this.inputExamplePanel.Name = "inputExamplePanel";
            this.inputExamplePanel.Size = new System.Drawing.Size(170, 20);
            this.inputExamplePanel.TabIndex = 152;
            // 
            // inputExampleLbl2
            // 
            this.inputExampleLbl2.AutoSize = true;
            this.inputExampleLbl2.BackColor = System.Drawing.Color.Transparent;
            this.inputExampleLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.inputExampleLbl2.ForeColor = System.Drawing.Color.White;
            this.inputExampleLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.inputExampleLbl2.Location = new System.Drawing.Point(1, 3);
            this.inputExampleLbl2.Name = "inputExampleLbl2";
            this.inputExampleLbl2.Size = new System.Drawing.Size(54, 13);
            this.inputExampleLbl2.TabIndex = 96;
            this.inputExampleLbl2.Text = "Example";
            // 
            // inputExampleLbl
            // 
            this.inputExampleLbl.AutoSize = true;
            this.inputExampleLbl.BackColor = System.Drawing.Color.Transparent;
            this.inputExampleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputExampleLbl.ForeColor = System.Drawing.Color.Black;
            this.inputExampleLbl.Location = new System.Drawing.Point(12, 103);
            this.inputExampleLbl.Name = "inputExampleLbl";
            this.inputExampleLbl.Size = new System.Drawing.Size(47, 13);
            this.inputExampleLbl.TabIndex = 151;
            this.inputExampleLbl.Text = "Example";
            // 
            // inputSelectDateFormatLbl
            // 
            this.inputSelectDateFormatLbl.AutoSize = true;
            this.inputSelectDateFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.inputSelectDateFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputSelectDateFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.inputSelectDateFormatLbl.Location = new System.Drawing.Point(12, 19);
            this.inputSelectDateFormatLbl.Name = "inputSelectDateFormatLbl";
            this.inputSelectDateFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.inputSelectDateFormatLbl.TabIndex = 150;
            this.inputSelectDateFormatLbl.Text = "Select Date Format";
            // 
            // inputDateFormatComboBox
            // 
            this.inputDateFormatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputDateFormatComboBox.FormattingEnabled = true;
            this.inputDateFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.inputDateFormatComboBox.Location = new System.Drawing.Point(15, 35);
            this.inputDateFormatComboBox.Name = "inputDateFormatComboBox";
            this.inputDateFormatComboBox.Size = new System.Drawing.Size(170, 21);
            this.inputDateFormatComboBox.TabIndex = 149;
            this.inputDateFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.inputDateFormatComboBox_SelectionChangeCommitted);
            // 
            // inputGroupBox
            // 
            this.inputGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.inputGroupBox.Controls.Add(this.inputSelectDateFormatLbl);
            this.inputGroupBox.Controls.Add(this.inputDateFormatComboBox);
            this.inputGroupBox.Controls.Add(this.inputExamplePanel);
            this.inputGroupBox.Controls.Add(this.inputTimeFormatComboBox);
            this.inputGroupBox.Controls.Add(this.inputExampleLbl);
            this.inputGroupBox.Controls.Add(this.inputSelectTimeFormatLbl);
            this.inputGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputGroupBox.Location = new System.Drawing.Point(12, 12);
            this.inputGroupBox.Name = "inputGroupBox";
            this.inputGroupBox.Size = new System.Drawing.Size(200, 160);
            this.inputGroupBox.TabIndex = 155;
            this.inputGroupBox.TabStop = false;
            this.inputGroupBox.Text = "Input";
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.outputGroupBox.Controls.Add(this.outputSelectDateFormatLbl);
            this.outputGroupBox.Controls.Add(this.outputDateFormatComboBox);
            this.outputGroupBox.Controls.Add(this.outputExamplePanel);
            this.outputGroupBox.Controls.Add(this.outputTimeFormatComboBox);
            this.outputGroupBox.Controls.Add(this.outputExampleLbl);
            this.outputGroupBox.Controls.Add(this.outputSelectTimeFormatLbl);
            this.outputGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputGroupBox.Location = new System.Drawing.Point(218, 12);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new System.Drawing.Size(200, 160);
            this.outputGroupBox.TabIndex = 156;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "Output";
            // 
            // outputSelectDateFormatLbl
            // 
            this.outputSelectDateFormatLbl.AutoSize = true;
            this.outputSelectDateFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.outputSelectDateFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputSelectDateFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.outputSelectDateFormatLbl.Location = new System.Drawing.Point(12, 19);
            this.outputSelectDateFormatLbl.Name = "outputSelectDateFormatLbl";
            this.outputSelectDateFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.outputSelectDateFormatLbl.TabIndex = 156;
            this.outputSelectDateFormatLbl.Text = "Select Date Format";
            // 
            // outputDateFormatComboBox
            // 
            this.outputDateFormatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputDateFormatComboBox.FormattingEnabled = true;
            this.outputDateFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.outputDateFormatComboBox.Location = new System.Drawing.Point(15, 35);
            this.outputDateFormatComboBox.Name = "outputDateFormatComboBox";
            this.outputDateFormatComboBox.Size = new System.Drawing.Size(170, 21);
            this.outputDateFormatComboBox.TabIndex = 155;
            this.outputDateFormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.outputDateFormatComboBox_SelectionChangeCommitted);
            // 
            // outputExamplePanel
            // 
            this.outputExamplePanel.BackColor = System.Drawing.Color.Black;
            this.outputExamplePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("outputExamplePanel.BackgroundImage")));
            this.outputExamplePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.outputExamplePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.outputExamplePanel.Controls.Add(this.outputExampleLbl2);
            this.outputExamplePanel.Location = new System.Drawing.Point(15, 119);
            this.outputExamplePanel.Name = "outputExamplePanel";
            this.outputExamplePanel.Size = new System.Drawing.Size(170, 20);
            this.outputExamplePanel.TabIndex = 158;
            // 
            // outputExampleLbl2
            // 
            this.outputExampleLbl2.AutoSize = true;
            this.outputExampleLbl2.BackColor = System.Drawing.Color.Transparent;
            this.outputExampleLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.outputExampleLbl2.ForeColor = System.Drawing.Color.White;
            this.outputExampleLbl2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.outputExampleLbl2.Location = new System.Drawing.Point(1, 3);
            this.outputExampleLbl2.Name = "outputExampleLbl2";
            this.outputExampleLbl2.Size = new System.Drawing.Size(54, 13);
            this.outputExampleLbl2.TabIndex = 96;
            this.outputExampleLbl2.Text = "Example";
            // 
            // outputTimeFormatComboBox
            // 
            this.outputTimeFormatComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputTimeFormatComboBox.FormattingEnabled = true;
            this.outputTimeFormatComboBox.Items.AddRange(new object[] {
            "yyyy/MM/dd HH:mm:ss",
            "MM/dd/yyyy HH:mm:ss"});
            this.outputTimeFormatComboBox.Location = new System.Drawing.Point(15, 79);
            this.outputTimeFormatComboBox.Name = "outputTimeFormatComboBox";
            this.outputTimeFormatComboBox.Size = new System.Drawing.Size(170, 21);
            this.outputTimeFormatComboBox.TabIndex = 159;
            this.outputTimeFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.outputTimeFormatComboBox_SelectedIndexChanged);
            // 
            // outputExampleLbl
            // 
            this.outputExampleLbl.AutoSize = true;
            this.outputExampleLbl.BackColor = System.Drawing.Color.Transparent;
            this.outputExampleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputExampleLbl.ForeColor = System.Drawing.Color.Black;
            this.outputExampleLbl.Location = new System.Drawing.Point(12, 103);
            this.outputExampleLbl.Name = "outputExampleLbl";
            this.outputExampleLbl.Size = new System.Drawing.Size(47, 13);
            this.outputExampleLbl.TabIndex = 157;
            this.outputExampleLbl.Text = "Example";
            // 
            // outputSelectTimeFormatLbl
            // 
            this.outputSelectTimeFormatLbl.AutoSize = true;
            this.outputSelectTimeFormatLbl.BackColor = System.Drawing.Color.Transparent;
            this.outputSelectTimeFormatLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputSelectTimeFormatLbl.ForeColor = System.Drawing.Color.Black;
            this.outputSelectTimeFormatLbl.Location = new System.Drawing.Point(12, 63);
            this.outputSelectTimeFormatLbl.Name = "outputSelectTimeFormatLbl";
            this.outputSelectTimeFormatLbl.Size = new System.Drawing.Size(98, 13);
            this.outputSelectTimeFormatLbl.TabIndex = 160;
            this.outputSelectTimeFormatLbl.Text = "Select Time Format";
            // 
            // timeFormatConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(430, 216);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.inputGroupBox);
            this.Controls.Add(this.convertBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "timeFormatConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "timeFormatConverterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.timeFormatConverterForm_FormClosing);
            this.inputExamplePanel.ResumeLayout(false);
            this.inputExamplePanel.PerformLayout();
            this.inputGroupBox.ResumeLayout(false);
            this.inputGroupBox.PerformLayout();
            this.outputGroupBox.ResumeLayout(false);
            this.outputGroupBox.PerformLayout();
            this.outputExamplePanel.ResumeLayout(false);
            this.outputExamplePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button convertBtn;
		private System.Windows.Forms.Label inputSelectTimeFormatLbl;
		private System.Windows.Forms.ComboBox inputTimeFormatComboBox;
		private System.Windows.Forms.Panel inputExamplePanel;
		private System.Windows.Forms.Label inputExampleLbl2;
		private System.Windows.Forms.Label inputExampleLbl;
		private System.Windows.Forms.Label inputSelectDateFormatLbl;
		private System.Windows.Forms.ComboBox inputDateFormatComboBox;
		private System.Windows.Forms.GroupBox inputGroupBox;
		private System.Windows.Forms.GroupBox outputGroupBox;
		private System.Windows.Forms.Label outputSelectDateFormatLbl;
		private System.Windows.Forms.ComboBox outputDateFormatComboBox;
		private System.Windows.Forms.Panel outputExamplePanel;
		private System.Windows.Forms.Label outputExampleLbl2;
		private System.Windows.Forms.ComboBox outputTimeFormatComboBox;
		private System.Windows.Forms.Label outputExampleLbl;
		private System.Windows.Forms.Label outputSelectTimeFormatLbl;
    }
}
