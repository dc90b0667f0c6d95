// Stand-in for the outside audio library, namespace AudioSoundEditorApi: the tracks board, the sound
// composer and the curve designer. Items are kept in memory (speech synthesized by espeak-ng, raw PCM
// files read as given); exporting mixes the items that are not muted at their offsets, with their
// amplitude, volume points and fade curves, onto the channels their speaker or channel routes them to.
// The curve designer draws nothing: it keeps its settings and control points.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AudioApiStandIn;

namespace AudioSoundEditorApi
{
    /// <summary>
    /// Holds audio items (each a sound, an amplitude, an offset, a route and a list of volume
    /// points) by unique id in ItemStore, whose static counter hands out ids shared by the tracks
    /// board and the composer. Both subclasses add items, which get a sound through Speak or a raw
    /// file read, and export them by one path: Item.Mix sizes a buffer to the latest item end, and
    /// MixInto sums each item's mono signal onto its routed channels. Gain is found between
    /// neighbouring volume points, with CurveDesigner.Progress bisecting a cubic Bezier for the
    /// fade shape. The designers keep control points by id and pass each change to the owner's
    /// callback.
    /// </summary>
    internal class VolumePoint
    {
        public int PositionMs;
        public float Amplitude = 1;
        public enumVolumeCurves Curve;
        public short LeftX, LeftY, RightX, RightY;
    }

    /// <summary>An item of the tracks board or of the sound composer.</summary>
    internal class Item
    {
        public int Id;
        public string Name = "";
        public int Track, OffsetMs, Voice;
        public float Amplitude = 1;
        public bool Mute, IsFile;
        public string Text = "";
        public enumSpeakers Speaker;
        public Sound Sound;
        public List<VolumePoint> Points = new List<VolumePoint>();

        public int LengthMs { get { return Sound == null ? 0 : (int)Sound.DurationMs; } }

        /// <summary>Synthesizes the speech again; the last volume point follows the new end.</summary>
        public bool Speak()
        {
            Sound s = AudioSoundEditorApi.Speak(Text, IsFile, Voice);
            if (s == null) return false;
            Sound = s;
            if (Points.Count == 0) Points.Add(new VolumePoint());
            if (Points.Count == 1) Points.Add(new VolumePoint());
            Points[Points.Count - 1].PositionMs = Math.Max(Points[Points.Count - 2].PositionMs + 1, LengthMs);
            return true;
        }

        /// <summary>Gain at a time of the item: from one point's amplitude to the next along the curve of the first.</summary>
        public float Gain(double ms)
        {
            if (Points.Count == 0) return Amplitude;
            if (ms <= Points[0].PositionMs) return Amplitude * Points[0].Amplitude;
            for (int i = 1; i < Points.Count; i++)
                if (ms <= Points[i].PositionMs)
                {
                    VolumePoint a = Points[i - 1], b = Points[i];
                    double t = (ms - a.PositionMs) / Math.Max(1, b.PositionMs - a.PositionMs);
                    return (float)(Amplitude * (a.Amplitude + (b.Amplitude - a.Amplitude) * CurveDesigner.Progress(a, a.Amplitude < b.Amplitude, t)));
                }
            return Amplitude * Points[Points.Count - 1].Amplitude;
        }

        /// <summary>Mixes the item at its offset into a mix, its mono sum going to each channel given.</summary>
        public void MixInto(Sound mix, int[] channels)
        {
            if (Mute || Sound == null) return;
            Sound s = Sound.Convert(mix.Rate, 1);
            int start = (int)((long)OffsetMs * mix.Rate / 1000);
            for (int f = 0; f < s.Frames && start + f < mix.Frames; f++)
            {
                float v = s.Data[f] * Gain(f * 1000.0 / mix.Rate);
                foreach (int c in channels)
                    if (c < mix.Channels) mix.Data[(start + f) * mix.Channels + c] += v;
            }
        }

        public static Sound Mix(IEnumerable<Item> items, int nRate, int nChannels, Func<Item, int[]> route)
        {
            int lengthMs = items.Select(i => i.OffsetMs + i.LengthMs).DefaultIfEmpty(0).Max();
            Sound mix = new Sound(nRate, nChannels, (int)((long)lengthMs * nRate / 1000));
            foreach (Item item in items) item.MixInto(mix, route(item));
            return mix;
        }
    }

