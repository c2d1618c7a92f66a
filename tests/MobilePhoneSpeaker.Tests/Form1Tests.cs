/*
 * Drives the main window through its named controls and checks the effects outside it: the device
 * choice held in SoundCard, the saved settings, and the startup shortcut file. Controls are set
 * from code as a user would set them, so the form's change handlers run. Settings1.Default is
 * shared between windows, so the last test saves a choice in one window and checks it in the next.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MobilePhoneSpeaker.Tests
{
    public class Form1Tests : WorkingDirectoryTest
    {
        [Fact]
        public void WindowListsTheDevicesAndSelectsTheDefaultPlaybackDevice()
        {
            using (Form1 form = ShowForm1())
            {
                ComboBox comboBoxDevice = Find<ComboBox>(form, "comboBoxDevice");
                Assert.Equal(Global.softwareName, form.Text);
                // The list is expected in this order, with the default playback device picked
                // rather than the first item.
                Assert.Equal(new[] { "Microphone", "Speakers" }, comboBoxDevice.Items.Cast<string>());
                Assert.Equal("Speakers", comboBoxDevice.SelectedItem);
                Assert.Equal("Speakers", SoundCard.selectedDevice.FriendlyName);

                // Setting SelectedItem from code raises the same change as a user pick, which must
                // move SoundCard.selectedDevice along.
                comboBoxDevice.SelectedItem = "Microphone";
                Assert.Equal("Microphone", SoundCard.selectedDevice.FriendlyName);
            }
        }

        [Fact]
        public void ButtonsShowTheirImages()
        {
            using (Form1 form = ShowForm1())
            {
                Assert.NotNull(Find<Button>(form, "buttonRecord").Image);
                Assert.NotNull(Find<Button>(form, "buttonPause").Image);
                Assert.NotNull(Find<Button>(form, "buttonStop").Image);
            }
        }

        [Fact]
        public void StartWithTheSystemMakesAndRemovesTheStartupShortcut()
        {
            // Under Mono the Startup folder is empty, so the shortcut lands in the working directory.
            string shortcut = Path.Combine(WorkingDirectory, Global.softwareName + ".lnk");
            using (Form1 form = ShowForm1())
            {
                CheckBox checkBoxAutoRun = Find<CheckBox>(form, "checkBoxAutoRun");
                checkBoxAutoRun.Checked = true;
                Assert.True(Settings1.Default.autoRun);
                Assert.Contains("TargetPath=" + Application.ExecutablePath, File.ReadAllLines(shortcut));

                checkBoxAutoRun.Checked = false;
                Assert.False(Settings1.Default.autoRun);
                Assert.False(File.Exists(shortcut));
            }
        }

        [Fact]
        public void SavedStartMinimisedOpensTheWindowMinimised()
        {
            using (Form1 form = ShowForm1())
            {
                Find<CheckBox>(form, "checkBoxAutoMinimize").Checked = true;
            }
            // Reload drops the in-memory values and reads the saved ones, so the check shows the
            // choice was stored, not just held.
            Settings1.Default.Reload();
            Assert.True(Settings1.Default.autoMinimize);
            using (Form1 form = new Form1())
            {
                // Started as Program starts it, then looked at once it has settled.
                FormWindowState windowState = FormWindowState.Normal;
                bool boxChecked = false;
                // A Windows Forms timer, so its Tick runs on the form's own thread inside
                // Application.Run.
                Timer timer = new Timer { Interval = 500 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    windowState = form.WindowState;
                    CheckBox checkBoxAutoMinimize = Find<CheckBox>(form, "checkBoxAutoMinimize");
                    boxChecked = checkBoxAutoMinimize.Checked;
                    // Unchecking turns the saved setting back off before the window closes.
                    checkBoxAutoMinimize.Checked = false;
                    form.Close();
                };
                timer.Start();
                // Shows the form and blocks until the timer closes it; the captured values are
                // read only afterwards.
                Application.Run(form);
                Assert.Equal(FormWindowState.Minimized, windowState);
                Assert.True(boxChecked);
            }
        }
    }
}
