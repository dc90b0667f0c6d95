// Stand-in for the outside audio library, namespace AudioSoundEditorApi: its enums, structs,
// delegates and encoder settings, in the form the samples' call sites use them.
using System;
using System.Drawing;

namespace AudioSoundEditorApi
{
    public enum enumErrorCodes
    {
        ERROR_NOERROR = 0,
        ERR_GENERIC = -1,
        ERR_FILE_NOT_FOUND = -2,
        ERR_CANNOT_DECODE = -3,
        ERR_NOTHING_LOADED = -4,
        ERR_CANNOT_WRITE_FILE = -5,
        ERR_INVALID_ITEM = -6,
        ERR_INVALID_PARAMETER = -7,
        ERR_SPEECH_FAILED = -8,
        ERR_NO_BUDDY = -9,
        ERR_DSP_VOLUME_POINT_POSITION = -50,
    }

    public enum enumOperationsWithPercentage { optDataWorkerDecoding, optEncoding }
    public enum enumSoundEditCommands { CMD_NORMALIZATION_TO_TARGET }
    public enum enumPlaybackStatus { PLAYBACK_STATUS_STOPPED, PLAYBACK_STATUS_PLAYING, PLAYBACK_STATUS_PAUSED }
    public enum enumGraphicBarOrientations { GRAPHIC_BAR_HORIZONTAL, GRAPHIC_BAR_VERTICAL }

    public enum enumEncodingFormats
    {
        EF_WAV, EF_MP3, EF_WMA, EF_OGG, EF_OPUS, EF_FLAC, EF_AAC, EF_AAC_PLUS,
    }
    public enum enumWavEncodeModes { WEM_16_BITS, WEM_8_BITS, WEM_24_BITS, WEM_32_BITS_FLOAT }
    public enum enumMp3EncodeModes { EM_CBR, EM_VBR, EM_ABR }
    public enum enumMp3EncodePresets { MEP_VOICE, MEP_FM, MEP_MEDIUM, MEP_STANDARD, MEP_EXTREME }
    public enum enumWmaEncodeModes { WEM_CBR, WEM_96_KBPS }
    public enum enumOggEncodeModes { OEM_QUALITY, OEM_BITRATE }
    public enum enumOpusEncodeModes { OEM_VBR, OEM_CVBR, OEM_CBR }
    public enum enumFLACEncodeModes { FEM_16_BITS, FEM_24_BITS }
    public enum enumAacEncodeModes { EM_VBR, EM_CBR }
    public enum enumAacPlusEncodeModes { AEM_CBR_HE, AEM_VBR_HE }
    public enum enumRAWEncodeModes { RAW_PCM_U8, RAW_PCM_S16, RAW_PCM_S24, RAW_PCM_S32, RAW_FLOAT_32 }

    public enum enumSapiVoiceAttributes { SapiVoiceAttributeName, SapiVoiceAttributeGender, SapiVoiceAttributeAge, SapiVoiceAttributeLanguage, Description }
    public enum enumSpeakers
    {
        SP_FRONT, SP_REAR, SP_LFE, SP_REARCENTER, SP_FRONTLEFT, SP_FRONTRIGHT, SP_REARLEFT, SP_REARRIGHT,
        SP_CENTER, SP_SUBWOOFER, SP_REARCENTERLEFT, SP_REARCENTERRIGHT,
    }
    public enum enumVolumeCurves { VOLUME_CURVE_LINEAR, VOLUME_CURVE_EXPONENTIAL, VOLUME_CURVE_COSINE, VOLUME_CURVE_SMOOTH, VOLUME_CURVE_CUSTOM }
    public enum enumSpectrumEnhTypes { SPECTR_ENH_SPECTRUM, SPECTR_ENH_SPECTROGRAM, SPECTR_ENH_WAVEFORM }

