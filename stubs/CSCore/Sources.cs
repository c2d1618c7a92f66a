// Stands in for the CSCore audio library (see the README): byte and sample streams, and the
// conversions between them.
using System;

namespace CSCore
{
    /// <summary>
    /// Only WaveFormat and Read are declared in this stub, whereas CSCore's audio sources also
    /// carry CanSeek, Position and Length.
    /// </summary>
    public interface IWaveSource : IDisposable
    {
        WaveFormat WaveFormat { get; }
        int Read(byte[] buffer, int offset, int count);
    }

    public interface ISampleSource : IDisposable
    {
        WaveFormat WaveFormat { get; }
        int Read(float[] buffer, int offset, int count);
    }

    public interface IWriteable
    {
        void Write(byte[] buffer, int offset, int count);
    }

    public static class WaveSourceExtensions
    {
        /// <summary>Reads 16-bit PCM or 32-bit float bytes as float samples.</summary>
        public static ISampleSource ToSampleSource(this IWaveSource source)
        {
            return new WaveToSampleSource(source);
        }

        /// <summary>Writes float samples as 32-bit IEEE float bytes.</summary>
        public static IWaveSource ToWaveSource(this ISampleSource source)
        {
            return new SampleToWaveSource(source);
        }
    }

    class WaveToSampleSource : ISampleSource
    {
        private readonly IWaveSource _source;
        private byte[] _bytes = new byte[0];

        public WaveToSampleSource(IWaveSource source)
        {
            WaveFormat format = source.WaveFormat;
            // This stub throws for any other depth, unlike CSCore, which also converts 8-, 24- and
            // 32-bit PCM to samples.
            if (!(format.IsFloat ? format.BitsPerSample == 32 : format.BitsPerSample == 16))
                throw new NotSupportedException("Only 16-bit PCM and 32-bit float can be read as samples.");
            _source = source;
            WaveFormat = new WaveFormat(format.SampleRate, 32, format.Channels, true);
        }

        public WaveFormat WaveFormat { get; }

        public int Read(float[] buffer, int offset, int count)
        {
            int bytesPerSample = _source.WaveFormat.BitsPerSample / 8;
            if (_bytes.Length < count * bytesPerSample)
                _bytes = new byte[count * bytesPerSample];
            int samples = _source.Read(_bytes, 0, count * bytesPerSample) / bytesPerSample;
            for (int i = 0; i < samples; i++)
            {
                buffer[offset + i] = bytesPerSample == 4
                    ? BitConverter.ToSingle(_bytes, i * 4)
                    : BitConverter.ToInt16(_bytes, i * 2) / 32768f;
            }
            return samples;
        }

        public void Dispose()
        {
            _source.Dispose();
        }
    }

    class SampleToWaveSource : IWaveSource
    {
        private readonly ISampleSource _source;
        private float[] _samples = new float[0];

        public SampleToWaveSource(ISampleSource source)
        {
            _source = source;
            WaveFormat = source.WaveFormat;
        }

        public WaveFormat WaveFormat { get; }

        public int Read(byte[] buffer, int offset, int count)
        {
            // Whole frames only, so that a frame's channels never part between two reads.
            int wanted = count / WaveFormat.BlockAlign * WaveFormat.Channels;
            if (_samples.Length < wanted)
                _samples = new float[wanted];
            int samples = _source.Read(_samples, 0, wanted);
            Buffer.BlockCopy(_samples, 0, buffer, offset, samples * 4);
            return samples * 4;
        }

        public void Dispose()
        {
            _source.Dispose();
        }
    }
}
