// Stands in for the CSCore audio library (see the README): the streams that carry a capture on.
using System;
using System.Collections.Generic;
using CSCore.SoundIn;

namespace CSCore.Streams
{
    /// <summary>Buffers what a capture delivers; Read returns what is buffered, 0 when nothing is.</summary>
    public class SoundInSource : IWaveSource
    {
        private readonly WasapiCapture _soundIn;
        /// <summary>
        /// Grows without limit in this stub, whereas CSCore's SoundInSource keeps a buffer of fixed
        /// size.
        /// </summary>
        private readonly List<byte> _buffered = new List<byte>();

        public SoundInSource(WasapiCapture soundIn)
        {
            _soundIn = soundIn;
            _soundIn.DataAvailable += SoundInOnDataAvailable;
        }

        public event EventHandler<DataAvailableEventArgs> DataAvailable;
        public WaveFormat WaveFormat => _soundIn.WaveFormat;

        private void SoundInOnDataAvailable(object sender, DataAvailableEventArgs e)
        {
            lock (_buffered)
            {
                _buffered.AddRange(new ArraySegment<byte>(e.Data, e.Offset, e.ByteCount));
            }
            DataAvailable?.Invoke(this, e);
        }

        /// <summary>
        /// There is no FillWithZeros option here, so an empty buffer always gives 0; CSCore does
        /// this only while FillWithZeros is false.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (_buffered)
            {
                int read = Math.Min(count, _buffered.Count) / WaveFormat.BlockAlign * WaveFormat.BlockAlign;
                _buffered.CopyTo(0, buffer, offset, read);
                _buffered.RemoveRange(0, read);
                return read;
            }
        }

        public void Dispose()
        {
            _soundIn.DataAvailable -= SoundInOnDataAvailable;
        }
    }

    public class SingleBlockReadEventArgs : EventArgs
    {
        public SingleBlockReadEventArgs(float left, float right)
        {
            Left = left;
            Right = right;
        }

        public float Left { get; }
        public float Right { get; }
    }

    /// <summary>Raises SingleBlockRead with each frame that is read through it.</summary>
    public class SingleBlockNotificationStream : ISampleSource
    {
        private readonly ISampleSource _source;

        public SingleBlockNotificationStream(ISampleSource source)
        {
            _source = source;
        }

        public event EventHandler<SingleBlockReadEventArgs> SingleBlockRead;
        public WaveFormat WaveFormat => _source.WaveFormat;

        public int Read(float[] buffer, int offset, int count)
        {
            int read = _source.Read(buffer, offset, count);
            int channels = WaveFormat.Channels;
            for (int i = offset; SingleBlockRead != null && i + channels <= offset + read; i += channels)
            {
                // One channel is heard on both sides.
                SingleBlockRead(this, new SingleBlockReadEventArgs(buffer[i], buffer[channels > 1 ? i + 1 : i]));
            }
            return read;
        }

        public void Dispose()
        {
            _source.Dispose();
        }
    }
}