    public enum enumBuddyAlignment
    {
        BUDDY_ALIGN_LEFT_TOP, BUDDY_ALIGN_CENTER_TOP, BUDDY_ALIGN_RIGHT_TOP,
        BUDDY_ALIGN_LEFT_MIDDLE, BUDDY_ALIGN_CENTER_MIDDLE, BUDDY_ALIGN_RIGHT_MIDDLE,
        BUDDY_ALIGN_LEFT_BOTTOM, BUDDY_ALIGN_CENTER_BOTTOM, BUDDY_ALIGN_RIGHT_BOTTOM,
    }
    public enum enumWaveformStereoModes { WAVEFORM_STEREO_BOTH, WAVEFORM_STEREO_LEFT, WAVEFORM_STEREO_RIGHT, WAVEFORM_STEREO_MIXED }
    public enum enumWaveScrollerAutoUpdate
    {
        WSCROLLER_AUTOUPDATE_15MS, WSCROLLER_AUTOUPDATE_30MS, WSCROLLER_AUTOUPDATE_45MS, WSCROLLER_AUTOUPDATE_60MS,
        WSCROLLER_AUTOUPDATE_75MS, WSCROLLER_AUTOUPDATE_90MS, WSCROLLER_AUTOUPDATE_105MS,
    }
    public enum enumWaveformLineDashStyles { LINE_DASH_SOLID, LINE_DASH_DASH, LINE_DASH_DOT, LINE_DASH_DASHDOT, LINE_DASH_DASHDOTDOT }
    public enum enumLineCaps
    {
        LINE_CAP_FLAT, LINE_CAP_SQUARE, LINE_CAP_ROUND, LINE_CAP_TRIANGLE, LINE_CAP_NOANCHOR,
        LINE_CAP_SQUAREANCHOR, LINE_CAP_ROUNDANCHOR, LINE_CAP_DIAMONDANCHOR, LINE_CAP_ARROWANCHOR,
    }
    public enum enumLineDashCaps { LINE_DASH_CAP_FLAT, LINE_DASH_CAP_ROUND, LINE_DASH_CAP_TRIANGLE }
    [Flags]
    public enum enumGraphicItemMaskValues { WSCROLLER_GRAPHITEM_LINE_VERT = 1, WSCROLLER_GRAPHITEM_LINE_HOR = 2, WSCROLLER_GRAPHITEM_WAVERAGE = 4 }

    public struct GRAPHIC_BAR_SETTINGS
    {
        public bool bAutomaticDrop;
        public enumGraphicBarOrientations nOrientation;
    }

    public struct CURVE_DESIGNER_SETTINGS
    {
        public bool bFadeIn;
    }

    public struct SPECTR_ENH_GENERAL_SETTINGS
    {
        public enumSpectrumEnhTypes nGraphType;
        public int nResolution;
        public bool bBackBitmapVisible;
    }

    public struct SPECTR_ENH_RULERS_SETTINGS
    {
        public bool bFrequencyRulerVisible;
        public bool bLevelRulerVisible;
        public bool bLevelInDb;
    }

    public struct SPECTR_ENH_WAVE_SETTINGS
    {
        public Color colorLine;
        public short nLineWidth;
        public bool bFilled;
    }

    public struct WSCROLLER_SETTINGS
    {
        public enumWaveformStereoModes nStereoVisualizationMode;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public Color colorWaveBackground;
        public bool bUseHalfColorsForPeaks;
        public bool bAppearance3d;
        public Color colorPositionLine;
        public Color colorBorder;
        public bool bPositionLineShow;
        public enumWaveformLineDashStyles nPositionLineDashStyle;
        public short nPositionLineWidth;
        public enumLineCaps nPositionLineHighCap;
        public enumLineCaps nPositionLineLowCap;
        public enumLineDashCaps nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        public enumGraphicItemMaskValues nGraphicItemsMask;
        public enumWaveScrollerAutoUpdate nUpdateSpeed;
        public float fVerticalZoomFactor;
    }

    public struct WANALYZER_BUDDY_PICTURE
    {
        public short nTranspFactor;
        public Color colorTransp;
        public short nResizeWidth;
        public short nResizeHeight;
        public enumBuddyAlignment nAlignment;
        public bool bKeepVisible;
    }

    public struct WANALYZER_BUDDY_TEXT
    {
        public Color colorText;
        public Color colorTextOutline;
        public short nOutlineWidth;
        public short nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public bool bKeepVisible;
    }

    public delegate void CallbackPercentage(enumOperationsWithPercentage nOperation, short nPercentage);
    public delegate void CallbackEditPerc(short nPercentage, enumSoundEditCommands nCommand);
    public delegate void CallbackSoundPlaybackDone();
    public delegate void CallbackVuMeterValueChange(short nPeakLeft, short nPeakRight);
    public delegate void CallbackCurveDesignerPointsChange(Int32 nDesignerUniqueId, Int16 nLeftX, Int16 nLeftY, Int16 nRightX, Int16 nRightY);

    public class GraphicBarsManager : AudioApiStandIn.GraphicBars<GRAPHIC_BAR_SETTINGS> { }

