/*
 * Wraps CSCore's WASAPI access to list active audio endpoints and read the default playback
 * device's format into Frequency, Channel and SampBit. It also records the static selectedDevice
 * to a WAV file. StartRecord chains a capture (loopback for playback devices) into a
 * SoundInSource, a sample-level notification stream and a WaveWriter; the notification stream
 * feeds Form1._graphVisualization. StopRecord tears that chain down. The recording fields are
 * static and shared by every instance, while _soundIn and _finalSource belong to one instance and
 * are released by StopCapture or Dispose. pauseRecord stops writing and visualization without
 * stopping capture.
 */
using CSCore.CoreAudioAPI;
using CSCore.SoundIn;
using CSCore.Streams;
using CSCore;
using System;
using System.Collections.Generic;
using System.IO;
using CSCore.Win32;
using System.Runtime.InteropServices;
using CSCore.Codecs;
using CSCore.Codecs.WAV;


namespace MobilePhoneSpeaker
{
    public class SoundCard : IDisposable
    {

        /// <summary>
        /// Set by GetDefaultDevice and disposed by Dispose.
        /// </summary>
        public MMDevice defaultDevice;
        /// <summary>
        /// Frequency, Channel and SampBit are copied from a device's format by GetDefaultDevice or
        /// GetSelectedDeviceParameters.
        /// </summary>
        public int Frequency;
        public int Channel;
        public int SampBit;
        public System.Net.Sockets.UdpClient udpClient;
        public System.Net.Sockets.TcpClient tcpClient;
        private WasapiCapture _soundIn;
        private IWaveSource _finalSource;
        /// <summary>
        /// The static recording chain is created by StartRecord and released by StopRecord.
        /// </summary>
        private static WasapiCapture _recordSoundIn;
        private static IWaveSource _recordSource;
        private static IWriteable _writer;
        /// <summary>
        /// StartRecord returns without doing anything while this is null.
        /// </summary>
        public static MMDevice selectedDevice = null;
        /// <summary>
        /// Read on every buffer and every sample block. Capture keeps running while it is true.
        /// </summary>
        public static bool pauseRecord;
        public  List<MMDevice> soundDevices = new List<MMDevice>();
        /// <summary>
        /// Returns null on any failure, for example when no playback device exists. The format
        /// fields then keep their previous values.
        /// </summary>
        public MMDevice GetDefaultDevice()
        {
            using (var mmdeviceEnumerator = new MMDeviceEnumerator())
            {
                try
                {
                    // Render with the Multimedia role selects the system's default playback
                    // device.
                    defaultDevice = mmdeviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, CSCore.CoreAudioAPI.Role.Multimedia);
                    Frequency = defaultDevice.DeviceFormat.SampleRate;
                    Channel = defaultDevice.DeviceFormat.Channels;
                    SampBit = defaultDevice.DeviceFormat.BitsPerSample;
                    return defaultDevice;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Does nothing when selectedDevice is null.
        /// </summary>
        public void GetSelectedDeviceParameters()
        {
            if (selectedDevice != null)
            {
                Frequency = selectedDevice.DeviceFormat.SampleRate;
                Channel = selectedDevice.DeviceFormat.Channels;
                SampBit = selectedDevice.DeviceFormat.BitsPerSample;
            }
        }


        /// <summary>
        /// Same lookup as GetDefaultDevice, but returns only the name and changes no fields.
        /// Returns null on failure.
        /// </summary>
        public string GetDefaultDeviceName()
        {
            using (var mmdeviceEnumerator = new MMDeviceEnumerator())
            {
                try
                {
                    //获取系统配置默认声音设备
                    MMDevice device = mmdeviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, CSCore.CoreAudioAPI.Role.Multimedia);
                    //获取设备名称
                    return device.FriendlyName;
                }
                catch
                {
                    return null;
                }
            }
        }

        private CSCore.WaveFormat WaveFormatFromBlob(Blob blob)
        {
            // 40 bytes is the size of a WAVEFORMATEXTENSIBLE structure. Any other length is read
            // as a plain WAVEFORMATEX.
            if (blob.Length == 40)
                return (WaveFormat)Marshal.PtrToStructure(blob.Data, typeof(WaveFormatExtensible));
            else
                return (WaveFormat)Marshal.PtrToStructure(blob.Data, typeof(CSCore.WaveFormat));
        }



        /// <summary>
        /// Raised from inside _recordSource.Read in StartRecord's DataAvailable loop, with one left
        /// and one right sample per call.
        /// </summary>
        private static void SingleBlockNotificationStreamOnSingleBlockRead(object sender, SingleBlockReadEventArgs e)
        {

            if (!pauseRecord)
            {
                Form1._graphVisualization.AddSamples(e.Left, e.Right);
            }
        }
        /// <summary>
        /// Affects only this instance's capture. A recording started by StartRecord is ended by
        /// StopRecord.
        /// </summary>
        public void StopCapture()
        {
            // Each part is released and then nulled, so a repeated call skips what is already
            // gone.
            try
            {
                if (_soundIn != null)
                {
                    _soundIn.Stop();
                    _soundIn.Dispose();
                    _soundIn = null;
                }
                if (_finalSource != null)
                {
                    _finalSource.Dispose();
                    _finalSource = null;
                }
            }
            catch (Exception e) { LogTool.WriteLog("when stop capture", e); }
            
        }
        /// <summary>
        /// Besides the capture, also releases defaultDevice. The static recording chain is left
        /// untouched.
        /// </summary>
        public void Dispose()
        {
            if (_soundIn != null)
            {
                _soundIn.Stop();
                _soundIn.Dispose();
                _soundIn = null;
            }

            if (_finalSource != null)
            {
                _finalSource.Dispose();
            }

            if (defaultDevice != null)
            {
                defaultDevice.Dispose();
                defaultDevice = null;
            }
        }



        /// <summary>
        /// DataFlow.All lists both capture and playback endpoints, so names can repeat. Any
        /// exception yields null rather than an empty list.
        /// </summary>
        public   List<string> GetDevices()
        {

            try
            {
                List<string> r = new List<string>();

                using (var enumerator = new MMDeviceEnumerator())       //对设备进行枚举  
                {
                    using (var collection = enumerator.EnumAudioEndpoints(DataFlow.All,DeviceState.Active))
                    {
                        foreach (var device in collection)
                        {
                            r.Add(device.FriendlyName);
                        }
                    }
                }
                return r;
            }
            catch (Exception e)
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the first active endpoint whose FriendlyName matches exactly (case-sensitive),
        /// or null when none matches.
        /// </summary>
        public MMDevice GetSelectedDeviceByName(string deviceName)
        {
            using (var enumerator = new MMDeviceEnumerator())       //对设备进行枚举  
            {
                using (var collection = enumerator.EnumAudioEndpoints(DataFlow.All,CSCore.CoreAudioAPI.DeviceState.Active))
                {
                    foreach (var device in collection)
                    {
                        if (device.FriendlyName == deviceName)
                        {
                            return device;
                        }
                    }
                    return null;
                }
            }
        }





        public static bool IsMp3(string filePath)
        {
            // Case-insensitive, so "a.MP3" gives true. A null path makes GetExtension return null,
            // and the Equals call then throws.
            return Path.GetExtension(filePath).Equals(".mp3", StringComparison.OrdinalIgnoreCase);
        }



        /// <summary>
        /// Takes an object so it fits thread-start callbacks; obj.ToString() is used as the output
        /// path.
        /// </summary>
        public static void StartRecord(Object obj)
        {
            string path = obj.ToString();
            if (selectedDevice == null)
            {
                return;
            }
            // A capture device such as a microphone is recorded directly. A playback device is
            // recorded through loopback, which captures what it plays.
            if (selectedDevice.DataFlow.Equals(CSCore.CoreAudioAPI.DataFlow.Capture))
            {
                _recordSoundIn = new WasapiCapture();
            }
            else
            {
                _recordSoundIn = new WasapiLoopbackCapture();
            }
            _recordSoundIn.Device = selectedDevice;
            // Device must be set before Initialize, and Initialize must come before the source is
            // wrapped and Start is called.
            _recordSoundIn.Initialize();

            var soundInSource = new SoundInSource(_recordSoundIn);



            // Converting to samples lets the notification stream raise SingleBlockRead for each
            // sample block as data passes through.
            var singleBlockNotificationStream = new SingleBlockNotificationStream(soundInSource.ToSampleSource());

            _recordSource = singleBlockNotificationStream.ToWaveSource();

                _writer = new WaveWriter(path, _recordSource.WaveFormat);

          // Holds one second of audio: for example, 48000 Hz stereo at 32 bits gives 48000*2*4 =
          // 384000 bytes.
          byte[] buffer = new byte[_recordSource.WaveFormat.BytesPerSecond];

            soundInSource.DataAvailable += (s, e) => {
                int read;
                // Drains everything available on each event. Reading continues while paused, so
                // paused audio is discarded, not held back.
                while ((read = _recordSource.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (!SoundCard.pauseRecord) { _writer.Write(buffer, 0, read); }
                }
            };

            // Subscribed before Start, so the first blocks also reach the visualization.
            singleBlockNotificationStream.SingleBlockRead += SingleBlockNotificationStreamOnSingleBlockRead;

            _recordSoundIn.Start();

        }


        public static void StopRecord()
        {

            // Capture is stopped first so no DataAvailable callback writes into a writer that is
            // being disposed.
            if (_recordSoundIn != null)
            {
                _recordSoundIn.Stop();
                _recordSoundIn.Dispose();
                _recordSoundIn = null;
            }
            // False when _writer is null, so a call made before any recording skips this step.
            if (_writer is IDisposable)
                ((IDisposable)_writer).Dispose();

            if (_recordSource != null)
            {
                _recordSource.Dispose();
                _recordSource = null;
            }
        }

        /// <summary>
        /// combine two section byte to one section
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        public static Byte[] addBytes(Byte[] data1, byte[] data2)
        {
            // For example, lengths 3 and 2 give a 5-byte array with data2 starting at index 3. A
            // null argument throws.
            Byte[] data3 = new Byte[data1.Length + data2.Length];
            data1.CopyTo(data3, 0);
            data2.CopyTo(data3, data1.Length);
            return data3;
        }
    }
}
