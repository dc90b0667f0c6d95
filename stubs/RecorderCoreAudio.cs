// Stand-in for the outside audio library, namespace AudioSoundRecorderApi: the audio endpoint
// devices. There are no endpoints here: two render and two capture endpoints in different states,
// each with its own volume, mute, default roles, jacks and sub-parts. VU notifications come from a
// timer, scaled by the volume and zero while muted. The Windows sound control panel does not exist
// here, so DisplaySoundApplet does nothing and returns an error code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace AudioSoundRecorderApi
{
    [Flags]
    public enum enumCoreAudioDeviceStates
    {
        CoreAudio_DEVICE_STATE_ACTIVE = 1, CoreAudio_DEVICE_STATE_DISABLED = 2,
        CoreAudio_DEVICE_STATE_NOTPRESENT = 4, CoreAudio_DEVICE_STATE_UNPLUGGED = 8,
    }
    public enum enumCoreAudioDataFlows { CoreAudio_RENDER_DEVICES, CoreAudio_CAPTURE_DEVICES }
    public enum enumCoreAudioRoles { CoreAudio_CONSOLE_ROLE, CoreAudio_MULTIMEDIA_ROLE, CoreAudio_COMMUNICATIONS_ROLE }
    public enum enumCoreAudioDeviceNames { CoreAudio_DEVICE_NAME_FRIENDLY, CoreAudio_DEVICE_NAME_DESCRIPTION }
    public enum enumCoreAudioEvents
    {
        CoreAudio_STATE_CHANGED, CoreAudio_DEFAULT_DEVICE_CHANGED, CoreAudio_DEVICE_ADDED, CoreAudio_DEVICE_REMOVED,
        CoreAudio_DEVICE_PROPERTIES_CHANGED, CoreAudio_VU_METER_DATA_READY, CoreAudio_DEFAULT_ROLE_CHANGED,
        CoreAudio_DEVICE_TOPOLOGY_CHANGED, CoreAudio_SESSIONS_CHANGED,
    }
    public enum EPcxGeoLocation
    {
        CoreAudio_DEV_GEO_LOC_REAR = 1, CoreAudio_DEV_GEO_LOC_FRONT, CoreAudio_DEV_GEO_LOC_LEFT, CoreAudio_DEV_GEO_LOC_RIGHT,
        CoreAudio_DEV_GEO_LOC_TOP, CoreAudio_DEV_GEO_LOC_BOTTOM, CoreAudio_DEV_GEO_LOC_REARPANEL, CoreAudio_DEV_GEO_LOC_RISER,
        CoreAudio_DEV_GEO_LOC_INSIDEMOBILELID, CoreAudio_DEV_GEO_LOC_DRIVEBAY, CoreAudio_DEV_GEO_LOC_HDMI,
        CoreAudio_DEV_GEO_LOC_OUTSIDEMOBILELID, CoreAudio_DEV_GEO_LOC_ATAPI,
    }
    public enum EPcxConnectionType
    {
        CoreAudio_eConnTypeMin, CoreAudio_eConnType3Point5mm, CoreAudio_eConnType1Point4mm, CoreAudio_eConnTypeATAPIInternal,
        CoreAudio_eConnTypeRCA, CoreAudio_eConnTypeOptical, CoreAudio_eConnTypeOtherDigital, CoreAudio_eConnTypeOtherAnalog,
        CoreAudio_eConnTypeMultichannelAnalogDIN, CoreAudio_eConnTypeXlrProfessional, CoreAudio_eConnTypeRJ11Modem,
        CoreAudio_eConnTypeCombination,
    }
    public enum EPxcPortConnection { CoreAudio_PORT_CONNECTION_JACK, CoreAudio_PORT_CONNECTION_INTEGRATED, CoreAudio_PORT_CONNECTION_JACK_AND_INTEGRATED }

    public struct KSJACK_DESCRIPTION
    {
        public Color color;
        public EPcxConnectionType ConnectionType;
        public EPcxGeoLocation GeoLocation;
        public EPxcPortConnection PortConnection;
    }

    public delegate void CallbackForCoreAudioEvents(enumCoreAudioEvents nEvent, int nData1, int nData2, int nData3);

    internal class Endpoint
    {
        public string Name;
        public enumCoreAudioDeviceStates State;
        public float Volume;
        public bool Mute;
        public KSJACK_DESCRIPTION[] Jacks;
        public string[] Parts;
    }

    public class CoreAudioDevices
    {
        // The dB range of every endpoint's volume, as on a typical sound card.
        internal const float MinDb = -65.25f, MaxDb = 0, DbStep = 0.03125f;

        readonly AudioSoundRecorderApiObj m_owner;
        internal readonly Endpoint[][] m_all;
        readonly List<Endpoint>[] m_listed = { new List<Endpoint>(), new List<Endpoint>() };
        readonly Endpoint[,] m_defaults = new Endpoint[2, 3];
        internal CallbackForCoreAudioEvents m_callback;
        Timer m_vuTimer;

        internal CoreAudioDevices(AudioSoundRecorderApiObj owner)
        {
            m_owner = owner;
            m_all = new[]
            {
                new[]
                {
                    NewEndpoint("Speakers (stand-in)", enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE, 75, 5, "Volume", "Mute", "Speaker jack"),
                    NewEndpoint("Headphones (stand-in)", enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_UNPLUGGED, 50, 1),
                },
                new[]
                {
                    NewEndpoint("Microphone (stand-in)", enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE, 60, 2, "Volume", "Microphone boost"),
                    NewEndpoint("Line In (stand-in)", enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_DISABLED, 40, 0),
                },
            };
            for (int f = 0; f < 2; f++)
                for (int r = 0; r < 3; r++)
                    m_defaults[f, r] = m_all[f][0];
        }

        static Endpoint NewEndpoint(string name, enumCoreAudioDeviceStates state, float volume, int jacks, params string[] parts)
        {
            Color[] colors = { Color.Lime, Color.Pink, Color.Blue, Color.Orange, Color.Black };
            Endpoint e = new Endpoint { Name = name, State = state, Volume = volume, Jacks = new KSJACK_DESCRIPTION[jacks], Parts = parts };
            for (int j = 0; j < jacks; j++)
            {
                e.Jacks[j].color = colors[j % colors.Length];
                e.Jacks[j].GeoLocation = j % 2 == 0 ? EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_REAR : EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_FRONT;
                e.Jacks[j].ConnectionType = EPcxConnectionType.CoreAudio_eConnType3Point5mm;
                e.Jacks[j].PortConnection = EPxcPortConnection.CoreAudio_PORT_CONNECTION_JACK;
            }
            return e;
        }

        Endpoint Get(enumCoreAudioDataFlows nFlow, int nDevice)
        {
            List<Endpoint> list = m_listed[(int)nFlow];
            return nDevice >= 0 && nDevice < list.Count ? list[nDevice] : null;
        }

        static enumErrorCodes Result(Endpoint e) { return e == null ? enumErrorCodes.ERR_INVALID_DEVICE : enumErrorCodes.ERROR_NOERROR; }

        /// <summary>Lists, for each flow, the endpoints whose state is in the mask.</summary>
        public enumErrorCodes Enum(enumCoreAudioDeviceStates nStateMask)
        {
            for (int f = 0; f < 2; f++)
            {
                m_listed[f].Clear();
                foreach (Endpoint e in m_all[f])
                    if ((e.State & nStateMask) != 0) m_listed[f].Add(e);
            }
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes CountGet(enumCoreAudioDataFlows nFlow, ref short nCount)
        {
            nCount = (short)m_listed[(int)nFlow].Count;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public string DescGet(enumCoreAudioDataFlows nFlow, short nDevice, enumCoreAudioDeviceNames nName)
        {
            Endpoint e = Get(nFlow, nDevice);
            // nName is ignored here, so the friendly name and the description are the same text,
            // while Windows keeps them as two separate device properties that usually differ.
            return e == null ? "" : e.Name;
        }

        public enumErrorCodes DefaultGet(enumCoreAudioDataFlows nFlow, enumCoreAudioRoles nRole, ref int nDevice)
        {
            nDevice = m_listed[(int)nFlow].IndexOf(m_defaults[(int)nFlow, (int)nRole]);
            return nDevice < 0 ? enumErrorCodes.ERR_INVALID_DEVICE : enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Makes the endpoint the default for the role and raises the default-changed event.</summary>
        public enumErrorCodes DefaultSet(enumCoreAudioDataFlows nFlow, enumCoreAudioRoles nRole, int nDevice)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            m_defaults[(int)nFlow, (int)nRole] = e;
            Raise(enumCoreAudioEvents.CoreAudio_DEFAULT_DEVICE_CHANGED, nDevice, (int)nFlow, (int)nRole);
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>The volume on the linear scale (0-100), with the endpoint's dB range.</summary>
        public enumErrorCodes MasterVolumeGet(enumCoreAudioDataFlows nFlow, short nDevice, enumVolumeScales nScale, ref float fLevel, ref float fMinDb, ref float fMaxDb, ref float fDbStep)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            fLevel = e.Volume;
            // Every endpoint gives the same fixed dB range in this stub, while Windows reports
            // each endpoint's own range, which depends on its hardware.
            fMinDb = MinDb; fMaxDb = MaxDb; fDbStep = DbStep;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes MasterVolumeSet(enumCoreAudioDataFlows nFlow, short nDevice, enumVolumeScales nScale, float fLevel)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            e.Volume = Math.Max(0, Math.Min(100, fLevel));
            Raise(enumCoreAudioEvents.CoreAudio_DEVICE_TOPOLOGY_CHANGED, nDevice, (int)nFlow, 0);
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes MuteGet(enumCoreAudioDataFlows nFlow, short nDevice, ref bool bMute)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e != null) bMute = e.Mute;
            return Result(e);
        }

        public enumErrorCodes MuteSet(enumCoreAudioDataFlows nFlow, short nDevice, bool bMute)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            if (e.Mute != bMute)
            {
                e.Mute = bMute;
                Raise(enumCoreAudioEvents.CoreAudio_DEVICE_TOPOLOGY_CHANGED, nDevice, (int)nFlow, 1);
            }
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes StatusGet(enumCoreAudioDataFlows nFlow, short nDevice, ref enumCoreAudioDeviceStates nState)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e != null) nState = e.State;
            return Result(e);
        }

        public enumErrorCodes JackCountGet(enumCoreAudioDataFlows nFlow, short nDevice, ref short nJacks)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e != null) nJacks = (short)e.Jacks.Length;
            return Result(e);
        }

        public enumErrorCodes JackDescriptorGet(enumCoreAudioDataFlows nFlow, short nDevice, short nJack, ref KSJACK_DESCRIPTION descriptor)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null || nJack < 0 || nJack >= e.Jacks.Length) return enumErrorCodes.ERR_INVALID_PARAMETER;
            descriptor = e.Jacks[nJack];
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes PartsCountGet(enumCoreAudioDataFlows nFlow, short nDevice, ref int nParts)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e != null) nParts = e.Parts.Length;
            return Result(e);
        }

        /// <summary>A sub-part's name with its current value: the volume in percent, the mute state.</summary>
        public string PartDescGet(enumCoreAudioDataFlows nFlow, int nDevice, int nPart)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null || nPart < 0 || nPart >= e.Parts.Length) return "";
            if (e.Parts[nPart] == "Volume") return "Volume: " + e.Volume + " %";
            if (e.Parts[nPart] == "Mute") return "Mute: " + (e.Mute ? "on" : "off");
            return e.Parts[nPart];
        }

        /// <summary>Peak of a channel in percent: the endpoint's signal (60 on the first channel,
        /// 45 on the second) scaled by the volume, zero while muted or not active.</summary>
        public enumErrorCodes VuMeterChannelPeakValueGet(enumCoreAudioDataFlows nFlow, int nDevice, short nChannel, ref float fPeak)
        {
            Endpoint e = Get(nFlow, nDevice);
            if (e == null) return enumErrorCodes.ERR_INVALID_DEVICE;
            bool silent = e.Mute || e.State != enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE;
            fPeak = silent ? 0 : (nChannel == 0 ? 60 : 45) * e.Volume / 100;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Starts or stops the timer that raises VU data for every listed endpoint.</summary>
        public enumErrorCodes VuMeterEnableNotifications(bool bEnable)
        {
            Stop();
            if (bEnable)
                m_vuTimer = new Timer(_ =>
                {
                    for (int f = 0; f < 2; f++)
                        for (int d = 0; d < m_listed[f].Count && m_vuTimer != null; d++)
                            Raise(enumCoreAudioEvents.CoreAudio_VU_METER_DATA_READY, d, f, 0);
                }, null, 100, 100);
            return enumErrorCodes.ERROR_NOERROR;
        }

        internal void Stop()
        {
            Timer t = m_vuTimer;
            m_vuTimer = null;
            if (t != null) t.Dispose();
        }

        public enumErrorCodes DisplaySoundApplet(string strParams) { return enumErrorCodes.ERR_NOT_AVAILABLE; }

        void Raise(enumCoreAudioEvents nEvent, int nData1, int nData2, int nData3)
        {
            CallbackForCoreAudioEvents cb = m_callback;
            if (cb != null) AudioApiStandIn.Callback.Deliver(() => cb(nEvent, nData1, nData2, nData3));
        }
    }

    public partial class AudioSoundRecorderApiObj
    {
        public CoreAudioDevices CoreAudioDevices;

        public void CallbackForCoreAudioEventsSet(CallbackForCoreAudioEvents addr) { CoreAudioDevices.m_callback = addr; }

        void StopCoreAudio() { CoreAudioDevices.Stop(); }
    }
}
