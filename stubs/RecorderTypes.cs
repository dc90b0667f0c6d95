// Stand-in for the outside audio library, namespace AudioSoundRecorderApi: its enums, structs,
// delegates and encoder settings, in the form the samples' call sites use them.
using System;
using System.Drawing;

namespace AudioSoundRecorderApi
{
    public enum enumErrorCodes
    {
        ERROR_NOERROR = 0,
        ERR_GENERIC = -1,
        ERR_INVALID_DEVICE = -2,
        ERR_INVALID_CHANNELS = -3,
        ERR_ALREADY_RECORDING = -4,
        ERR_NOT_RECORDING = -5,
        ERR_CANNOT_WRITE_FILE = -6,
        ERR_INVALID_PARAMETER = -7,
        ERR_CD_NOT_READY = -36,
        ERR_NOT_AVAILABLE = -100,
        ERROR_MISC_API_TOO_OLD = -155,
    }

    public enum enumRecorderEvents
    {
        EV_RECORDINGSTARTED, EV_RECORDINGSTOPPED, EV_RECORDSIZECHANGE, EV_RECORDDURATIONCHANGE,
        EV_FILECONVERSIONPROGRESS, EV_FILECONVERSIONCOMPLETE, MONITORING_STARTED, MONITORING_STOPPED,
        RECEVENT_CDCOVER_AVAILABLE, RECEVENT_CDDBALBUMINFO_RECEIVED, RECEVENT_CDDBSERVERSLIST_RECEIVED,
        RECEVENT_CDRIPPINGPROGRESS, RECEVENT_CDRIPPINGPROGRESS2, RECEVENT_CDRIPPINGPROGRESS3,
        RECEVENT_CDRIPPINGPROGRESS4, RECEVENT_CDRIPPINGPROGRESS_SUM, RECEVENT_CDRIPPINGSTARTED,
        RECEVENT_CDRIPPINGSTOPPED, RECEVENT_MP3ENCODINGPROGRESS, RECEVENT_WMAENCODINGPROGRESS,
        RECEVENT_WAVENCODINGPROGRESS, RECEVENT_USERACTION, RECEVENT_WAVFROMCDPROGRESS,
        RECEVENT_WAVTRACKADDINGPROGRESS,
    }

    public enum enumEncodingFormats
    {
        NOT_ENCODED, FORMAT_WAV, FORMAT_WMA, FORMAT_OGG, FORMAT_AAC, FORMAT_AACPLUS, FORMAT_AIFF,
        FORMAT_W64, FORMAT_OPUS, FORMAT_FLAC, FORMAT_AUTO, FORMAT_PCM, FORMAT_MP3,
    }

    public enum enumDriverTypes { DRIVER_DIRECTSOUND, DRIVER_ASIO }
    public enum enumVolumeScales { VOLUMESCALE_INITIAL = 0, CoreAudio_DirectLinearScale = 0 }
    public enum enumAsioChannelModes { ASIOCHANNELMODE_ALLINPUTCHANNELS, ASIOCHANNELMODE_MONO, ASIOCHANNELMODE_STEREO }
    public enum enumAsioRecordMonoToStereoMode { ASIORECORDMODE_NORMAL, ASIORECORDMODE_MONO_TO_STEREO }
    public enum enumResampleModes { RESAMPLE_NONE, RESAMPLE_CUSTOM }
    public enum enumPlaybackStatus { PLAYBACK_STATUS_STOPPED, PLAYBACK_STATUS_PLAYING, PLAYBACK_STATUS_PAUSED }
    public enum enumGraphicBarOrientations
    {
        GRAPHIC_BAR_ORIENTATION_HORIZONTAL, GRAPHIC_BAR_ORIENTATION_VERTICAL,
    }

    public enum enumWavEncodeModes { WAV_ENCODE_PCM_16BITS, WAV_ENCODE_PCM_8BITS, WAV_ENCODE_PCM_24BITS, WAV_ENCODE_FLOAT_32BITS }
    public enum enumWmaEncodeModes { WMA_ENCODE_LOSSLESS, WMA_ENCODE_PROFESSIONAL, WMA_ENCODE_VOICE, WMA_ENCODE_CBR, WMA_ENCODE_VBR_QUALITY }
    public enum enumOggEncodeModes { OGG_ENCODE_QUALITY, OGG_ENCODE_BITRATE, OGG_ENCODE_MANAGED }
    public enum enumAacEncodeModes { AAC_ENCODE_QUALITY, AAC_ENCODE_CBR, AAC_ENCODE_MANAGED }
    public enum enumAacPlusEncodeModes { AACPLUS_ENCODE_CBR, AACPLUS_ENCODE_V2_CBR, AACPLUS_ENCODE_V2_PARAMETRIC }
    public enum enumAIFFEncodeModes { AIFF_ENCODE_PCM_16BITS, AIFF_ENCODE_PCM_8BITS, AIFF_ENCODE_PCM_24BITS, AIFF_ENCODE_PCM_32BITS }
    public enum enumW64EncodeModes { W64_ENCODE_PCM_16BITS, W64_ENCODE_PCM_24BITS, W64_ENCODE_FLOAT_32BITS }
    public enum enumOpusEncodeModes { OPUS_ENCODE_VBR, OPUS_ENCODE_CBR, OPUS_ENCODE_HARD_CBR }
    public enum enumMp3EncodeModes { MP3ENCODEMODE_CBR, MP3ENCODEMODE_VBR, MP3ENCODEMODE_ABR, MP3ENCODEMODE_PRESET }
    public enum enumMp3EncodePresets { MP3ENCODEPRESET_CDLOW, MP3ENCODEPRESET_CDMEDIUM, MP3ENCODEPRESET_CDHIGH }

