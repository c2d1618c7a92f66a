/*
 * Runs the recorder window. The device list comes from a SoundCard instance, while the chosen
 * device and the pause flag live in SoundCard's static fields. Recording runs through SoundCard's
 * static StartRecord on a new thread and ends with StopRecord, called on Stop or on closing.
 * SetRecording switches the buttons and the 50 ms wave timer together, and each tick redraws the
 * shared GraphVisualization into the picture box. The two check boxes save their settings at once,
 * and the autorun one also writes or deletes a shortcut in the user's Startup folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace MobilePhoneSpeaker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Filled from the capture thread by SoundCard and drawn by timerWave while recording.
        /// </summary>
        public static GraphVisualization _graphVisualization = new GraphVisualization();
        private SoundCard soundCard = new SoundCard();

        public Form1()
        {
            InitializeComponent();
            this.Text = Global.softwareName;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // With a null list the box stays empty, so no selection event ever sets
            // SoundCard.selectedDevice, and Record then only shows the message.
            var devices = soundCard.GetDevices();
            if (devices != null)
                comboBoxDevice.Items.AddRange(devices.ToArray());
            // The default playback device where it is listed, else the first.
            if (comboBoxDevice.Items.Count > 0)
                comboBoxDevice.SelectedIndex = Math.Max(0, comboBoxDevice.Items.IndexOf(soundCard.GetDefaultDeviceName()));

            checkBoxAutoMinimize.Checked = Settings1.Default.autoMinimize;
            // Setting Checked to a stored true fires the CheckedChanged handlers, so each start
            // saves the settings again and rewrites the startup shortcut.
            checkBoxAutoRun.Checked = Settings1.Default.autoRun;
            // Minimised once the window is shown and activated, as activating it restores it under Mono.
            if (Settings1.Default.autoMinimize)
                this.BeginInvoke((Action)(() => this.WindowState = FormWindowState.Minimized));
        }

        private void comboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the strings added from GetDevices, so the selected name is turned back
            // into a device here.
            SoundCard.selectedDevice = soundCard.GetSelectedDeviceByName((string)comboBoxDevice.SelectedItem);
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (SoundCard.selectedDevice == null)
            {
                MessageBox.Show("Please choose a sound device first.", Global.softwareName);
                return;
            }
            if (saveFileDialogRecord.ShowDialog(this) == DialogResult.OK)
                StartRecording(saveFileDialogRecord.FileName);
        }

        internal void StartRecording(string path)
        {
            // Cleared before the thread starts, so a recording that was stopped while paused does
            // not begin paused.
            SoundCard.pauseRecord = false;
            // The path reaches the thread as the Start argument. A failure inside StartRecord is
            // only logged, and the buttons, switched just below, stay in recording state until
            // Stop.
            new Thread(obj =>
            {
                try { SoundCard.StartRecord(obj); }
                catch (Exception ex) { LogTool.WriteLog("when start record", ex); }
            }).Start(path);
            SetRecording(true);
        }

        private void SetRecording(bool recording)
        {
            // For example, true disables Record and the device box, enables Pause and Stop, and
            // starts the wave timer; either way Pause reads "Pause" again.
            buttonRecord.Enabled = comboBoxDevice.Enabled = !recording;
            buttonPause.Enabled = buttonStop.Enabled = recording;
            buttonPause.Text = "Pause";
            timerWave.Enabled = recording;
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            SoundCard.pauseRecord = !SoundCard.pauseRecord;
            buttonPause.Text = SoundCard.pauseRecord ? "Resume" : "Pause";
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            SoundCard.StopRecord();
            SetRecording(false);
        }

        private void timerWave_Tick(object sender, EventArgs e)
        {
            // Each tick makes a new bitmap, and the old one is disposed only after the box already
            // holds the new one.
            Image old = pictureBoxWave.Image;
            pictureBoxWave.Image = _graphVisualization.Draw(pictureBoxWave.Size);
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// buttonStop is enabled only between SetRecording(true) and SetRecording(false), so it
        /// marks a running recording.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping completes the file.
            if (buttonStop.Enabled)
                SoundCard.StopRecord();
        }

        private void checkBoxAutoMinimize_CheckedChanged(object sender, EventArgs e)
        {
            Settings1.Default.autoMinimize = checkBoxAutoMinimize.Checked;
            Settings1.Default.Save();
        }

        private void checkBoxAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            Settings1.Default.autoRun = checkBoxAutoRun.Checked;
            Settings1.Default.Save();
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Global.softwareName + ".lnk");
            if (checkBoxAutoRun.Checked)
            {
                WshShell shell = new WshShell();
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = Application.ExecutablePath;
                shortcut.WorkingDirectory = Application.StartupPath;
                shortcut.Description = Global.softwareName;
                shortcut.Save();
            }
            else
            {
                // File.Delete raises no error when the shortcut does not exist.
                System.IO.File.Delete(shortcutPath);
            }
        }
    }
}
