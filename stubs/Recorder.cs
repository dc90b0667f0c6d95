// Stand-in for the outside audio library, namespace AudioSoundRecorderApi: the recorder object.
// There is no sound card here: one DirectSound-style stereo input device and, after
// InitDriversType(DRIVER_ASIO), one ASIO device with 8 inputs. Each input channel carries a steady
// 440 Hz test tone at its own level, scaled by the volume and amplifier the program sets.
// Recording and monitoring run on a worker timer and stopping writes the file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AudioApiStandIn;

namespace AudioSoundRecorderApi
{
    internal class InputDevice
    {
        public string Desc;
        public enumDriverTypes Driver;
        public string[] Channels;
        public float MasterVolume = 100;
        public float[] Amplifier;
        public short[] ChannelVolume;
        public bool Started;

        public InputDevice(string desc, enumDriverTypes driver, int channels)
        {
            Desc = desc; Driver = driver; Channels = new string[channels];
            Amplifier = new float[channels]; ChannelVolume = new short[channels];
            for (int c = 0; c < channels; c++)
            {
                Channels[c] = driver == enumDriverTypes.DRIVER_ASIO ? "Input " + (c + 1) : (c == 0 ? "Left" : "Right");
                Amplifier[c] = 1; ChannelVolume[c] = 100;
            }
        }

        /// <summary>The test tone's level on a channel before volume and amplifier: 0.5 on the
        /// first, 0.04 less on each next one.</summary>
        public static float ToneLevel(int channel) { return 0.5f - 0.04f * channel; }

        public float Sample(int channel, long frame, int rate)
        {
            float gain = MasterVolume / 100f * Amplifier[channel] * ChannelVolume[channel] / 100f;
            double v = ToneLevel(channel) * gain * Math.Sin(2 * Math.PI * 440 * frame / rate);
            return (float)Math.Max(-1, Math.Min(1, v));
        }
    }

    public class ASIO
    {
        readonly AudioSoundRecorderApiObj m_owner;
        internal ASIO(AudioSoundRecorderApiObj owner) { m_owner = owner; }

        InputDevice Device(int nAsioIndex)
        {
            List<InputDevice> asio = m_owner.m_devices.FindAll(d => d.Driver == enumDriverTypes.DRIVER_ASIO);
            return nAsioIndex >= 0 && nAsioIndex < asio.Count ? asio[nAsioIndex] : null;
        }

        public short DeviceGetCount() { return (short)m_owner.m_devices.FindAll(d => d.Driver == enumDriverTypes.DRIVER_ASIO).Count; }