    public class EncodeSettings<TMode> where TMode : struct
    {
        public TMode EncodeMode;
        internal int Mode { get { return Convert.ToInt32(EncodeMode); } }
    }
    public class Mp3Settings : EncodeSettings<enumMp3EncodeModes> { public int CBR = 128000; public enumMp3EncodePresets Preset = enumMp3EncodePresets.MEP_MEDIUM; }
    public class WmaSettings : EncodeSettings<enumWmaEncodeModes> { public int CBR = 128000; }
    public class OggSettings : EncodeSettings<enumOggEncodeModes> { public float Quality = 5; }
    public class OpusSettings : EncodeSettings<enumOpusEncodeModes> { public int Bitrate = 64000; }
    public class AacSettings : EncodeSettings<enumAacEncodeModes> { public float Quality = 100; }
    public class AacPlusSettings : EncodeSettings<enumAacPlusEncodeModes> { public int CBR = 128000; }

    public class RawSettings
    {
        static readonly string[] s_descs = { "PCM unsigned 8 bits", "PCM signed 16 bits", "PCM signed 24 bits", "PCM signed 32 bits", "IEEE float 32 bits" };
        public short GetEncodeModesCount() { return (short)s_descs.Length; }
        public string GetEncodeModeDesc(short nIndex) { return nIndex >= 0 && nIndex < s_descs.Length ? s_descs[nIndex] : ""; }
    }

    public class EncodeFormats
    {
        public enumEncodingFormats FormatToUse = enumEncodingFormats.EF_WAV;
        public EncodeSettings<enumWavEncodeModes> WAV = new EncodeSettings<enumWavEncodeModes>();
        public Mp3Settings MP3 = new Mp3Settings();
        public WmaSettings WMA = new WmaSettings();
        public OggSettings OGG = new OggSettings();
        public OpusSettings OPUS = new OpusSettings();
        public EncodeSettings<enumFLACEncodeModes> FLAC = new EncodeSettings<enumFLACEncodeModes>();
        public AacSettings AAC = new AacSettings();
        public AacPlusSettings AACPlus = new AacPlusSettings();
        public RawSettings RAW = new RawSettings();

        static readonly int[] s_mp3Presets = { 64000, 112000, 128000, 192000, 320000 };

        /// <summary>WAV bits, or the ffmpeg arguments of FormatToUse with the settings made here.</summary>
        internal string CodecArgs(out int nWavBits)
        {
            nWavBits = new[] { 16, 8, 24, 32 }[WAV.Mode];
            switch (FormatToUse)
            {
                case enumEncodingFormats.EF_MP3:
                    if (MP3.EncodeMode == enumMp3EncodeModes.EM_VBR) return "-c:a libmp3lame -q:a 4";
                    if (MP3.EncodeMode == enumMp3EncodeModes.EM_ABR) return "-c:a libmp3lame -abr 1 -b:a " + s_mp3Presets[(int)MP3.Preset];
                    return "-c:a libmp3lame -b:a " + MP3.CBR;
                case enumEncodingFormats.EF_WMA:
                    return "-c:a wmav2 -b:a " + (WMA.EncodeMode == enumWmaEncodeModes.WEM_96_KBPS ? 96000 : WMA.CBR);
                case enumEncodingFormats.EF_OGG:
                    return "-c:a libvorbis -q:a " + OGG.Quality;
                case enumEncodingFormats.EF_OPUS:
                    return "-c:a libopus -b:a " + OPUS.Bitrate + " -vbr " + new[] { "on", "constrained", "off" }[OPUS.Mode];
                case enumEncodingFormats.EF_FLAC:
                    return "-c:a flac -sample_fmt " + (FLAC.Mode == 0 ? "s16" : "s32");
                case enumEncodingFormats.EF_AAC:
                    return "-c:a aac -f adts " + (AAC.EncodeMode == enumAacEncodeModes.EM_VBR ? "-q:a " + AAC.Quality / 100 : "-b:a 128000");
                case enumEncodingFormats.EF_AAC_PLUS:
                    // AAC+ is encoded here with ffmpeg's aac encoder at AACPlus.CBR in an ipod
                    // container. AACPlus.EncodeMode is never read and no HE-AAC profile is
                    // requested, so the result is plain AAC rather than the HE-AAC that the mode
                    // names refer to.
                    return "-c:a aac -f ipod -b:a " + AACPlus.CBR;
                default:
                    return null;
            }
        }
    }
}
