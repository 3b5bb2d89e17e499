namespace PCAxxessUpdater
{
    partial class HelpWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWindow));
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabPageUpdate = new System.Windows.Forms.TabPage();
            this.webBrowserUpdate = new System.Windows.Forms.WebBrowser();
            this.tabPageASWC = new System.Windows.Forms.TabPage();
            this.webBrowserSWC = new System.Windows.Forms.WebBrowser();
            this.tabControlHelp = new System.Windows.Forms.TabControl();
            this.tabPageUpdate.SuspendLayout();
            this.tabPageASWC.SuspendLayout();
            this.tabControlHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.DarkGray;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(160, 508);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(160, 41);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabPageUpdate
            // 
            this.tabPageUpdate.BackColor = System.Drawing.Color.Black;
            this.tabPageUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageUpdate.Controls.Add(this.webBrowserUpdate);
            this.tabPageUpdate.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpdate.Name = "tabPageUpdate";
            this.tabPageUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpdate.Size = new System.Drawing.Size(432, 464);
            this.tabPageUpdate.TabIndex = 3;
            this.tabPageUpdate.Text = "Firmware Update";
            // 
            // webBrowserUpdate
            // 
            this.webBrowserUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserUpdate.Location = new System.Drawing.Point(3, 3);
            this.webBrowserUpdate.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserUpdate.Name = "webBrowserUpdate";
            this.webBrowserUpdate.Size = new System.Drawing.Size(426, 458);
            this.webBrowserUpdate.TabIndex = 0;
            // 
            // tabPageASWC
            // 
            this.tabPageASWC.BackColor = System.Drawing.Color.Black;
            this.tabPageASWC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPageASWC.Controls.Add(this.webBrowserSWC);
            this.tabPageASWC.Location = new System.Drawing.Point(4, 22);
            this.tabPageASWC.Name = "tabPageASWC";
            this.tabPageASWC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageASWC.Size = new System.Drawing.Size(432, 464);
            this.tabPageASWC.TabIndex = 0;
            this.tabPageASWC.Text = "SWC";
            // 
            // webBrowserSWC
            // 
            this.webBrowserSWC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserSWC.Location = new System.Drawing.Point(3, 3);
            this.webBrowserSWC.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserSWC.Name = "webBrowserSWC";
            this.webBrowserSWC.Size = new System.Drawing.Size(426, 458);
            this.webBrowserSWC.TabIndex = 0;
            this.webBrowserSWC.Visible = false;
            this.webBrowserSWC.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserSWC_DocumentCompleted);
            // 
            // tabControlHelp
            // 
            this.tabControlHelp.Controls.Add(this.tabPageASWC);
            this.tabControlHelp.Controls.Add(this.tabPageUpdate);
            this.tabControlHelp.Location = new System.Drawing.Point(12, 12);
            this.tabControlHelp.Name = "tabControlHelp";
            this.tabControlHelp.SelectedIndex = 0;
            this.tabControlHelp.Size = new System.Drawing.Size(440, 490);
            this.tabControlHelp.TabIndex = 2;
            // 
            // HelpWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(464, 561);
            this.Controls.Add(this.tabControlHelp);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HelpWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help - Belvora Updater";
            this.Load += new System.EventHandler(this.HelpWindow_Load);
            this.tabPageUpdate.ResumeLayout(false);
            this.tabPageASWC.ResumeLayout(false);
            this.tabControlHelp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabPage tabPageUpdate;
        private System.Windows.Forms.WebBrowser webBrowserUpdate;
        private System.Windows.Forms.TabPage tabPageASWC;
        private System.Windows.Forms.WebBrowser webBrowserSWC;
        private System.Windows.Forms.TabControl tabControlHelp;
    }
}
