namespace Speech
{
    partial class frmRead4Me
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRead4Me));
            this.btnRead = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.slider = new System.Windows.Forms.TrackBar();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnSound = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFileToReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFileToReadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenToRead = new System.Windows.Forms.ToolStripMenuItem();
            this.openWordDocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readEmailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeVoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReadWithMe = new System.Windows.Forms.Button();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.btnNextMail = new System.Windows.Forms.Button();
            this.btnReadEmails = new System.Windows.Forms.Button();
            this.axAgentCtl = new AxAgentObjects.AxAgent();
            this.rtText = new Speech.RTF();
            this.convertToWaiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.slider)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAgentCtl)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.Lime;
            this.btnRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnRead.Location = new System.Drawing.Point(596, 428);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(118, 28);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnStop.Location = new System.Drawing.Point(472, 428);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(118, 28);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // slider
            // 
            this.slider.LargeChange = 3;
            this.slider.Location = new System.Drawing.Point(12, 442);
            this.slider.Minimum = -10;
            this.slider.Name = "slider";
            this.slider.Size = new System.Drawing.Size(148, 45);
            this.slider.TabIndex = 3;
            this.slider.Value = 3;
            this.slider.Scroll += new System.EventHandler(this.slider_Scroll);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(347, 463);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(118, 28);
            this.btnPause.TabIndex = 5;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnResume
            // 
            this.btnResume.Location = new System.Drawing.Point(471, 462);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(118, 28);
            this.btnResume.TabIndex = 6;
            this.btnResume.Text = "Resume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnSound
            // 
            this.btnSound.BackColor = System.Drawing.Color.Yellow;
            this.btnSound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSound.Location = new System.Drawing.Point(347, 429);
            this.btnSound.Name = "btnSound";
            this.btnSound.Size = new System.Drawing.Size(118, 28);
            this.btnSound.TabIndex = 7;
            this.btnSound.Text = "Config Sound";
            this.btnSound.UseVisualStyleBackColor = false;
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToReadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 26);
            // 
            // loadFileToReadToolStripMenuItem
            // 
            this.loadFileToReadToolStripMenuItem.AutoToolTip = true;
            this.loadFileToReadToolStripMenuItem.Name = "loadFileToReadToolStripMenuItem";
            this.loadFileToReadToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.loadFileToReadToolStripMenuItem.Text = "Load File To Read";
            this.loadFileToReadToolStripMenuItem.ToolTipText = "Load File To Read (rtf is default file type)";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToReadToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(171, 26);
            // 
            // loadFileToReadToolStripMenuItem1
            // 
            this.loadFileToReadToolStripMenuItem1.Name = "loadFileToReadToolStripMenuItem1";
            this.loadFileToReadToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.loadFileToReadToolStripMenuItem1.Text = "Load File To Read";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFile,
            this.contentToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(750, 24);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolFile
            // 
            this.toolFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpenToRead,
            this.openWordDocToolStripMenuItem});
            this.toolFile.Name = "toolFile";
            this.toolFile.Size = new System.Drawing.Size(35, 20);
            this.toolFile.Text = "&File";
            // 
            // menuOpenToRead
            // 
            this.menuOpenToRead.Name = "menuOpenToRead";
            this.menuOpenToRead.Size = new System.Drawing.Size(161, 22);
            this.menuOpenToRead.Text = "Open To Read";
            this.menuOpenToRead.Click += new System.EventHandler(this.menuOpenToRead_Click);
            // 
            // openWordDocToolStripMenuItem
            // 
            this.openWordDocToolStripMenuItem.Name = "openWordDocToolStripMenuItem";
            this.openWordDocToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.openWordDocToolStripMenuItem.Text = "Open Word Doc";
            this.openWordDocToolStripMenuItem.Click += new System.EventHandler(this.openWordDocToolStripMenuItem_Click);
            // 
            // contentToolStripMenuItem
            // 
            this.contentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.readSelectedToolStripMenuItem,
            this.convertToWaiveToolStripMenuItem});
            this.contentToolStripMenuItem.Name = "contentToolStripMenuItem";
            this.contentToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.contentToolStripMenuItem.Text = "&Content";
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // readSelectedToolStripMenuItem
            // 
            this.readSelectedToolStripMenuItem.Name = "readSelectedToolStripMenuItem";
            this.readSelectedToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.readSelectedToolStripMenuItem.Text = "&Read Selected";
            this.readSelectedToolStripMenuItem.Click += new System.EventHandler(this.readSelectedToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readFromClipboardToolStripMenuItem,
            this.readEmailsToolStripMenuItem,
            this.changeVoiceToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // readFromClipboardToolStripMenuItem
            // 
            this.readFromClipboardToolStripMenuItem.Checked = true;
            this.readFromClipboardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.readFromClipboardToolStripMenuItem.Name = "readFromClipboardToolStripMenuItem";
            this.readFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.readFromClipboardToolStripMenuItem.Text = "Read from Clipboard";
            this.readFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.readFromClipboardToolStripMenuItem_Click);
            // 
            // readEmailsToolStripMenuItem
            // 
            this.readEmailsToolStripMenuItem.Name = "readEmailsToolStripMenuItem";
            this.readEmailsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.readEmailsToolStripMenuItem.Text = "Read emails";
            this.readEmailsToolStripMenuItem.Click += new System.EventHandler(this.readEmailsToolStripMenuItem_Click);
            // 
            // changeVoiceToolStripMenuItem
            // 
            this.changeVoiceToolStripMenuItem.Name = "changeVoiceToolStripMenuItem";
            this.changeVoiceToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.changeVoiceToolStripMenuItem.Text = "Change Voice";
            this.changeVoiceToolStripMenuItem.Click += new System.EventHandler(this.changeVoiceToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // btnReadWithMe
            // 
            this.btnReadWithMe.BackColor = System.Drawing.Color.LightGreen;
            this.btnReadWithMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadWithMe.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnReadWithMe.Location = new System.Drawing.Point(596, 462);
            this.btnReadWithMe.Name = "btnReadWithMe";
            this.btnReadWithMe.Size = new System.Drawing.Size(118, 28);
            this.btnReadWithMe.TabIndex = 11;
            this.btnReadWithMe.Text = "Read With Me";
            this.btnReadWithMe.UseVisualStyleBackColor = false;
            this.btnReadWithMe.Click += new System.EventHandler(this.btnReadWithMe_Click);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(20, 428);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(79, 13);
            this.lblSpeed.TabIndex = 12;
            this.lblSpeed.Text = "Speach speed:";
            // 
            // btnNextMail
            // 
            this.btnNextMail.BackColor = System.Drawing.Color.CornflowerBlue;
            this.btnNextMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextMail.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnNextMail.Location = new System.Drawing.Point(204, 463);
            this.btnNextMail.Name = "btnNextMail";
            this.btnNextMail.Size = new System.Drawing.Size(136, 28);
            this.btnNextMail.TabIndex = 13;
            this.btnNextMail.Text = "Read Next Email";
            this.btnNextMail.UseVisualStyleBackColor = false;
            this.btnNextMail.Click += new System.EventHandler(this.btnNextMail_Click);
            // 
            // btnReadEmails
            // 
            this.btnReadEmails.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnReadEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadEmails.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnReadEmails.Location = new System.Drawing.Point(204, 429);
            this.btnReadEmails.Name = "btnReadEmails";
            this.btnReadEmails.Size = new System.Drawing.Size(137, 26);
            this.btnReadEmails.TabIndex = 14;
            this.btnReadEmails.Text = "Read Outlook Emails";
            this.btnReadEmails.UseVisualStyleBackColor = false;
            this.btnReadEmails.Click += new System.EventHandler(this.btnReadEmails_Click);
            // 
            // axAgentCtl
            // 
            this.axAgentCtl.Enabled = true;
            this.axAgentCtl.Location = new System.Drawing.Point(167, 442);
            this.axAgentCtl.Name = "axAgentCtl";
            this.axAgentCtl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAgentCtl.OcxState")));
            this.axAgentCtl.Size = new System.Drawing.Size(32, 32);
            this.axAgentCtl.TabIndex = 16;
            // 
            // rtText
            // 
            this.rtText.Location = new System.Drawing.Point(23, 28);
            this.rtText.Name = "rtText";
            this.rtText.Size = new System.Drawing.Size(711, 384);
            this.rtText.TabIndex = 1;
            this.rtText.Text = "";
            // 
            // convertToWaiveToolStripMenuItem
            // 
            this.convertToWaiveToolStripMenuItem.Name = "convertToWaiveToolStripMenuItem";
            this.convertToWaiveToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.convertToWaiveToolStripMenuItem.Text = "Convert To Waive";
            this.convertToWaiveToolStripMenuItem.Click += new System.EventHandler(this.convertToWaiveToolStripMenuItem_Click);
            // 
            // frmRead4Me
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 499);
            this.Controls.Add(this.axAgentCtl);
            this.Controls.Add(this.btnReadEmails);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.btnReadWithMe);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.rtText);
            this.Controls.Add(this.btnNextMail);
            this.Controls.Add(this.btnResume);
            this.Controls.Add(this.slider);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSound);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPause);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmRead4Me";
            this.Text = "Read 4 Me";
            this.Load += new System.EventHandler(this.frmRead4Me_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRead4Me_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.slider)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAgentCtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRead;
        private RTF rtText;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TrackBar slider;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Button btnSound;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem loadFileToReadToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem loadFileToReadToolStripMenuItem1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolFile;
        private System.Windows.Forms.ToolStripMenuItem menuOpenToRead;
        private System.Windows.Forms.ToolStripMenuItem contentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readSelectedToolStripMenuItem;
        private System.Windows.Forms.Button btnReadWithMe;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ToolStripMenuItem openWordDocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readEmailsToolStripMenuItem;
        private System.Windows.Forms.Button btnNextMail;
        private System.Windows.Forms.Button btnReadEmails;
        private System.Windows.Forms.ToolStripMenuItem changeVoiceToolStripMenuItem;
        private AxAgentObjects.AxAgent Character;
        private AxAgentObjects.AxAgent axAgentCtl;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToWaiveToolStripMenuItem;
    }
}