    public enum enumCddbAlbumInfo { CDDBSEEKINFO_ALBUMARTIST, CDDBSEEKINFO_ALBUMTITLE, CDDBSEEKINFO_GENRE, CDDBSEEKINFO_YEAR }
    public enum enumCdCoverSizes { CDCOVERSIZE_SMALL, CDCOVERSIZE_MEDIUM, CDCOVERSIZE_BIG }
    public enum enumCdActions { CDACT_OPENDOOR, CDACT_CLOSEDOOR }

    public struct GRAPHIC_BAR_SETTINGS
    {
        public bool bAutomaticDrop;
        public enumGraphicBarOrientations nOrientation;
    }

    public delegate void CallbackForRecorderEvents(enumRecorderEvents nEvent, int nData1, int nData2, int nDataHigh3, int nDataLow3, int nDataHigh4, int nDataLow4);
    public delegate void CallbackVuMeterValueChange(short nPeakLeft, short nPeakRight);

    public class GraphicBarsManager : AudioApiStandIn.GraphicBars<GRAPHIC_BAR_SETTINGS> { }

    /// <summary>The native VU meter output: no drawing here, it keeps the window it was given.</summary>
    public class DisplayVUMeter
    {
        internal IntPtr m_hWnd;
        internal bool m_bCreated;
        public void Create(IntPtr hWndParent) { m_hWnd = hWndParent; m_bCreated = true; }
    }

    /// <summary>One output format's encode modes, in the order of its enum.</summary>
    public class EncodeFormat<TMode> where TMode : struct
    {
        readonly string[] m_descs;
        internal EncodeFormat(params string[] descs) { m_descs = descs; }
        public TMode EncodeMode;
        public short GetEncodeModesCount() { return (short)m_descs.Length; }
        public string GetEncodeModeDesc(short nIndex) { return nIndex >= 0 && nIndex < m_descs.Length ? m_descs[nIndex] : ""; }
        internal int Mode { get { return Convert.ToInt32(EncodeMode); } }
    }

    public class WmaFormat : EncodeFormat<enumWmaEncodeModes>
    {
        internal WmaFormat() : base("Lossless", "Professional", "Voice", "Constant bitrate (CBR)", "Variable bitrate, quality based") { }
        public float Quality = 75;
        public int CBR = 128000;

        /// <summary>VBR quality (0-100) that suits the rate and channels: less data per channel
        /// leaves room for more quality.</summary>
        public float GetEncodingVBRQualityEx(int nFrequency, short nChannels, int nReserved)
        {
            return nFrequency >= 44100 && nChannels <= 2 ? 90 : 75;
        }

        /// <summary>CBR in bits per second for the rate and channels in a CBR mode, 0 otherwise.</summary>
        public int GetEncodingCBR(int nFrequency, int nChannels, enumWmaEncodeModes nMode, int nReserved)
        {
            if (nMode != enumWmaEncodeModes.WMA_ENCODE_CBR) return 0;
            return nFrequency >= 44100 ? 64000 * Math.Max(1, Math.Min(nChannels, 2)) : 32000;
        }
    }

    public class OggFormat : EncodeFormat<enumOggEncodeModes>
    {
        internal OggFormat() : base("Quality based VBR", "Average bitrate", "Managed bitrate") { }
        public float Quality = 5;
        public int Bitrate = 128000;
    }

    public class AacFormat : EncodeFormat<enumAacEncodeModes>
    {
        internal AacFormat() : base("Quality based VBR", "Constant bitrate (CBR)", "Managed bitrate") { }
        public int Quality = 100;
        public int CBR = 128000;
    }

    public class AacPlusFormat : EncodeFormat<enumAacPlusEncodeModes>
    {
        internal AacPlusFormat() : base("HE-AAC CBR", "HE-AAC v2 CBR", "HE-AAC v2 parametric stereo") { }
        public int CBR = 128000;
    }

    public class OpusFormat : EncodeFormat<enumOpusEncodeModes>
    {
        internal OpusFormat() : base("Variable bitrate (VBR)", "Constrained VBR", "Hard CBR") { }
        public int Bitrate = 128000;
    }