        public enumErrorCodes DeviceStart(short nAsioIndex, short nFirstInput, enumAsioChannelModes nMode, short nMonoToStereoChannel)
        {
            InputDevice d = Device(nAsioIndex);
            if (d == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            d.Started = true;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes DeviceStop(short nAsioIndex)
        {
            InputDevice d = Device(nAsioIndex);
            if (d == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            d.Started = false;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public bool DeviceIsStarted(short nAsioIndex) { InputDevice d = Device(nAsioIndex); return d != null && d.Started; }

        /// <summary>The ASIO index of an input device, -1 for a device of another driver.</summary>
        public short DeviceGetIndexFromInput(short nInputDevice)
        {
            if (nInputDevice < 0 || nInputDevice >= m_owner.m_devices.Count || m_owner.m_devices[nInputDevice].Driver != enumDriverTypes.DRIVER_ASIO) return -1;
            return (short)m_owner.m_devices.GetRange(0, nInputDevice).FindAll(d => d.Driver == enumDriverTypes.DRIVER_ASIO).Count;
        }

        public float DeviceMasterVolumeGet(int nAsioIndex, bool bInput, enumVolumeScales nScale)
        {
            InputDevice d = Device(nAsioIndex);
            return d == null ? 0 : d.MasterVolume;
        }

        public enumErrorCodes DeviceMasterVolumeSet(int nAsioIndex, bool bInput, float fVolume, enumVolumeScales nScale)
        {
            InputDevice d = Device(nAsioIndex);
            if (d == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            d.MasterVolume = Math.Max(0, Math.Min(100, fVolume));
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes DeviceRecordParamsSet(short nAsioIndex, bool bMonoToStereo, enumAsioRecordMonoToStereoMode nMode)
        {
            return Device(nAsioIndex) == null ? enumErrorCodes.ERR_INVALID_DEVICE : enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes DeviceChannelInputAmplyfierSet(short nAsioIndex, short nChannel, float fFactor)
        {
            InputDevice d = Device(nAsioIndex);
            if (d == null || nChannel < 0 || nChannel >= d.Channels.Length) return enumErrorCodes.ERR_INVALID_CHANNELS;
            d.Amplifier[nChannel] = fFactor;
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public partial class AudioSoundRecorderApiObj : IDisposable
    {
        internal readonly List<InputDevice> m_devices = new List<InputDevice>();
        bool m_bAsio;
        CallbackForRecorderEvents m_callbackEvents;
        CallbackVuMeterValueChange m_callbackVu;

        public ASIO ASIO;
        public EncodeFormats EncodeFormats = new EncodeFormats();
        public GraphicBarsManager GraphicBarsManager = new GraphicBarsManager();
        public DisplayVUMeter DisplayVUMeter = new DisplayVUMeter();
        public enumErrorCodes LastError = enumErrorCodes.ERROR_NOERROR;

        public AudioSoundRecorderApiObj()
        {
            ASIO = new ASIO(this);
            CoreAudioDevices = new CoreAudioDevices(this);
        }

        public enumErrorCodes InitDriversType(enumDriverTypes nDriverType)
        {
            m_bAsio = nDriverType == enumDriverTypes.DRIVER_ASIO;
            ListDevices();
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes InitRecordingSystem()
        {
            if (m_devices.Count == 0) ListDevices();
            return enumErrorCodes.ERROR_NOERROR;
        }

        void ListDevices()
        {
            m_devices.Clear();
            if (m_bAsio) m_devices.Add(new InputDevice("Stand-in ASIO device (8 inputs)", enumDriverTypes.DRIVER_ASIO, 8));
            m_devices.Add(new InputDevice("Stand-in line input (stereo)", enumDriverTypes.DRIVER_DIRECTSOUND, 2));
        }

        public void Dispose()
        {
            if (m_recording != null) Stop();
            StopCoreAudio();
        }

        public void CallbackForRecorderEventsSet(CallbackForRecorderEvents addr) { m_callbackEvents = addr; }
        public void CallbackVuMeterValueChangeSet(CallbackVuMeterValueChange addr) { m_callbackVu = addr; }

        internal void Raise(enumRecorderEvents nEvent, int nData1 = 0, int nData2 = 0, int nDataLow3 = 0, long nData4 = 0)
        {
            CallbackForRecorderEvents cb = m_callbackEvents;
            if (cb != null) Callback.Deliver(() => cb(nEvent, nData1, nData2, 0, nDataLow3, (int)(nData4 >> 32), (int)(nData4 & 0xFFFFFFFF)));
        }

        InputDevice Input(short nDevice) { return nDevice >= 0 && nDevice < m_devices.Count ? m_devices[nDevice] : null; }

        public short GetInputDevicesCount() { return (short)m_devices.Count; }
        public string GetInputDeviceDesc(short nDevice) { InputDevice d = Input(nDevice); return d == null ? "" : d.Desc; }
        public short GetInputDeviceChannelsCount(short nDevice) { InputDevice d = Input(nDevice); return (short)(d == null ? 0 : d.Channels.Length); }
        public enumDriverTypes GetInputDeviceDriverType(short nDevice) { InputDevice d = Input(nDevice); return d == null ? enumDriverTypes.DRIVER_DIRECTSOUND : d.Driver; }

        public string GetInputDeviceChannelDesc(short nDevice, short nChannel)
        {
            InputDevice d = Input(nDevice);
            return d == null || nChannel < 0 || nChannel >= d.Channels.Length ? "" : d.Channels[nChannel];
        }

        public enumErrorCodes SetInputDeviceChannelVolume(short nDevice, short nChannel, short nVolume)
        {
            InputDevice d = Input(nDevice);
            if (d == null || nChannel < 0 || nChannel >= d.Channels.Length) return enumErrorCodes.ERR_INVALID_CHANNELS;
            d.ChannelVolume[nChannel] = Math.Max((short)0, Math.Min((short)100, nVolume));
            return enumErrorCodes.ERROR_NOERROR;
        }

        public string FromMsToFormattedTime(double nMs, bool bShowHours, bool bShowMs, string strTimeSep, string strDecSep, int nDecimals)
        {
            return TimeText.Format(nMs, bShowHours, bShowMs, strTimeSep, strDecSep, nDecimals);
        }

        /// <summary>Waits in a console program while the callbacks run on the worker.</summary>
        public void ConsoleWait(int nMs) { Thread.Sleep(nMs); }

        // ---- recording and monitoring ----

        class Recording
        {
            public InputDevice Device;
            public int First, Channels, Rate = 44100;
            public string Path;
            public bool Monitor;
            public long Frames;
            public List<float> Data = new List<float>();
            public Stopwatch Clock = Stopwatch.StartNew();
            public Timer Timer;
        }

        Recording m_recording;
        readonly object m_sync = new object();
        float[] m_lastPeaks = new float[0];

        public enumErrorCodes StartFromAsioDevice(short nDevice, short nFirstChannel, short nChannels, string strPathname)
        {
            InputDevice d = Input(nDevice);
            if (d == null || d.Driver != enumDriverTypes.DRIVER_ASIO) return LastError = enumErrorCodes.ERR_INVALID_DEVICE;
            return Start(d, nFirstChannel, nChannels, strPathname);
        }

        public enumErrorCodes StartFromDirectSoundDevice(short nDevice, short nInputChannel, string strPathname)
        {
            InputDevice d = Input(nDevice);
            if (d == null) return LastError = enumErrorCodes.ERR_INVALID_DEVICE;
            return Start(d, 0, (short)d.Channels.Length, strPathname);
        }

        enumErrorCodes Start(InputDevice d, int nFirst, int nChannels, string strPathname)
        {
            if (m_recording != null) return LastError = enumErrorCodes.ERR_ALREADY_RECORDING;
            if (nFirst < 0 || nChannels < 1 || nFirst + nChannels > d.Channels.Length) return LastError = enumErrorCodes.ERR_INVALID_CHANNELS;
            bool bMonitor = EncodeFormats.ForRecording == enumEncodingFormats.NOT_ENCODED && string.IsNullOrEmpty(strPathname);
            if (!bMonitor && string.IsNullOrEmpty(strPathname)) return LastError = enumErrorCodes.ERR_CANNOT_WRITE_FILE;
            Recording r = new Recording { Device = d, First = nFirst, Channels = nChannels, Path = strPathname, Monitor = bMonitor };
            lock (m_sync) m_recording = r;
            Raise(bMonitor ? enumRecorderEvents.MONITORING_STARTED : enumRecorderEvents.EV_RECORDINGSTARTED);
            r.Timer = new Timer(Tick, r, 50, 50);
            return LastError = enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Worker: takes the tone up to the clock's time, then raises the duration,
        /// size and VU events outside the lock.</summary>
        void Tick(object state)
        {
            Recording r = (Recording)state;
            long nDurationMs, nSize;
            short nLeft, nRight;
            lock (m_sync)
            {
                if (m_recording != r) return;
                long target = r.Clock.ElapsedMilliseconds * r.Rate / 1000;
                float[] peaks = new float[r.Channels];
                for (; r.Frames < target; r.Frames++)
                    for (int c = 0; c < r.Channels; c++)
                    {
                        float v = r.Device.Sample(r.First + c, r.Frames, r.Rate);
                        peaks[c] = Math.Max(peaks[c], Math.Abs(v));
                        if (!r.Monitor) r.Data.Add(v);
                    }
                m_lastPeaks = peaks;
                nDurationMs = r.Frames * 1000 / r.Rate;
                nSize = r.Frames * r.Channels * 2;
                nLeft = (short)(peaks[0] * 32767);
                nRight = (short)(peaks[Math.Min(1, r.Channels - 1)] * 32767);
            }
            if (!r.Monitor)
            {
                Raise(enumRecorderEvents.EV_RECORDDURATIONCHANGE, (int)nDurationMs);
                Raise(enumRecorderEvents.EV_RECORDSIZECHANGE, nData4: nSize);
            }
            CallbackVuMeterValueChange vu = m_callbackVu;
            if (vu != null && m_recording == r) Callback.Deliver(() => vu(nLeft, nRight));
        }

        /// <summary>Each recorded channel's latest peak, in percent of full scale.</summary>
        public enumErrorCodes StreamPeakLevelsGet(float[] arrPeaks, int nChannel, bool bReserved1, bool bReserved2, enumVolumeScales nScale)
        {
            float[] peaks = m_lastPeaks;
            for (int c = 0; c < arrPeaks.Length; c++)
                arrPeaks[c] = c < peaks.Length && (nChannel < 0 || nChannel == c) ? peaks[c] * 100 : 0;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Ends the session: a recording is written at the resample frequency and channels
        /// in the recording format, then the stopped event says whether that worked.</summary>
        public enumErrorCodes Stop()
        {
            Recording r;
            lock (m_sync)
            {
                r = m_recording;
                if (r == null) return enumErrorCodes.ERR_NOT_RECORDING;
                m_recording = null;
                r.Timer.Dispose();
                m_lastPeaks = new float[0];
            }
            if (r.Monitor)
            {
                Raise(enumRecorderEvents.MONITORING_STOPPED);
                return enumErrorCodes.ERROR_NOERROR;
            }
            Sound sound = new Sound(r.Rate, r.Channels, 0) { Data = r.Data.ToArray() };
            if (EncodeFormats.ResampleMode == enumResampleModes.RESAMPLE_CUSTOM)
                sound = sound.Convert(EncodeFormats.ResampleCustomFrequency, EncodeFormats.ResampleCustomChannels);
            int nBits;
            string args = EncodeFormats.CodecArgs(EncodeFormats.ForRecording, out nBits);
            bool bSaved = AudioFile.Save(sound, r.Path, args, nBits);
            LastError = bSaved ? enumErrorCodes.ERROR_NOERROR : enumErrorCodes.ERR_CANNOT_WRITE_FILE;
            Raise(enumRecorderEvents.EV_RECORDINGSTOPPED, bSaved ? 1 : 0);
            return LastError;
        }
    }
}
