// Stand-in for the outside audio library, namespace AudioSoundRecorderApi: the CD drive, the CDDB
// server and the CD ripping automation. There is no CD drive here: one drive whose disc is the
// folder named by the setting CD_STANDIN_DISC (no setting, no drive). Its *.wav files, sorted by
// name, are the tracks; its freedb-format disc.cddb is what the CDDB server knows of the disc, and
// a cover.jpg or cover.png beside it is the cover.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AudioApiStandIn;

namespace AudioSoundRecorderApi
{
    public partial class AudioSoundRecorderApiObj
    {
        bool m_bDoorOpen;
        Dictionary<string, string> m_cddb;
        readonly List<KeyValuePair<short, string>> m_ripTracks = new List<KeyValuePair<short, string>>();
        readonly List<bool> m_ripTags = new List<bool>();
        bool m_bRipSingle, m_bNormalize;
        int m_nRipSilenceMs;
        string m_strRipOutput;
        float m_fNormTarget, m_fNormBelow, m_fNormAbove;
        volatile bool m_bRipStop;

        public bool CddbAddTagOnCdRipping;

        static string DiscFolder { get { return Environment.GetEnvironmentVariable("CD_STANDIN_DISC"); } }

        string[] Tracks()
        {
            string disc = DiscFolder;
            if (m_bDoorOpen || string.IsNullOrEmpty(disc) || !Directory.Exists(disc)) return null;
            string[] files = Directory.GetFiles(disc, "*.wav");
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        string Track(int nDrive, short nTrack)
        {
            string[] tracks = nDrive == 0 ? Tracks() : null;
            return tracks != null && nTrack >= 1 && nTrack <= tracks.Length ? tracks[nTrack - 1] : null;
        }

        public short GetCdDriveCount() { return (short)(string.IsNullOrEmpty(DiscFolder) ? 0 : 1); }
        public string GetCdDriveDesc(short nDrive) { return nDrive == 0 && GetCdDriveCount() > 0 ? "Stand-in CD drive (" + DiscFolder + ")" : ""; }

        /// <summary>Number of audio tracks, -36 when the drive is not ready (door open, no disc).</summary>
        public short GetCdNumTracks(int nDrive)
        {
            string[] tracks = nDrive == 0 ? Tracks() : null;
            return tracks == null ? (short)enumErrorCodes.ERR_CD_NOT_READY : (short)tracks.Length;
        }

        /// <summary>Duration in whole seconds.</summary>
        public int GetCdTrackDuration(int nDrive, short nTrack)
        {
            string path = Track(nDrive, nTrack);
            Sound s = path == null ? null : AudioFile.ReadWav(path);
            return s == null ? 0 : (int)(s.DurationMs / 1000);
        }

        public string GetCdTrackPathname(int nDrive, short nTrack) { return Track(nDrive, nTrack) ?? ""; }

        public enumErrorCodes PerformActionOnCd(int nDrive, enumCdActions nAction)
        {
            if (nDrive != 0 || GetCdDriveCount() == 0) return enumErrorCodes.ERR_INVALID_DEVICE;
            m_bDoorOpen = nAction == enumCdActions.CDACT_OPENDOOR;
            return enumErrorCodes.ERROR_NOERROR;
        }

        // ---- CDDB ----

        /// <summary>The server list is the disc folder itself: nData2 is the number of servers.</summary>
        public enumErrorCodes CddbRequestServersList()
        {
            int servers = GetCdDriveCount();
            ThreadPool.QueueUserWorkItem(_ => Raise(enumRecorderEvents.RECEVENT_CDDBSERVERSLIST_RECEIVED, 0, servers));
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Reads disc.cddb, then raises the album info event (nData2 = 0 when there is no
        /// entry) and, when a cover is there, the cover event.</summary>
        public enumErrorCodes CddbRequestAlbumInfo(int nDrive, int nServer)
        {
            // nServer is ignored, so every server index reads the same disc.cddb, whereas the
            // library queries the CDDB server chosen by the index.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string disc = DiscFolder;
                string entry = nDrive == 0 && Tracks() != null ? Path.Combine(disc, "disc.cddb") : null;
                m_cddb = entry != null && File.Exists(entry) ? ReadCddb(entry) : null;
                Raise(enumRecorderEvents.RECEVENT_CDDBALBUMINFO_RECEIVED, nDrive, m_cddb == null ? 0 : 1);
                if (m_cddb != null && CoverFile() != null)
                    Raise(enumRecorderEvents.RECEVENT_CDCOVER_AVAILABLE, nDrive, 1);
            });
            return enumErrorCodes.ERROR_NOERROR;
        }

        static Dictionary<string, string> ReadCddb(string path)
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0) continue;
                string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                keys[key] = keys.ContainsKey(key) ? keys[key] + value : value;
            }
            return keys;
        }

        string Cddb(string key)
        {
            string value;
            return m_cddb != null && m_cddb.TryGetValue(key, out value) ? value : "";
        }

        public string CddbGetAlbumInfo(int nDrive, enumCddbAlbumInfo nInfo)
        {
            string title = Cddb("DTITLE");
            int slash = title.IndexOf(" / ");
            switch (nInfo)
            {
                case enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMARTIST: return slash < 0 ? title : title.Substring(0, slash);
                case enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMTITLE: return slash < 0 ? title : title.Substring(slash + 3);
                case enumCddbAlbumInfo.CDDBSEEKINFO_GENRE: return Cddb("DGENRE");
                default:
                    int year;
                    return int.TryParse(Cddb("DYEAR"), out year) ? year.ToString() : "0";
            }
        }

        public string CddbGetTrackTitle(int nDrive, short nTrack) { return Cddb("TTITLE" + (nTrack - 1)); }

        string CoverFile()
        {
            string disc = DiscFolder;
            return new[] { "cover.jpg", "cover.png" }.Select(n => Path.Combine(disc, n)).FirstOrDefault(File.Exists);
        }

        /// <summary>A temporary copy of the cover, so the caller's bitmap does not hold the disc's file.</summary>
        public string GetCdCoverPictureFile(int nDrive, enumCdCoverSizes nSize)
        {
            // nSize is ignored, so every size gives a copy of the same picture, whereas the
            // library returns the cover at the requested size.
            string cover = CoverFile();
            if (nDrive != 0 || cover == null) return "";
            string tmp = AudioFile.TempFile(Path.GetExtension(cover));
            File.Copy(cover, tmp);
            return tmp;
        }

        // ---- ripping automation ----

        public enumErrorCodes CdRippingAutomationInit(short nDrive, bool bSingleOutput, int nSilenceMs, string strOutputPathname)
        {
            m_ripTracks.Clear();
            m_ripTags.Clear();
            m_bRipSingle = bSingleOutput;
            m_nRipSilenceMs = nSilenceMs;
            m_strRipOutput = strOutputPathname;
            return GetCdNumTracks(nDrive) < 0 ? enumErrorCodes.ERR_CD_NOT_READY : enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Queues a track; the tag flag in force now decides whether its file gets tags.</summary>
        public enumErrorCodes CdRippingAutomationTrackAdd(short nTrack, string strOutputPathname)
        {
            if (Track(0, nTrack) == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            m_ripTracks.Add(new KeyValuePair<short, string>(nTrack, strOutputPathname));
            m_ripTags.Add(CddbAddTagOnCdRipping);
            return enumErrorCodes.ERROR_NOERROR;
        }

        public void CdRippingNormalizationEnable(bool bEnable, float fTargetPerc, float fBelowPerc, float fAbovePerc)
        {
            m_bNormalize = bEnable;
            m_fNormTarget = fTargetPerc; m_fNormBelow = fBelowPerc; m_fNormAbove = fAbovePerc;
        }

        /// <summary>A track whose peak lies below the lower or at or above the upper threshold is
        /// scaled so that its peak is the target.</summary>
        internal static bool NormalizeTrack(Sound s, float fTargetPerc, float fBelowPerc, float fAbovePerc)
        {
            float peak = s.Peak(-1, 0, s.Frames) * 100;
            if (peak <= 0 || (peak >= fBelowPerc && peak < fAbovePerc)) return false;
            s.Scale(fTargetPerc / peak, 0, s.Frames);
            return true;
        }

        public enumErrorCodes CdRippingAutomationExec()
        {
            if (m_ripTracks.Count == 0) return enumErrorCodes.ERR_INVALID_PARAMETER;
            m_bRipStop = false;
            var tracks = m_ripTracks.ToList();
            var tags = m_ripTags.ToList();
            new Thread(() => Rip(tracks, tags)) { IsBackground = true }.Start();
            return enumErrorCodes.ERROR_NOERROR;
        }

        public void CdRippingStop() { m_bRipStop = true; }

        void Rip(List<KeyValuePair<short, string>> tracks, List<bool> tags)
        {
            Raise(enumRecorderEvents.RECEVENT_CDRIPPINGSTARTED);
            Sound single = null;
            int nDone = 0;
            for (int i = 0; i < tracks.Count && !m_bRipStop; i++)
            {
                short nTrack = tracks[i].Key;
                Sound s = AudioFile.ReadWav(Track(0, nTrack));
                for (int p = 0; p <= 100 && !m_bRipStop && s != null; p += 25)
                {
                    Raise(enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS2, 0, nTrack, p);
                    Thread.Sleep(20);
                }
                if (m_bRipStop || s == null) break;
                if (m_bNormalize)
                {
                    NormalizeTrack(s, m_fNormTarget, m_fNormBelow, m_fNormAbove);
                    Raise(enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS3, 0, nTrack, 100);
                }
                if (m_bRipSingle)
                {
                    s = s.Convert(44100, 2);
                    if (single == null) single = s;
                    else
                    {
                        int gap = (int)((long)m_nRipSilenceMs * 44100 / 1000) * 2;
                        single.Data = single.Data.Concat(new float[gap]).Concat(s.Data).ToArray();
                    }
                }
                else if (!Encode(s, tracks[i].Value, tags[i] ? Tags(nTrack) : "", nTrack))
                    break;
                nDone++;
                Raise(enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS_SUM, 0, nTrack, nDone * 100 / tracks.Count);
            }
            bool bAll = nDone == tracks.Count && !m_bRipStop;
            if (bAll && single != null)
                bAll = Encode(single, m_strRipOutput, CddbAddTagOnCdRipping ? Tags(0) : "", 0);
            Raise(enumRecorderEvents.RECEVENT_CDRIPPINGSTOPPED, 0, 0, bAll ? 1 : 0);
        }

        /// <summary>ffmpeg metadata arguments: title (the album's for track 0) and artist.</summary>
        string Tags(short nTrack)
        {
            string title = nTrack == 0 ? CddbGetAlbumInfo(0, enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMTITLE) : CddbGetTrackTitle(0, nTrack);
            return " -metadata title=\"" + title.Replace("\"", "'") + "\" -metadata artist=\"" +
                CddbGetAlbumInfo(0, enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMARTIST).Replace("\"", "'") + "\"";
        }

        bool Encode(Sound s, string path, string tags, short nTrack)
        {
            Raise(enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS4, 0, nTrack, 0);
            int nBits;
            string args = EncodeFormats.CodecArgs(EncodeFormats.ForCdRipping, out nBits);
            bool ok = AudioFile.Save(s, path, args == null ? null : args + tags, nBits);
            Raise(enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS4, 0, nTrack, 100);
            return ok;
        }
    }
}
