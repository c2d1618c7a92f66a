/*
 * Records from each device of the form and decodes the saved file to check which source frames
 * made it in. Two WAV files are written with numbered frames and their paths set in environment
 * variables, one per device; a recording then reads back as a list of frame numbers, which must
 * run on without gaps, or with a single gap across a pause. Dispose clears the variables before
 * the base class deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace MobilePhoneSpeaker.Tests
{
    public class RecordTests : WorkingDirectoryTest
    {
        private readonly string _recording;

        public RecordTests()
        {
            _recording = Path.Combine(WorkingDirectory, "recording.wav");
            Environment.SetEnvironmentVariable("STANDIN_MICROPHONE_WAV", WriteSound("microphone.wav", 0));
            Environment.SetEnvironmentVariable("STANDIN_SPEAKERS_WAV", WriteSound("speakers.wav", 100000));
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("STANDIN_MICROPHONE_WAV", null);
            Environment.SetEnvironmentVariable("STANDIN_SPEAKERS_WAV", null);
            base.Dispose();
        }

        /// <summary>
        /// Three seconds of 16-bit stereo in which frame i holds firstFrame + i, so that a recording
        /// tells which frames of it were heard.
        /// </summary>
        private string WriteSound(string name, int firstFrame)
        {
            string path = Path.Combine(WorkingDirectory, name);
            // 44100 frames a second, three seconds, four bytes a frame: 529200 bytes, or 132300
            // frames.
            byte[] data = new byte[44100 * 3 * 4];
            for (int k = 0; k * 4 < data.Length; k++)
            {
                // The number is split so it fits in 16 bits: left holds the remainder by 30000,
                // right the quotient. Frame 100000 gives left 10000 and right 3.
                BitConverter.GetBytes((short)((firstFrame + k) % 30000)).CopyTo(data, k * 4);
                BitConverter.GetBytes((short)((firstFrame + k) / 30000)).CopyTo(data, k * 4 + 2);
            }
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(44100, 16, 2)))
                writer.Write(data, 0, data.Length);
            return path;
        }

        private List<int> RecordedFrames()
        {
            using (WaveFileReader reader = new WaveFileReader(_recording))
            {
                // The file is read as 32-bit float stereo, eight bytes a frame, left then right.
                Assert.Equal(WaveFormatEncoding.IeeeFloat, reader.WaveFormat.Encoding);
                byte[] data = new byte[reader.Length];
                reader.Read(data, 0, data.Length);
                List<int> frames = new List<int>();
                for (int k = 0; k + 8 <= data.Length; k += 8)
                    frames.Add((int)(BitConverter.ToSingle(data, k + 4) * 32768) * 30000 + (int)(BitConverter.ToSingle(data, k) * 32768));
                return frames;
            }
        }

        /// <summary>
        /// Turns an image into a comparable string of its bitmap bytes.
        /// </summary>
        private static string Pixels(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Bmp);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        [Theory]
        [InlineData("Microphone", 0)]
        [InlineData("Speakers", 100000)]
        public void RecordingHoldsWhatTheChosenDeviceHeard(string device, int firstFrame)
        {
            using (Form1 form = ShowForm1())
            {
                Find<ComboBox>(form, "comboBoxDevice").SelectedItem = device;
                form.StartRecording(_recording);
                Pump(500);
                Find<Button>(form, "buttonStop").PerformClick();
            }
            List<int> frames = RecordedFrames();
            // More than a tenth of a second must have been written.
            Assert.True(frames.Count > 4410, frames.Count + " frames");
            // Frames must be consecutive from the file's first frame, so nothing was dropped or
            // repeated.
            Assert.Equal(Enumerable.Range(firstFrame, frames.Count), frames);
        }

        [Fact]
        public void PausedSamplesAreLeftOutOfTheFileAndTheWaveform()
        {
            using (Form1 form = ShowForm1())
            {
                Find<ComboBox>(form, "comboBoxDevice").SelectedItem = "Microphone";
                PictureBox pictureBoxWave = Find<PictureBox>(form, "pictureBoxWave");
                Button buttonPause = Find<Button>(form, "buttonPause");
                form.StartRecording(_recording);
                Pump(300);
                string recordingWave = Pixels(pictureBoxWave.Image);
                buttonPause.PerformClick();
                Assert.Equal("Resume", buttonPause.Text);
                Pump(150);
                string pausedWave = Pixels(pictureBoxWave.Image);
                // The waveform still changed after the 300 ms snapshot.
                Assert.NotEqual(recordingWave, pausedWave);
                Pump(400);
                // While paused, no further samples are drawn.
                Assert.Equal(pausedWave, Pixels(pictureBoxWave.Image));
                buttonPause.PerformClick();
                Assert.Equal("Pause", buttonPause.Text);
                Pump(300);
                // Closing the window while recording completes the file.
                form.Close();
            }
            List<int> frames = RecordedFrames();
            List<int> jumps = Enumerable.Range(1, frames.Count - 1).Where(k => frames[k] != frames[k - 1] + 1).ToList();
            Assert.Equal(0, frames[0]);
            Assert.Single(jumps);
            // Only the pause leaves a gap, and its size in frames lies between half a second and
            // two seconds, matching the roughly 550 ms paused, so the source advanced while its
            // samples were left out.
            Assert.InRange(frames[jumps[0]] - frames[jumps[0] - 1], 44100 / 2, 44100 * 2);
        }

        [Fact]
        public void StartRecordWithNoDeviceWritesNoFile()
        {
            // Clearing the static device leaves nothing to record from.
            SoundCard.selectedDevice = null;
            SoundCard.StartRecord(_recording);
            Assert.False(File.Exists(_recording));
        }
    }
}
