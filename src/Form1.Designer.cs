namespace MobilePhoneSpeaker
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
            this.buttonRecord = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.pictureBoxWave = new System.Windows.Forms.PictureBox();
            this.checkBoxAutoMinimize = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.timerWave = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogRecord = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWave)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(12, 15);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(44, 13);
            this.labelDevice.TabIndex = 0;
            this.labelDevice.Text = "Device:";
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.FormattingEnabled = true;
            this.comboBoxDevice.Location = new System.Drawing.Point(70, 12);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Size = new System.Drawing.Size(430, 21);
            this.comboBoxDevice.TabIndex = 1;
            this.comboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevice_SelectedIndexChanged);
            // 
            // buttonRecord
            // 
            this.buttonRecord.Image = global::MobilePhoneSpeaker.Properties.Resources.RECORD;
            this.buttonRecord.Location = new System.Drawing.Point(12, 45);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(150, 72);
            this.buttonRecord.TabIndex = 2;
            this.buttonRecord.Text = "Record";
            this.buttonRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Enabled = false;
            this.buttonPause.Image = global::MobilePhoneSpeaker.Properties.Resources.Pause;
            this.buttonPause.Location = new System.Drawing.Point(181, 45);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(150, 72);
            this.buttonPause.TabIndex = 3;
            this.buttonPause.Text = "Pause";
            this.buttonPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Enabled = false;
            this.buttonStop.Image = global::MobilePhoneSpeaker.Properties.Resources.stop_64px_1229027_easyicon_net;
            this.buttonStop.Location = new System.Drawing.Point(350, 45);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(150, 72);
            this.buttonStop.TabIndex = 4;
            this.buttonStop.Text = "Stop";
            this.buttonStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // pictureBoxWave
            // 
            this.pictureBoxWave.BackColor = System.Drawing.Color.Black;
            this.pictureBoxWave.Location = new System.Drawing.Point(12, 130);
            this.pictureBoxWave.Name = "pictureBoxWave";
            this.pictureBoxWave.Size = new System.Drawing.Size(488, 150);
            this.pictureBoxWave.TabIndex = 5;
            this.pictureBoxWave.TabStop = false;
            // 
            // checkBoxAutoMinimize
            // 
            this.checkBoxAutoMinimize.AutoSize = true;
            this.checkBoxAutoMinimize.Location = new System.Drawing.Point(12, 292);
            this.checkBoxAutoMinimize.Name = "checkBoxAutoMinimize";
            this.checkBoxAutoMinimize.Size = new System.Drawing.Size(100, 17);
            this.checkBoxAutoMinimize.TabIndex = 6;
            this.checkBoxAutoMinimize.Text = "Start minimised";
            this.checkBoxAutoMinimize.UseVisualStyleBackColor = true;
            this.checkBoxAutoMinimize.CheckedChanged += new System.EventHandler(this.checkBoxAutoMinimize_CheckedChanged);
            // 
            // checkBoxAutoRun
            // 
            this.checkBoxAutoRun.AutoSize = true;
            this.checkBoxAutoRun.Location = new System.Drawing.Point(181, 292);
            this.checkBoxAutoRun.Name = "checkBoxAutoRun";
            this.checkBoxAutoRun.Size = new System.Drawing.Size(130, 17);
            this.checkBoxAutoRun.TabIndex = 7;
            this.checkBoxAutoRun.Text = "Start with the system";
            this.checkBoxAutoRun.UseVisualStyleBackColor = true;
            this.checkBoxAutoRun.CheckedChanged += new System.EventHandler(this.checkBoxAutoRun_CheckedChanged);
            // 
            // timerWave
            // 
            this.timerWave.Interval = 50;
            this.timerWave.Tick += new System.EventHandler(this.timerWave_Tick);
            // 
            // saveFileDialogRecord
            // 
            this.saveFileDialogRecord.DefaultExt = "wav";
            this.saveFileDialogRecord.Filter = "WAV files (*.wav)|*.wav";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 322);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.buttonRecord);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.pictureBoxWave);
            this.Controls.Add(this.checkBoxAutoMinimize);
            this.Controls.Add(this.checkBoxAutoRun);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWave)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.ComboBox comboBoxDevice;
        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.PictureBox pictureBoxWave;
        private System.Windows.Forms.CheckBox checkBoxAutoMinimize;
        private System.Windows.Forms.CheckBox checkBoxAutoRun;
        private System.Windows.Forms.Timer timerWave;
        private System.Windows.Forms.SaveFileDialog saveFileDialogRecord;
    }
}
