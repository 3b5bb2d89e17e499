namespace PCAxxessUpdater
{
    partial class FirmwareUpdateChoiceDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateChoiceDialog));
            this.labelChooserSubtitle = new System.Windows.Forms.Label();
            this.radioButtonAltOption1 = new System.Windows.Forms.RadioButton();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonAltOption2 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption3 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption4 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption5 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption6 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption7 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption8 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption9 = new System.Windows.Forms.RadioButton();
            this.radioButtonAltOption10 = new System.Windows.Forms.RadioButton();
            this.timerUpdateTimeout = new System.Windows.Forms.Timer(this.components);
            this.labelTimeRemaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelChooserSubtitle
            // 
            this.labelChooserSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.labelChooserSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChooserSubtitle.ForeColor = System.Drawing.Color.White;
            this.labelChooserSubtitle.Location = new System.Drawing.Point(17, 16);
            this.labelChooserSubtitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelChooserSubtitle.Name = "labelChooserSubtitle";
            this.labelChooserSubtitle.Size = new System.Drawing.Size(345, 50);
            this.labelChooserSubtitle.TabIndex = 0;
            this.labelChooserSubtitle.Text = "Please choose a firmware based on the vehicle your Axxess Interface product will be installed in. ";
            this.labelChooserSubtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioButtonAltOption1
            // 
            this.radioButtonAltOption1.AutoSize = true;
            this.radioButtonAltOption1.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption1.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption1.Location = new System.Drawing.Point(17, 94);
            this.radioButtonAltOption1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption1.Name = "radioButtonAltOption1";
            this.radioButtonAltOption1.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption1.TabIndex = 1;
            this.radioButtonAltOption1.TabStop = true;
            this.radioButtonAltOption1.Text = "OPTION 1";
            this.radioButtonAltOption1.UseVisualStyleBackColor = false;
            // 
            // buttonSelect
            // 
            this.buttonSelect.BackColor = System.Drawing.Color.DarkGray;
            this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelect.ForeColor = System.Drawing.Color.White;
            this.buttonSelect.Location = new System.Drawing.Point(16, 377);
            this.buttonSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(164, 41);
            this.buttonSelect.TabIndex = 11;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.DarkGray;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(188, 377);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(175, 41);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // radioButtonAltOption2
            // 
            this.radioButtonAltOption2.AutoSize = true;
            this.radioButtonAltOption2.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption2.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption2.Location = new System.Drawing.Point(17, 122);
            this.radioButtonAltOption2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption2.Name = "radioButtonAltOption2";
            this.radioButtonAltOption2.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption2.TabIndex = 13;
            this.radioButtonAltOption2.TabStop = true;
            this.radioButtonAltOption2.Text = "OPTION 2";
            this.radioButtonAltOption2.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption3
            // 
            this.radioButtonAltOption3.AutoSize = true;
            this.radioButtonAltOption3.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption3.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption3.Location = new System.Drawing.Point(17, 150);
            this.radioButtonAltOption3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption3.Name = "radioButtonAltOption3";
            this.radioButtonAltOption3.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption3.TabIndex = 14;
            this.radioButtonAltOption3.TabStop = true;
            this.radioButtonAltOption3.Text = "OPTION 3";
            this.radioButtonAltOption3.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption4
            // 
            this.radioButtonAltOption4.AutoSize = true;
            this.radioButtonAltOption4.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption4.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption4.Location = new System.Drawing.Point(17, 178);
            this.radioButtonAltOption4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption4.Name = "radioButtonAltOption4";
            this.radioButtonAltOption4.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption4.TabIndex = 15;
            this.radioButtonAltOption4.TabStop = true;
            this.radioButtonAltOption4.Text = "OPTION 4";
            this.radioButtonAltOption4.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption5
            // 
            this.radioButtonAltOption5.AutoSize = true;
            this.radioButtonAltOption5.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption5.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption5.Location = new System.Drawing.Point(17, 207);
            this.radioButtonAltOption5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption5.Name = "radioButtonAltOption5";
            this.radioButtonAltOption5.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption5.TabIndex = 16;
            this.radioButtonAltOption5.TabStop = true;
            this.radioButtonAltOption5.Text = "OPTION 5";
            this.radioButtonAltOption5.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption6
            // 
            this.radioButtonAltOption6.AutoSize = true;
            this.radioButtonAltOption6.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption6.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption6.Location = new System.Drawing.Point(17, 235);
            this.radioButtonAltOption6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption6.Name = "radioButtonAltOption6";
            this.radioButtonAltOption6.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption6.TabIndex = 17;
            this.radioButtonAltOption6.TabStop = true;
            this.radioButtonAltOption6.Text = "OPTION 6";
            this.radioButtonAltOption6.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption7
            // 
            this.radioButtonAltOption7.AutoSize = true;
            this.radioButtonAltOption7.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption7.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption7.Location = new System.Drawing.Point(17, 263);
            this.radioButtonAltOption7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption7.Name = "radioButtonAltOption7";
            this.radioButtonAltOption7.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption7.TabIndex = 18;
            this.radioButtonAltOption7.TabStop = true;
            this.radioButtonAltOption7.Text = "OPTION 7";
            this.radioButtonAltOption7.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption8
            // 
            this.radioButtonAltOption8.AutoSize = true;
            this.radioButtonAltOption8.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption8.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption8.Location = new System.Drawing.Point(17, 292);
            this.radioButtonAltOption8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption8.Name = "radioButtonAltOption8";
            this.radioButtonAltOption8.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption8.TabIndex = 19;
            this.radioButtonAltOption8.TabStop = true;
            this.radioButtonAltOption8.Text = "OPTION 8";
            this.radioButtonAltOption8.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption9
            // 
            this.radioButtonAltOption9.AutoSize = true;
            this.radioButtonAltOption9.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption9.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption9.Location = new System.Drawing.Point(17, 320);
            this.radioButtonAltOption9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption9.Name = "radioButtonAltOption9";
            this.radioButtonAltOption9.Size = new System.Drawing.Size(102, 21);
            this.radioButtonAltOption9.TabIndex = 20;
            this.radioButtonAltOption9.TabStop = true;
            this.radioButtonAltOption9.Text = "OPTION 9";
            this.radioButtonAltOption9.UseVisualStyleBackColor = false;
            // 
            // radioButtonAltOption10
            // 
            this.radioButtonAltOption10.AutoSize = true;
            this.radioButtonAltOption10.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAltOption10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonAltOption10.ForeColor = System.Drawing.Color.White;
            this.radioButtonAltOption10.Location = new System.Drawing.Point(17, 348);
            this.radioButtonAltOption10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonAltOption10.Name = "radioButtonAltOption10";
            this.radioButtonAltOption10.Size = new System.Drawing.Size(111, 21);
            this.radioButtonAltOption10.TabIndex = 21;
            this.radioButtonAltOption10.TabStop = true;
            this.radioButtonAltOption10.Text = "OPTION 10";
            this.radioButtonAltOption10.UseVisualStyleBackColor = false;
            // 
            // timerUpdateTimeout
            // 
            this.timerUpdateTimeout.Enabled = true;
            this.timerUpdateTimeout.Tick += new System.EventHandler(this.timerUpdateTimeout_Tick);
            // 
            // labelTimeRemaining
            // 
            this.labelTimeRemaining.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeRemaining.ForeColor = System.Drawing.Color.White;
            this.labelTimeRemaining.Location = new System.Drawing.Point(16, 66);
            this.labelTimeRemaining.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTimeRemaining.Name = "labelTimeRemaining";
            this.labelTimeRemaining.Size = new System.Drawing.Size(347, 23);
            this.labelTimeRemaining.TabIndex = 22;
            this.labelTimeRemaining.Text = "0 seconds remaining...";
            this.labelTimeRemaining.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FirmwareUpdateChoiceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(379, 432);
            this.Controls.Add(this.labelTimeRemaining);
            this.Controls.Add(this.radioButtonAltOption10);
            this.Controls.Add(this.radioButtonAltOption9);
            this.Controls.Add(this.radioButtonAltOption8);
            this.Controls.Add(this.radioButtonAltOption7);
            this.Controls.Add(this.radioButtonAltOption6);
            this.Controls.Add(this.radioButtonAltOption5);
            this.Controls.Add(this.radioButtonAltOption4);
            this.Controls.Add(this.radioButtonAltOption3);
            this.Controls.Add(this.radioButtonAltOption2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.radioButtonAltOption1);
            this.Controls.Add(this.labelChooserSubtitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareUpdateChoiceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpdateChoiceDialog_FormClosing);
            this.Load += new System.EventHandler(this.FirmwareUpdateChoiceDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelChooserSubtitle;
        private System.Windows.Forms.RadioButton radioButtonAltOption1;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioButtonAltOption2;
        private System.Windows.Forms.RadioButton radioButtonAltOption3;
        private System.Windows.Forms.RadioButton radioButtonAltOption4;
        private System.Windows.Forms.RadioButton radioButtonAltOption5;
        private System.Windows.Forms.RadioButton radioButtonAltOption6;
        private System.Windows.Forms.RadioButton radioButtonAltOption7;
        private System.Windows.Forms.RadioButton radioButtonAltOption8;
        private System.Windows.Forms.RadioButton radioButtonAltOption9;
        private System.Windows.Forms.RadioButton radioButtonAltOption10;
        private System.Windows.Forms.Timer timerUpdateTimeout;
        private System.Windows.Forms.Label labelTimeRemaining;
    }
}