    /// <summary>Items kept by unique id.</summary>
    public class ItemStore
    {
        internal readonly Dictionary<int, Item> m_items = new Dictionary<int, Item>();
        static int s_nextId = 1;

        internal Item Get(int nUniqueId) { Item item; return m_items.TryGetValue(nUniqueId, out item) ? item : null; }

        /// <summary>The error code of a call on an item or volume point: none when it was found.</summary>
        internal static enumErrorCodes Found(object item) { return item == null ? enumErrorCodes.ERR_INVALID_ITEM : enumErrorCodes.ERROR_NOERROR; }

        internal enumErrorCodes Add(Item item, ref int nUniqueId)
        {
            if (item.Sound == null && !item.Speak()) return enumErrorCodes.ERR_SPEECH_FAILED;
            item.Id = s_nextId++;
            m_items[item.Id] = item;
            nUniqueId = item.Id;
            return enumErrorCodes.ERROR_NOERROR;
        }

        enumErrorCodes With(int nUniqueId, Action<Item> action)
        {
            Item item = Get(nUniqueId);
            if (item == null) return enumErrorCodes.ERR_INVALID_ITEM;
            action(item);
            return enumErrorCodes.ERROR_NOERROR;
        }

        enumErrorCodes Respeak(int nUniqueId, Action<Item> action)
        {
            Item item = Get(nUniqueId);
            if (item == null) return enumErrorCodes.ERR_INVALID_ITEM;
            action(item);
            return item.Speak() ? enumErrorCodes.ERROR_NOERROR : enumErrorCodes.ERR_SPEECH_FAILED;
        }

        public string ItemFriendlyNameGet(int nUniqueId) { Item item = Get(nUniqueId); return item == null ? "" : item.Name; }
        public enumErrorCodes ItemFriendlyNameSet(int nUniqueId, string strName) { return With(nUniqueId, i => i.Name = strName); }

        /// <summary>The item's text, or its text file's pathname with bIsFile true.</summary>
        public string ItemSpeechTextGet(int nUniqueId, ref bool bIsFile)
        {
            Item item = Get(nUniqueId);
            if (item == null) return "";
            bIsFile = item.IsFile;
            return item.Text;
        }

        public enumErrorCodes ItemSpeechStringSet(int nUniqueId, string strText) { return Respeak(nUniqueId, i => { i.Text = strText; i.IsFile = false; }); }
        public enumErrorCodes ItemSpeechFileSet(int nUniqueId, string strPathname) { return Respeak(nUniqueId, i => { i.Text = strPathname; i.IsFile = true; }); }
        public enumErrorCodes ItemSpeechVoiceSet(int nUniqueId, int nVoice) { return Respeak(nUniqueId, i => i.Voice = nVoice); }

        public enumErrorCodes ItemSpeechVoiceGet(int nUniqueId, ref int nVoice)
        {
            Item item = Get(nUniqueId);
            if (item != null) nVoice = item.Voice;
            return Found(item);
        }

        public enumErrorCodes ItemAmplitudeGet(int nUniqueId, ref float fAmplitude)
        {
            Item item = Get(nUniqueId);
            if (item != null) fAmplitude = item.Amplitude;
            return Found(item);
        }

        public enumErrorCodes ItemOffsetGet(int nUniqueId, ref int nOffsetMs)
        {
            Item item = Get(nUniqueId);
            if (item != null) nOffsetMs = item.OffsetMs;
            return Found(item);
        }

        public enumErrorCodes ItemOffsetSet(int nUniqueId, int nOffsetMs) { return With(nUniqueId, i => i.OffsetMs = Math.Max(0, nOffsetMs)); }
    }

    public class DisplayTracksBoard : ItemStore
    {
        readonly AudioSoundEditorApi m_owner;
        int m_nTracks = 4, m_nSpeakers = 2;

        internal DisplayTracksBoard(AudioSoundEditorApi owner) { m_owner = owner; }

