// Stands in for the CSCore audio library (see the README): the wave format of a stream.
namespace CSCore
{
    public class WaveFormat
    {
        public WaveFormat(int sampleRate, int bitsPerSample, int channels, bool isFloat)
        {
            SampleRate = sampleRate;
            BitsPerSample = bitsPerSample;
            Channels = channels;
            IsFloat = isFloat;
        }

        public int SampleRate { get; }
        public int BitsPerSample { get; }
        public int Channels { get; }
        /// <summary>True for IEEE float samples, false for PCM.</summary>
        public bool IsFloat { get; }
        public int BlockAlign => Channels * BitsPerSample / 8;
        public int BytesPerSecond => SampleRate * BlockAlign;
    }

    public class WaveFormatExtensible : WaveFormat
    {
        public WaveFormatExtensible(int sampleRate, int bitsPerSample, int channels, bool isFloat)
            : base(sampleRate, bitsPerSample, channels, isFloat)
        {
        }
    }
}
