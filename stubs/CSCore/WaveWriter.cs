// Stands in for the CSCore audio library (see the README): a WAV file writer, handing on to NAudio.
using System;
using NAudio.Wave;

namespace CSCore.Codecs.WAV
{
    public class WaveWriter : IWriteable, IDisposable
    {
        private readonly WaveFileWriter _writer;

        public WaveWriter(string fileName, WaveFormat waveFormat)
        {
            _writer = new WaveFileWriter(fileName, waveFormat.IsFloat
                ? NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(waveFormat.SampleRate, waveFormat.Channels)
                : new NAudio.Wave.WaveFormat(waveFormat.SampleRate, waveFormat.BitsPerSample, waveFormat.Channels));
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _writer.Write(buffer, offset, count);
        }

        /// <summary>Completes the file; a second call does nothing.</summary>
        public void Dispose()
        {
            _writer.Dispose();
        }
    }
}