    public class Mp3Format : EncodeFormat<enumMp3EncodeModes>
    {
        internal Mp3Format() : base("CBR", "VBR", "ABR", "Preset") { }
        public enumMp3EncodePresets Preset = enumMp3EncodePresets.MP3ENCODEPRESET_CDMEDIUM;
    }

    public class EncodeFormats
    {
        public enumEncodingFormats ForRecording = enumEncodingFormats.FORMAT_WAV;
        public enumEncodingFormats ForCdRipping = enumEncodingFormats.FORMAT_MP3;
        public enumResampleModes ResampleMode = enumResampleModes.RESAMPLE_NONE;
        public int ResampleCustomFrequency = 44100;
        public short ResampleCustomChannels = 2;

        public EncodeFormat<enumWavEncodeModes> WAV = new EncodeFormat<enumWavEncodeModes>("PCM 16 bits", "PCM 8 bits", "PCM 24 bits", "IEEE float 32 bits");
        public WmaFormat WMA = new WmaFormat();
        public OggFormat OGG = new OggFormat();
        public AacFormat AAC = new AacFormat();
        public AacPlusFormat AACPlus = new AacPlusFormat();
        public EncodeFormat<enumAIFFEncodeModes> AIFF = new EncodeFormat<enumAIFFEncodeModes>("PCM 16 bits", "PCM 8 bits", "PCM 24 bits", "PCM 32 bits");
        public EncodeFormat<enumW64EncodeModes> W64 = new EncodeFormat<enumW64EncodeModes>("PCM 16 bits", "PCM 24 bits", "IEEE float 32 bits");
        public OpusFormat OPUS = new OpusFormat();
        public Mp3Format MP3 = new Mp3Format();

        static readonly int[] s_wavBits = { 16, 8, 24, 32 };
        static readonly string[] s_pcm = { "pcm_s16", "pcm_s8", "pcm_s24", "pcm_s32" };

        /// <summary>WAV bits, or the ffmpeg arguments of the format with the settings made here.</summary>
        internal string CodecArgs(enumEncodingFormats nFormat, out int nWavBits)
        {
            nWavBits = s_wavBits[WAV.Mode];
            switch (nFormat)
            {
                case enumEncodingFormats.FORMAT_WMA:
                    // no encoder here for WMA lossless, professional and voice: writing them fails
                    return WMA.Mode < 3 ? "-c:a wma" + new[] { "lossless", "pro", "voice" }[WMA.Mode] : "-c:a wmav2 -b:a " + (WMA.EncodeMode == enumWmaEncodeModes.WMA_ENCODE_CBR ? WMA.CBR : (int)(WMA.Quality * 1600));
                case enumEncodingFormats.FORMAT_OGG:
                    return "-c:a libvorbis " + (OGG.EncodeMode == enumOggEncodeModes.OGG_ENCODE_QUALITY ? "-q:a " + OGG.Quality : "-b:a " + OGG.Bitrate);
                case enumEncodingFormats.FORMAT_AAC:
                    return "-c:a aac -f adts " + (AAC.EncodeMode == enumAacEncodeModes.AAC_ENCODE_QUALITY ? "-q:a " + AAC.Quality / 100f : "-b:a " + AAC.CBR);
                case enumEncodingFormats.FORMAT_AACPLUS:
                    return "-c:a aac -f ipod -b:a " + AACPlus.CBR;
                case enumEncodingFormats.FORMAT_AIFF:
                    return "-f aiff -c:a " + (AIFF.Mode == 1 ? "pcm_s8" : s_pcm[AIFF.Mode] + "be");
                case enumEncodingFormats.FORMAT_W64:
                    return "-f w64 -c:a " + new[] { "pcm_s16le", "pcm_s24le", "pcm_f32le" }[W64.Mode];
                case enumEncodingFormats.FORMAT_OPUS:
                    return "-c:a libopus -b:a " + OPUS.Bitrate + " -vbr " + new[] { "on", "constrained", "off" }[OPUS.Mode];
                case enumEncodingFormats.FORMAT_MP3:
                    return "-c:a libmp3lame " + (MP3.EncodeMode == enumMp3EncodeModes.MP3ENCODEMODE_VBR ? "-q:a 4" : "-b:a " + Mp3Bitrate() + (MP3.EncodeMode == enumMp3EncodeModes.MP3ENCODEMODE_ABR ? " -abr 1" : ""));
                case enumEncodingFormats.FORMAT_FLAC:
                    return "-c:a flac";
                default:
                    return null;
            }
        }

        /// <summary>Bitrate of the MP3 preset: CD low, medium or high quality.</summary>
        int Mp3Bitrate()
        {
            return new[] { 96000, 128000, 192000 }[(int)MP3.Preset];
        }
    }
}
