// Stands in for the CSCore audio library (see the README): capture from the stand-in device, which
// delivers what it hears in blocks of 10 ms, paced by the clock, on a thread of its own.
using System;
using System.Diagnostics;
using System.Threading;
using CSCore.CoreAudioAPI;
using NAudio.Wave;

namespace CSCore.SoundIn
{
    public class DataAvailableEventArgs : EventArgs
    {
        public DataAvailableEventArgs(byte[] data, int offset, int byteCount)
        {
            Data = data;
            Offset = offset;
            ByteCount = byteCount;
        }

        public byte[] Data { get; }
        public int Offset { get; }
        public int ByteCount { get; }
    }

    /// <summary>Records a capture endpoint.</summary>
    public class WasapiCapture : IDisposable
    {
        private Thread _thread;
        private volatile bool _running;

        public MMDevice Device { get; set; }
        public WaveFormat WaveFormat { get; private set; }
        public event EventHandler<DataAvailableEventArgs> DataAvailable;

        /// <summary>The endpoints that this capture can record.</summary>
        protected virtual DataFlow CapturedFlow => DataFlow.Capture;

        public void Initialize()
        {
            if (Device == null || Device.DataFlow != CapturedFlow)
                throw new InvalidOperationException("This capture cannot record that device.");
            WaveFormat = Device.DeviceFormat;
        }

        public void Start()
        {
            _running = true;
            _thread = new Thread(Capture) { IsBackground = true };
            _thread.Start();
        }

        private void Capture()
        {
            using (WaveFileReader sound = Device.OpenSound())
            {
                byte[] block = new byte[WaveFormat.SampleRate / 100 * WaveFormat.BlockAlign];
                Stopwatch clock = Stopwatch.StartNew();
                for (long due = 0; _running; due += 10)
                {
                    long wait = due - clock.ElapsedMilliseconds;
                    if (wait > 0)
                        Thread.Sleep((int)wait);
                    // Silence after the end of the sound, or without one.
                    Array.Clear(block, 0, block.Length);
                    if (sound != null)
                        sound.Read(block, 0, block.Length);
                    DataAvailable?.Invoke(this, new DataAvailableEventArgs(block, 0, block.Length));
                }
            }
        }

        /// <summary>Returns once the capture thread has ended, so no DataAvailable follows.</summary>
        public void Stop()
        {
            _running = false;
            if (_thread != null)
                _thread.Join();
            _thread = null;
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>Records what a render endpoint plays.</summary>
    public class WasapiLoopbackCapture : WasapiCapture
    {
        protected override DataFlow CapturedFlow => DataFlow.Render;
    }
}