        public enumErrorCodes TracksCountGet(ref int nTracks) { nTracks = m_nTracks; return enumErrorCodes.ERROR_NOERROR; }
        public enumErrorCodes SpeakersNumGet(ref int nSpeakers) { nSpeakers = m_nSpeakers; return enumErrorCodes.ERROR_NOERROR; }

        /// <summary>Starts an empty session with its tracks and output speakers (2, 4, 6 or 8).</summary>
        public enumErrorCodes SessionNew(int nTracks, int nSpeakers)
        {
            if (nTracks < 1 || nSpeakers < 2 || nSpeakers > 8) return enumErrorCodes.ERR_INVALID_PARAMETER;
            m_items.Clear();
            m_nTracks = nTracks;
            m_nSpeakers = nSpeakers;
            return enumErrorCodes.ERROR_NOERROR;
        }

        enumErrorCodes SpeechAdd(string strName, int nTrack, string strText, bool bIsFile, int nVoice, int nOffsetMs, ref int nUniqueId)
        {
            if (nTrack < 0 || nTrack >= m_nTracks) return enumErrorCodes.ERR_INVALID_PARAMETER;
            return Add(new Item { Name = strName, Track = nTrack, Text = strText, IsFile = bIsFile, Voice = nVoice, OffsetMs = nOffsetMs }, ref nUniqueId);
        }

        public enumErrorCodes ItemSpeechFromStringAdd(string strName, int nTrack, string strText, int nVoice, bool bRefresh, int nOffsetMs, ref int nUniqueId)
        {
            return SpeechAdd(strName, nTrack, strText, false, nVoice, nOffsetMs, ref nUniqueId);
        }

        public enumErrorCodes ItemSpeechFromFileAdd(string strName, int nTrack, string strPathname, int nVoice, bool bRefresh, int nOffsetMs, ref int nUniqueId)
        {
            return SpeechAdd(strName, nTrack, strPathname, true, nVoice, nOffsetMs, ref nUniqueId);
        }

        public enumErrorCodes ItemAmplitudeSet(int nUniqueId, float fAmplitude, bool bRefresh)
        {
            Item item = Get(nUniqueId);
            if (item != null) item.Amplitude = fAmplitude;
            return Found(item);
        }

        public enumErrorCodes ItemTrackGet(int nUniqueId, ref int nTrack) { Item i = Get(nUniqueId); if (i != null) nTrack = i.Track; return Found(i); }
        public enumErrorCodes ItemTrackSet(int nUniqueId, int nTrack) { Item i = Get(nUniqueId); if (i != null) i.Track = nTrack; return Found(i); }
        public enumErrorCodes ItemMuteStateGet(int nUniqueId, ref bool bMuted) { Item i = Get(nUniqueId); if (i != null) bMuted = i.Mute; return Found(i); }
        public enumErrorCodes ItemMuteStateSet(int nUniqueId, bool bMuted) { Item i = Get(nUniqueId); if (i != null) i.Mute = bMuted; return Found(i); }
        public enumErrorCodes ItemSpeakerGet(int nUniqueId, ref enumSpeakers nSpeaker) { Item i = Get(nUniqueId); if (i != null) nSpeaker = i.Speaker; return Found(i); }
        public enumErrorCodes ItemSpeakerSet(int nUniqueId, enumSpeakers nSpeaker) { Item i = Get(nUniqueId); if (i != null) i.Speaker = nSpeaker; return Found(i); }

        /// <summary>Channels of a speaker in the session's layout: front left and right, then (from 6
        /// speakers) center and LFE, then rear left and right, then (8) rear center left and right.</summary>
        internal static int[] SpeakerChannels(enumSpeakers nSpeaker, int nSpeakers)
        {
            int rear = nSpeakers >= 6 ? 4 : 2;
            switch (nSpeaker)
            {
                case enumSpeakers.SP_FRONTLEFT: return new[] { 0 };
                case enumSpeakers.SP_FRONTRIGHT: return new[] { 1 };
                case enumSpeakers.SP_REAR: return new[] { rear, rear + 1 };
                case enumSpeakers.SP_REARLEFT: return new[] { rear };
                case enumSpeakers.SP_REARRIGHT: return new[] { rear + 1 };
                case enumSpeakers.SP_LFE: return new[] { 2, 3 };
                case enumSpeakers.SP_CENTER: return new[] { 2 };
                case enumSpeakers.SP_SUBWOOFER: return new[] { 3 };
                case enumSpeakers.SP_REARCENTER: return new[] { 6, 7 };
                case enumSpeakers.SP_REARCENTERLEFT: return new[] { 6 };
                case enumSpeakers.SP_REARCENTERRIGHT: return new[] { 7 };
                default: return new[] { 0, 1 };
            }
        }

