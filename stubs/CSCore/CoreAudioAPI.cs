// Stands in for the CSCore audio library (see the README). This machine has no Windows audio, so
// the device is a stand-in too: two active endpoints, "Microphone" (capture) and "Speakers"
// (render, the default), each hearing the WAV file named by an environment variable.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NAudio.Wave;

namespace CSCore.CoreAudioAPI
{
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }

    public enum Role
    {
        Multimedia = 1
    }

    [Flags]
    public enum DeviceState
    {
        Active = 1
    }

    public class MMDevice : IDisposable
    {
        private readonly string _soundVariable;

        internal MMDevice(string friendlyName, DataFlow dataFlow, string soundVariable)
        {
            FriendlyName = friendlyName;
            DataFlow = dataFlow;
            _soundVariable = soundVariable;
        }

        public string FriendlyName { get; }
        public DataFlow DataFlow { get; }

        /// <summary>The format of the file that the device hears; 44100 Hz, 16 bits, 2 channels without one.</summary>
        public WaveFormat DeviceFormat
        {
            get
            {
                using (WaveFileReader sound = OpenSound())
                {
                    if (sound == null)
                        return new WaveFormat(44100, 16, 2, false);
                    NAudio.Wave.WaveFormat format = sound.WaveFormat;
                    return new WaveFormat(format.SampleRate, format.BitsPerSample, format.Channels,
                        format.Encoding == WaveFormatEncoding.IeeeFloat);
                }
            }
        }

        /// <summary>The file named by the device's environment variable, or null when it names none.</summary>
        internal WaveFileReader OpenSound()
        {
            string path = Environment.GetEnvironmentVariable(_soundVariable);
            return string.IsNullOrEmpty(path) ? null : new WaveFileReader(path);
        }

        public void Dispose()
        {
        }
    }

    public class MMDeviceCollection : ReadOnlyCollection<MMDevice>, IDisposable
    {
        internal MMDeviceCollection(IList<MMDevice> devices) : base(devices)
        {
        }

        public void Dispose()
        {
        }
    }

    public class MMDeviceEnumerator : IDisposable
    {
        private readonly MMDevice[] _endpoints =
        {
            new MMDevice("Microphone", DataFlow.Capture, "STANDIN_MICROPHONE_WAV"),
            new MMDevice("Speakers", DataFlow.Render, "STANDIN_SPEAKERS_WAV")
        };

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return _endpoints.First(device => device.DataFlow == dataFlow);
        }

        public MMDeviceCollection EnumAudioEndpoints(DataFlow dataFlow, DeviceState stateMask)
        {
            // Both stand-in endpoints are always active.
            return new MMDeviceCollection(_endpoints.Where(device => (stateMask & DeviceState.Active) != 0
                && (dataFlow == DataFlow.All || device.DataFlow == dataFlow)).ToList());
        }

        public void Dispose()
        {
        }
    }
}

namespace CSCore.Win32
{
    public class Blob
    {
        public int Length;
        public IntPtr Data;
    }
}
