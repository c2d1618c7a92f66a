using System;
using System.Drawing;

namespace MobilePhoneSpeaker
{
    /// <summary>
    /// Keeps the latest samples of the recording and draws them as a waveform: the left channel
    /// in the upper half, the right one in the lower half.
    /// </summary>
    public class GraphVisualization
    {
        private const int SampleCount = 2048;
        private readonly float[] _left = new float[SampleCount];
        private readonly float[] _right = new float[SampleCount];
        // Where the next sample goes, so also the oldest one kept.
        private int _next;
        private readonly object _lock = new object();

        /// <summary>
        /// Called from the capture thread.
        /// </summary>
        public void AddSamples(float left, float right)
        {
            lock (_lock)
            {
                _left[_next] = left;
                _right[_next] = right;
                _next = (_next + 1) % SampleCount;
            }
        }

        public Bitmap Draw(Size size)
        {
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Black);
                lock (_lock)
                {
                    DrawChannel(graphics, _left, Pens.LimeGreen, size.Width, 0, size.Height / 2);
                    DrawChannel(graphics, _right, Pens.Yellow, size.Width, size.Height / 2, size.Height / 2);
                }
            }
            return bitmap;
        }

        private void DrawChannel(Graphics graphics, float[] samples, Pen pen, int width, int top, int height)
        {
            PointF[] points = new PointF[SampleCount];
            for (int i = 0; i < SampleCount; i++)
            {
                float sample = Math.Max(-1f, Math.Min(1f, samples[(_next + i) % SampleCount]));
                points[i] = new PointF(i * (width - 1f) / (SampleCount - 1), top + (1 - sample) * (height - 1) / 2f);
            }
            graphics.DrawLines(pen, points);
        }
    }
}