        /// <summary>Mixes the session onto its speakers, then down to the channels asked for, and
        /// writes it in the format of EncodeFormats.FormatToUse.</summary>
        public enumErrorCodes ExportToFile(int nFrequency, int nChannels, string strPathname)
        {
            Sound mix = Item.Mix(m_items.Values, nFrequency, m_nSpeakers, i => SpeakerChannels(i.Speaker, m_nSpeakers));
            return m_owner.Write(mix.Convert(nFrequency, nChannels), strPathname);
        }

        /// <summary>Adds a raw PCM file as an item, read with the encode mode, rate, channels and byte order given.</summary>
        public enumErrorCodes ItemRawFileAdd(string strName, int nTrack, string strPathname, enumRAWEncodeModes nMode, int nRate, int nChannels, bool bBigEndian, int nOffsetMs, ref int nUniqueId)
        {
            string path = AudioFile.NativePath(strPathname);
            if (!File.Exists(path)) return enumErrorCodes.ERR_FILE_NOT_FOUND;
            if (nTrack < 0 || nTrack >= m_nTracks || nChannels < 1 || nRate < 1) return enumErrorCodes.ERR_INVALID_PARAMETER;
            int bits = new[] { 8, 16, 24, 32, 32 }[(int)nMode];
            byte[] raw = File.ReadAllBytes(path);
            Sound s = new Sound(nRate, nChannels, raw.Length / (bits / 8) / nChannels);
            for (int k = 0; k < s.Data.Length; k++)
                s.Data[k] = AudioFile.Decode(raw, k * bits / 8, bits, nMode == enumRAWEncodeModes.RAW_FLOAT_32, bBigEndian);
            Item item = new Item { Name = strName, Track = nTrack, OffsetMs = nOffsetMs, Sound = s };
            item.Points.Add(new VolumePoint());
            item.Points.Add(new VolumePoint { PositionMs = Math.Max(1, item.LengthMs) });
            return Add(item, ref nUniqueId);
        }

        // ---- volume points ----

        VolumePoint Point(int nUniqueId, int nIndex)
        {
            Item item = Get(nUniqueId);
            return item == null || nIndex < 0 || nIndex >= item.Points.Count ? null : item.Points[nIndex];
        }

        public enumErrorCodes ItemVolumePointCountGet(int nUniqueId, ref int nCount)
        {
            Item item = Get(nUniqueId);
            if (item != null) nCount = item.Points.Count;
            return Found(item);
        }

