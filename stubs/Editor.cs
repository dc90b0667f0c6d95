// Stand-in for the outside audio library, namespace AudioSoundEditorApi: the editor object. Sounds
// are read as WAV or decoded by ffmpeg, edited in memory and written as WAV or through ffmpeg. There
// is no sound card here: one output device, and playback is a clock over the loaded samples that
// gives VU peaks from the samples at the position. Speech voices and synthesis come from espeak-ng.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AudioApiStandIn;

namespace AudioSoundEditorApi
{
    public class Effects
    {
        readonly AudioSoundEditorApi m_owner;
        public CurveDesigner CurveDesigner;

        internal Effects(AudioSoundEditorApi owner) { m_owner = owner; CurveDesigner = new CurveDesigner(owner); }

        /// <summary>Scales the range (ms, -1 for the end) so that its peak is the target percent of
        /// full scale. The last two values are the channels' shares of the effect, in percent.</summary>
        public enumErrorCodes NormalizationToTargetApply(int nStartPosition, int nEndPosition, float fTargetPerc, float fLeftPerc, float fRightPerc)
        {
            Sound s = m_owner.m_sound;
            if (s == null) return enumErrorCodes.ERR_NOTHING_LOADED;
            int from = (int)((long)nStartPosition * s.Rate / 1000);
            int to = nEndPosition < 0 ? s.Frames : (int)((long)nEndPosition * s.Rate / 1000);
            m_owner.EditPerc(0);
            float peak = s.Peak(-1, from, to);
            // fLeftPerc and fRightPerc are never read in this stub: every channel in the range
            // gets the same gain, so the per-channel shares that the summary describes have no
            // effect here.
            if (peak > 0) s.Scale(fTargetPerc / 100 / peak, from, to);
            m_owner.EditPerc(100);
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public partial class AudioSoundEditorApi : IDisposable
    {
        internal Sound m_sound;
        CallbackPercentage m_callbackPerc;
        CallbackEditPerc m_callbackEditPerc;
        CallbackSoundPlaybackDone m_callbackDone;
        CallbackVuMeterValueChange m_callbackVu;
        internal CallbackCurveDesignerPointsChange m_callbackCurve;

        public EncodeFormats EncodeFormats = new EncodeFormats();
        public GraphicBarsManager GraphicBarsManager = new GraphicBarsManager();
        public Effects Effects;

        public AudioSoundEditorApi()
        {
            Effects = new Effects(this);
            DisplayTracksBoard = new DisplayTracksBoard(this);
            SoundComposer = new SoundComposer(this);
        }

        /// <summary>Nothing to set up; a second call keeps what the object holds.</summary>
        public enumErrorCodes InitEditor() { return enumErrorCodes.ERROR_NOERROR; }

        public void Dispose() { StopSound(); }

        public void CallbackPercentageSet(CallbackPercentage addr) { m_callbackPerc = addr; }
        public void CallbackEditPercSet(CallbackEditPerc addr) { m_callbackEditPerc = addr; }
        public void CallbackSoundPlaybackDoneSet(CallbackSoundPlaybackDone addr) { m_callbackDone = addr; }
        public void CallbackVuMeterValueChangeSet(CallbackVuMeterValueChange addr) { m_callbackVu = addr; }
        public void CallbackCurveDesignerPointsChangeSet(CallbackCurveDesignerPointsChange addr) { m_callbackCurve = addr; }

        /// <summary>
        /// Decoding and encoding report only 0 before the work and 100 after it, with no steps in
        /// between, whereas the library's progress callback also reports the percentages along the
        /// way.
        /// </summary>
        internal void Perc(enumOperationsWithPercentage nOperation, short nPercentage)
        {
            CallbackPercentage cb = m_callbackPerc;
            if (cb != null) cb(nOperation, nPercentage);
        }

        internal void EditPerc(short nPercentage)
        {
            CallbackEditPerc cb = m_callbackEditPerc;
            // The command passed to the callback is fixed at normalization in this stub, whereas
            // the library's edit progress callback names the command that is running.
            if (cb != null) cb(nPercentage, enumSoundEditCommands.CMD_NORMALIZATION_TO_TARGET);
        }

        public string FromMsToFormattedTime(double nMs, bool bShowHours, bool bShowMs, string strTimeSep, string strDecSep, int nDecimals)
        {
            return TimeText.Format(nMs, bShowHours, bShowMs, strTimeSep, strDecSep, nDecimals);
        }

        /// <summary>Reads a WAV directly or decodes another format through ffmpeg.</summary>
        public enumErrorCodes LoadSound(string strPathname)
        {
            StopSound();
            if (!File.Exists(AudioFile.NativePath(strPathname))) return enumErrorCodes.ERR_FILE_NOT_FOUND;
            Perc(enumOperationsWithPercentage.optDataWorkerDecoding, 0);
            Sound s = AudioFile.Load(strPathname);
            if (s == null) return enumErrorCodes.ERR_CANNOT_DECODE;
            m_sound = s;
            Perc(enumOperationsWithPercentage.optDataWorkerDecoding, 100);
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Duration of the loaded sound in ms.</summary>
        public long GetSoundDuration() { return m_sound == null ? 0 : (long)m_sound.DurationMs; }

        /// <summary>Writes the range (ms, -1 for the end) of the loaded sound at the frequency and
        /// channels given, in the format of EncodeFormats.FormatToUse.</summary>
        public enumErrorCodes ExportToFile(int nFrequency, short nChannels, int nReserved, int nStartPosition, int nEndPosition, string strPathname)
        {
            Sound s = m_sound;
            if (s == null) return enumErrorCodes.ERR_NOTHING_LOADED;
            int from = (int)((long)nStartPosition * s.Rate / 1000);
            int to = nEndPosition < 0 ? s.Frames : Math.Min(s.Frames, (int)((long)nEndPosition * s.Rate / 1000));
            Sound part = new Sound(s.Rate, s.Channels, Math.Max(0, to - from));
            Array.Copy(s.Data, from * s.Channels, part.Data, 0, part.Data.Length);
            return Write(part.Convert(nFrequency, nChannels), strPathname);
        }

        internal enumErrorCodes Write(Sound s, string strPathname)
        {
            Perc(enumOperationsWithPercentage.optEncoding, 0);
            int nBits;
            bool ok = AudioFile.Save(s, strPathname, EncodeFormats.CodecArgs(out nBits), nBits);
            Perc(enumOperationsWithPercentage.optEncoding, 100);
            return ok ? enumErrorCodes.ERROR_NOERROR : enumErrorCodes.ERR_CANNOT_WRITE_FILE;
        }

        // ---- playback: a clock over the loaded samples ----

        enumPlaybackStatus m_status = enumPlaybackStatus.PLAYBACK_STATUS_STOPPED;
        readonly Stopwatch m_clock = new Stopwatch();
        long m_startMs;
        Timer m_playTimer;

        public int OutputDeviceGetCount() { return 1; }
        public enumPlaybackStatus GetPlaybackStatus() { return m_status; }

        public long GetPlaybackPosition()
        {
            if (m_sound == null || m_status == enumPlaybackStatus.PLAYBACK_STATUS_STOPPED) return 0;
            return Math.Min(m_startMs + m_clock.ElapsedMilliseconds, (long)m_sound.DurationMs);
        }

        public enumErrorCodes PlaySound()
        {
            if (m_sound == null) return enumErrorCodes.ERR_NOTHING_LOADED;
            StopSound();
            m_startMs = 0;
            m_clock.Restart();
            m_status = enumPlaybackStatus.PLAYBACK_STATUS_PLAYING;
            m_playTimer = new Timer(PlayTick, null, 50, 50);
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes PauseSound()
        {
            if (m_status != enumPlaybackStatus.PLAYBACK_STATUS_PLAYING) return enumErrorCodes.ERR_GENERIC;
            m_clock.Stop();
            m_status = enumPlaybackStatus.PLAYBACK_STATUS_PAUSED;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes ResumeSound()
        {
            if (m_status != enumPlaybackStatus.PLAYBACK_STATUS_PAUSED) return enumErrorCodes.ERR_GENERIC;
            m_clock.Start();
            m_status = enumPlaybackStatus.PLAYBACK_STATUS_PLAYING;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes StopSound()
        {
            Timer t = m_playTimer;
            m_playTimer = null;
            if (t != null) t.Dispose();
            m_clock.Reset();
            m_status = enumPlaybackStatus.PLAYBACK_STATUS_STOPPED;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>While playing, the VU peaks of the samples around the position; at the end the
        /// playback stops and the done callback is raised.</summary>
        void PlayTick(object state)
        {
            Sound s = m_sound;
            if (m_status != enumPlaybackStatus.PLAYBACK_STATUS_PLAYING || s == null) return;
            long pos = GetPlaybackPosition();
            if (pos >= (long)s.DurationMs)
            {
                StopSound();
                CallbackSoundPlaybackDone done = m_callbackDone;
                if (done != null) Callback.Deliver(() => done());
                return;
            }
            int frame = (int)(pos * s.Rate / 1000), window = s.Rate / 20;
            CallbackVuMeterValueChange vu = m_callbackVu;
            if (vu != null)
                Callback.Deliver(() => vu((short)(s.Peak(0, frame, frame + window) * 32767), (short)(s.Peak(Math.Min(1, s.Channels - 1), frame, frame + window) * 32767)));
        }

        // ---- speech voices, from espeak-ng ----

        internal class Voice { public string Name, Gender, Age, Language; }

        static List<Voice> s_voices;

        /// <summary>espeak-ng's voices: one line each after the header, with its language,
        /// age/gender and name.</summary>
        internal static List<Voice> Voices()
        {
            if (s_voices != null) return s_voices;
            List<Voice> voices = new List<Voice>();
            string output = AudioFile.Run("espeak-ng", "--voices") ?? "";
            foreach (string line in output.Split('\n'))
            {
                string[] cols = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (cols.Length < 4 || cols[0] == "Pty") continue;
                string[] ageGender = cols[2].Split('/');
                voices.Add(new Voice
                {
                    Language = cols[1], Name = cols[3].Replace('_', ' '),
                    Age = ageGender[0] == "--" ? "" : ageGender[0],
                    Gender = ageGender.Length < 2 ? "" : ageGender[1] == "M" ? "Male" : ageGender[1] == "F" ? "Female" : ageGender[1],
                });
            }
            return s_voices = voices;
        }

        public enumErrorCodes SpeechVoicesNumGet(ref int nVoices)
        {
            nVoices = Voices().Count;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public string SpeechVoiceAttributeGet(int nVoice, enumSapiVoiceAttributes nAttribute)
        {
            List<Voice> voices = Voices();
            if (nVoice < 0 || nVoice >= voices.Count) return "";
            Voice v = voices[nVoice];
            switch (nAttribute)
            {
                case enumSapiVoiceAttributes.SapiVoiceAttributeName: return v.Name;
                case enumSapiVoiceAttributes.SapiVoiceAttributeGender: return v.Gender;
                case enumSapiVoiceAttributes.SapiVoiceAttributeAge: return v.Age;
                case enumSapiVoiceAttributes.SapiVoiceAttributeLanguage: return v.Language;
                default: return v.Name + " (" + v.Language + ")";
            }
        }

        /// <summary>Speech of a text, or of a text file, in a voice: espeak-ng writes it as WAV.</summary>
        internal static Sound Speak(string strText, bool bIsFile, int nVoice)
        {
            List<Voice> voices = Voices();
            // espeak-ng gets the chosen voice's language code, not its name, so any two voices
            // that share a language sound the same here; an index out of range falls back to "en"
            // instead of failing.
            string voice = nVoice >= 0 && nVoice < voices.Count ? voices[nVoice].Language : "en";
            string wav = AudioFile.TempFile(".wav"), text = strText;
            if (!bIsFile)
            {
                text = AudioFile.TempFile(".txt");
                File.WriteAllText(text, strText);
            }
            try
            {
                if (!File.Exists(AudioFile.NativePath(text))) return null;
                if (AudioFile.Run("espeak-ng", "-v " + voice + " -w \"" + wav + "\" -f \"" + AudioFile.NativePath(text) + "\"") == null) return null;
                return AudioFile.ReadWav(wav);
            }
            finally
            {
                File.Delete(wav);
                if (!bIsFile) File.Delete(text);
            }
        }
    }
}