        public enumErrorCodes ItemVolumePointPositionGet(int nUniqueId, int nIndex, ref int nPositionMs)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p != null) nPositionMs = p.PositionMs;
            return Found(p);
        }

        /// <summary>A point stays strictly between its neighbours: a position that would reach one
        /// of them is refused.</summary>
        public enumErrorCodes ItemVolumePointPositionSet(int nUniqueId, int nIndex, int nPositionMs, bool bRefresh)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p == null) return enumErrorCodes.ERR_INVALID_ITEM;
            List<VolumePoint> points = Get(nUniqueId).Points;
            if (nPositionMs < 0 || (nIndex > 0 && nPositionMs <= points[nIndex - 1].PositionMs) ||
                (nIndex < points.Count - 1 && nPositionMs >= points[nIndex + 1].PositionMs))
                return enumErrorCodes.ERR_DSP_VOLUME_POINT_POSITION;
            p.PositionMs = nPositionMs;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes ItemVolumePointAmplitudeGet(int nUniqueId, int nIndex, ref float fAmplitude)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p != null) fAmplitude = p.Amplitude;
            return Found(p);
        }

        public enumErrorCodes ItemVolumePointAmplitudeSet(int nUniqueId, int nIndex, float fAmplitude, bool bRefresh)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p != null) p.Amplitude = fAmplitude;
            return Found(p);
        }

        public enumErrorCodes ItemVolumePointCurveGet(int nUniqueId, int nIndex, ref enumVolumeCurves nCurve, ref short nLeftX, ref short nLeftY, ref short nRightX, ref short nRightY)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p == null) return enumErrorCodes.ERR_INVALID_ITEM;
            nCurve = p.Curve; nLeftX = p.LeftX; nLeftY = p.LeftY; nRightX = p.RightX; nRightY = p.RightY;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>The curve towards the next point; a custom curve takes the control points of
        /// the curve designer given.</summary>
        public enumErrorCodes ItemVolumePointCurveSet(int nUniqueId, int nIndex, enumVolumeCurves nCurve, int nDesignerId, bool bRefresh)
        {
            VolumePoint p = Point(nUniqueId, nIndex);
            if (p == null) return enumErrorCodes.ERR_INVALID_ITEM;
            p.Curve = nCurve;
            if (nCurve == enumVolumeCurves.VOLUME_CURVE_CUSTOM)
                m_owner.Effects.CurveDesigner.GetPoints(nDesignerId, ref p.LeftX, ref p.LeftY, ref p.RightX, ref p.RightY);
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public class SoundComposer : ItemStore
    {
        readonly AudioSoundEditorApi m_owner;

        internal SoundComposer(AudioSoundEditorApi owner) { m_owner = owner; }

        public enumErrorCodes ItemSpeechFromStringAdd(string strName, int nChannel, string strText, int nVoice, bool bRefresh, float fAmplitude, int nOffsetMs, ref int nUniqueId)
        {
            return Add(new Item { Name = strName, Track = nChannel, Text = strText, Voice = nVoice, Amplitude = fAmplitude, OffsetMs = nOffsetMs }, ref nUniqueId);
        }

        public enumErrorCodes ItemSpeechFromFileAdd(string strName, int nChannel, string strPathname, int nVoice, bool bRefresh, float fAmplitude, int nOffsetMs, ref int nUniqueId)
        {
            return Add(new Item { Name = strName, Track = nChannel, Text = strPathname, IsFile = true, Voice = nVoice, Amplitude = fAmplitude, OffsetMs = nOffsetMs }, ref nUniqueId);
        }

        public enumErrorCodes ItemsCountGet(ref int nCount) { nCount = m_items.Count; return enumErrorCodes.ERROR_NOERROR; }

        /// <summary>The unique id of the item at an index, in the order the items were added; -1 past the end.</summary>
        public int ItemUniqueIdGet(int nIndex) { return nIndex >= 0 && nIndex < m_items.Count ? m_items.Keys.OrderBy(k => k).ElementAt(nIndex) : -1; }

        public enumErrorCodes ItemAmplitudeSet(int nUniqueId, float fAmplitude) { Item i = Get(nUniqueId); if (i != null) i.Amplitude = fAmplitude; return Found(i); }
        public enumErrorCodes ItemChannelGet(int nUniqueId, ref int nChannel) { Item i = Get(nUniqueId); if (i != null) nChannel = i.Track; return Found(i); }
        public enumErrorCodes ItemChannelSet(int nUniqueId, int nChannel) { Item i = Get(nUniqueId); if (i != null) i.Track = nChannel; return Found(i); }

        /// <summary>Writes the composition: each item on its channel, at the frequency and channels
        /// given, in the format of EncodeFormats.FormatToUse.</summary>
        public enumErrorCodes ExportToFile(int nFrequency, short nChannels, string strPathname)
        {
            return m_owner.Write(Item.Mix(m_items.Values, nFrequency, nChannels, i => new[] { i.Track }), strPathname);
        }
    }

    /// <summary>The curve designer of a volume point's fade: it keeps its settings and two
    /// control points (0-100 on both axes) and reports their changes through the callback.</summary>
    public class CurveDesigner
    {
        class Designer { public CURVE_DESIGNER_SETTINGS Settings; public enumVolumeCurves Curve; public short[] Points = new short[4]; }

        readonly AudioSoundEditorApi m_owner;
        readonly Dictionary<int, Designer> m_designers = new Dictionary<int, Designer>();
        int m_nextId = 1;

        internal CurveDesigner(AudioSoundEditorApi owner) { m_owner = owner; }

        // Control points of each curve type for a fade-in; a fade-out mirrors them vertically.
        static readonly short[][] s_defaults =
        {
            new short[] { 33, 33, 66, 66 }, new short[] { 50, 5, 85, 40 }, new short[] { 30, 10, 70, 90 },
            new short[] { 40, 0, 60, 100 },
        };

        /// <summary>How far a fade has gone at the part t of its length: the curve from (0,0) to (100,100)
        /// through the point's control points as a fade-in shows them (a custom fade-out's are mirrored back).</summary>
        internal static double Progress(VolumePoint p, bool bFadeIn, double t)
        {
            short[] c = p.Curve != enumVolumeCurves.VOLUME_CURVE_CUSTOM ? s_defaults[(int)p.Curve]
                : new[] { p.LeftX, bFadeIn ? p.LeftY : (short)(100 - p.LeftY), p.RightX, bFadeIn ? p.RightY : (short)(100 - p.RightY) };
            double lo = 0, hi = 1, u = 0.5;
            for (int n = 0; n < 30; n++, u = (lo + hi) / 2)
                if (Bezier(c[0], c[2], u) < t) lo = u; else hi = u;
            return Bezier(c[1], c[3], u);
        }

        static double Bezier(short p1, short p2, double u) { return 3 * (1 - u) * u * ((1 - u) * p1 + u * p2) / 100 + u * u * u; }

        public int Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, System.Drawing.Color colorBack)
        {
            Designer d = new Designer();
            d.Settings.bFadeIn = true;
            Array.Copy(s_defaults[0], d.Points, 4);
            m_designers[m_nextId] = d;
            return m_nextId++;
        }

        Designer Get(int nId) { Designer d; return m_designers.TryGetValue(nId, out d) ? d : null; }

        public void GetGraphicalSettings(int nId, ref CURVE_DESIGNER_SETTINGS settings) { Designer d = Get(nId); if (d != null) settings = d.Settings; }

        public void SetGraphicalSettings(int nId, CURVE_DESIGNER_SETTINGS settings)
        {
            Designer d = Get(nId);
            if (d == null) return;
            bool flip = d.Settings.bFadeIn != settings.bFadeIn;
            d.Settings = settings;
            if (flip) SetPoints(nId, d.Points[0], (short)(100 - d.Points[1]), d.Points[2], (short)(100 - d.Points[3]));
        }

        /// <summary>Shows a curve type with its control points: a custom curve keeps the current
        /// ones, another type takes its own.</summary>
        public void DisplayCurveType(int nId, enumVolumeCurves nCurve)
        {
            Designer d = Get(nId);
            if (d == null) return;
            d.Curve = nCurve;
            short[] p = nCurve == enumVolumeCurves.VOLUME_CURVE_CUSTOM ? d.Points : s_defaults[(int)nCurve];
            bool mirror = nCurve != enumVolumeCurves.VOLUME_CURVE_CUSTOM && !d.Settings.bFadeIn;
            SetPoints(nId, p[0], mirror ? (short)(100 - p[1]) : p[1], p[2], mirror ? (short)(100 - p[3]) : p[3]);
        }

        public void SetPoints(int nId, short nLeftX, short nLeftY, short nRightX, short nRightY)
        {
            Designer d = Get(nId);
            if (d == null) return;
            d.Points = new[] { nLeftX, nLeftY, nRightX, nRightY };
            CallbackCurveDesignerPointsChange cb = m_owner.m_callbackCurve;
            if (cb != null) cb(nId, nLeftX, nLeftY, nRightX, nRightY);
        }

        public void GetPoints(int nId, ref short nLeftX, ref short nLeftY, ref short nRightX, ref short nRightY)
        {
            Designer d = Get(nId);
            if (d == null) return;
            nLeftX = d.Points[0]; nLeftY = d.Points[1]; nRightX = d.Points[2]; nRightY = d.Points[3];
        }

        public void Refresh(int nId) { }
    }

    public partial class AudioSoundEditorApi
    {
        public DisplayTracksBoard DisplayTracksBoard;
        public SoundComposer SoundComposer;
    }
}
