// Stand-in for the outside audio library: helpers shared by both namespaces of the stand-in
// (sound buffers, WAV reading and writing, hand-off to ffmpeg, time formatting, the bar store).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace AudioApiStandIn
{
    /// <summary>Interleaved samples in -1..1 at a rate and channel count.</summary>
    internal class Sound
    {
        public int Rate;
        public int Channels;
        public float[] Data;

        public Sound(int rate, int channels, int frames)
        {
            Rate = rate; Channels = channels; Data = new float[frames * channels];
        }

        public int Frames { get { return Data.Length / Channels; } }
        public double DurationMs { get { return Frames * 1000.0 / Rate; } }

        /// <summary>Linear resampling; fewer channels take the mean of the channels folded onto
        /// them (4 to 2: 0+2 and 1+3), more channels repeat the source ones.</summary>
        public Sound Convert(int rate, int channels)
        {
            int frames = (int)((long)Frames * rate / Rate);
            Sound res = new Sound(rate, channels, frames);
            for (int f = 0; f < frames; f++)
            {
                double pos = (double)f * Rate / rate;
                int i = (int)pos;
                double t = pos - i;
                int j = Math.Min(i + 1, Frames - 1);
                for (int c = 0; c < channels; c++)
                {
                    double v = 0;
                    int n = 0;
                    for (int src = c % Channels; src < Channels && (n == 0 || channels < Channels); src += channels, n++)
                        v += Mix(i, j, t, src);
                    v /= n;
                    res.Data[f * channels + c] = (float)v;
                }
            }
            return res;
        }

        double Mix(int i, int j, double t, int c)
        {
            return Data[i * Channels + c] * (1 - t) + Data[j * Channels + c] * t;
        }

        /// <summary>Highest absolute sample of a channel (or all with -1) over a frame range.</summary>
        public float Peak(int channel, int from, int to)
        {
            float peak = 0;
            for (int f = Math.Max(0, from); f < Math.Min(to, Frames); f++)
                for (int c = 0; c < Channels; c++)
                    if (channel < 0 || c == channel)
                        peak = Math.Max(peak, Math.Abs(Data[f * Channels + c]));
            return peak;
        }

        public void Scale(float factor, int from, int to)
        {
            for (int i = Math.Max(0, from) * Channels; i < Math.Min(to, Frames) * Channels; i++)
                Data[i] = Math.Max(-1f, Math.Min(1f, Data[i] * factor));
        }
    }

    internal static class AudioFile
    {
        /// <summary>Reads a PCM WAV (8, 16, 24 or 32 bits, or 32-bit float) directly; any other
        /// file is decoded by ffmpeg. Null when the file can't be read as sound.</summary>
        public static Sound Load(string path)
        {
            path = NativePath(path);
            if (!File.Exists(path)) return null;
            Sound sound = ReadWav(path);
            if (sound != null) return sound;
            string tmp = TempFile(".wav");
            try
            {
                if (!Ffmpeg("-i \"" + path + "\" -vn -c:a pcm_s16le \"" + tmp + "\"")) return null;
                return ReadWav(tmp);
            }
            finally { File.Delete(tmp); }
        }

        public static Sound ReadWav(string path)
        {
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (new string(r.ReadChars(4)) != "RIFF") return null;
                    r.ReadInt32();
                    if (new string(r.ReadChars(4)) != "WAVE") return null;
                    int format = 0, channels = 0, rate = 0, bits = 0;
                    while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
                    {
                        string id = new string(r.ReadChars(4));
                        int size = r.ReadInt32();
                        if (id == "fmt ")
                        {
                            format = r.ReadInt16(); channels = r.ReadInt16(); rate = r.ReadInt32();
                            r.ReadInt32(); r.ReadInt16(); bits = r.ReadInt16();
                            if (format == -2 && size >= 40) { r.ReadBytes(8); format = r.ReadInt16(); r.ReadBytes(size - 26); }
                            else r.ReadBytes(size - 16);
                        }
                        else if (id == "data")
                        {
                            if (channels == 0 || (format != 1 && format != 3)) return null;
                            int bytes = bits / 8;
                            if (size < 0 || size > r.BaseStream.Length - r.BaseStream.Position)
                                size = (int)(r.BaseStream.Length - r.BaseStream.Position);
                            byte[] raw = r.ReadBytes(size);
                            Sound s = new Sound(rate, channels, raw.Length / bytes / channels);
                            for (int i = 0; i < s.Data.Length; i++)
                                s.Data[i] = Decode(raw, i * bytes, bits, format == 3, false);
                            return s;
                        }
                        else r.ReadBytes(size + (size & 1));
                    }
                }
            }
            catch (IOException) { }
            catch (ArgumentException) { }
            return null;
        }

        /// <summary>One sample of raw PCM: unsigned 8 bits, signed 16, 24 or 32 bits, or 32-bit float.</summary>
        public static float Decode(byte[] raw, int at, int bits, bool isFloat, bool bigEndian)
        {
            int bytes = bits / 8;
            byte[] b = new byte[4];
            for (int k = 0; k < bytes; k++)
                b[4 - bytes + k] = raw[at + (bigEndian ? bytes - 1 - k : k)];
            if (isFloat) return BitConverter.ToSingle(b, 0);
            if (bits == 8) return (raw[at] - 128) / 128f;
            return BitConverter.ToInt32(b, 0) / 2147483648f;
        }

        public static void WriteWav(string path, Sound s, int bits)
        {
            int bytes = bits / 8;
            using (BinaryWriter w = new BinaryWriter(File.Create(NativePath(path))))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + s.Data.Length * bytes); w.Write("WAVE".ToCharArray());
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)(bits == 32 ? 3 : 1));
                w.Write((short)s.Channels); w.Write(s.Rate); w.Write(s.Rate * s.Channels * bytes);
                w.Write((short)(s.Channels * bytes)); w.Write((short)bits);
                w.Write("data".ToCharArray()); w.Write(s.Data.Length * bytes);
                foreach (float v in s.Data)
                {
                    double x = Math.Max(-1.0, Math.Min(1.0, v));
                    if (bits == 8) w.Write((byte)(128 + Math.Round(x * 127)));
                    else if (bits == 16) w.Write((short)Math.Round(x * 32767));
                    else if (bits == 24) { int i = (int)Math.Round(x * 8388607); w.Write((byte)i); w.Write((short)(i >> 8)); }
                    else w.Write((float)x);
                }
            }
        }

        /// <summary>Writes the sound as 16-bit WAV when codecArgs is null, else hands a WAV to ffmpeg
        /// with the codec arguments. False when the file could not be written.</summary>
        public static bool Save(Sound s, string path, string codecArgs, int wavBits = 16)
        {
            path = NativePath(path);
            try
            {
                if (codecArgs == null) { WriteWav(path, s, wavBits); return true; }
                string tmp = TempFile(".wav");
                try
                {
                    WriteWav(tmp, s, 32);
                    return Ffmpeg("-i \"" + tmp + "\" " + codecArgs + " \"" + path + "\"") && File.Exists(path);
                }
                finally { File.Delete(tmp); }
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }
        }

        public static bool Ffmpeg(string args)
        {
            return Run("ffmpeg", "-y -v error -nostdin " + args) != null;
        }

        /// <summary>Runs a program and gives back its output, or null when it failed.</summary>
        public static string Run(string program, string args)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(program, args);
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process p = Process.Start(info))
                {
                    p.ErrorDataReceived += delegate { };
                    p.BeginErrorReadLine();
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0 ? output : null;
                }
            }
            catch (System.ComponentModel.Win32Exception) { return null; }
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "standin_" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>The forms build Windows paths; another program here needs '/'.</summary>
        public static string NativePath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }

    internal static class Callback
    {
        /// <summary>Raises a program's callback from a worker; a window that took it and has
        /// closed meanwhile is passed over.</summary>
        public static void Deliver(Action callback)
        {
            try { callback(); }
            catch (InvalidOperationException) { }
        }
    }

    internal static class TimeText
    {
        /// <summary>[hh:]mm:ss[.fff] from milliseconds.</summary>
        public static string Format(double ms, bool hours, bool fraction, string sep, string decSep, int decimals)
        {
            long total = (long)Math.Max(0, ms);
            long h = total / 3600000, m = total / 60000 % 60, s = total / 1000 % 60;
            if (!hours) m += h * 60;
            string text = (hours ? h.ToString("00") + sep : "") + m.ToString("00") + sep + s.ToString("00");
            if (fraction && decimals > 0)
                text += decSep + (total % 1000).ToString("000").Substring(0, Math.Min(3, decimals));
            return text;
        }
    }

    /// <summary>Graphic bars: no drawing here, each bar keeps what the program sets.</summary>
    public class GraphicBars<TSettings> where TSettings : struct
    {
        internal class Bar
        {
            public IntPtr Parent; public Rectangle Bounds; public Color BackColor;
            public int Min, Max = 100, Value; public bool Visible = true; public TSettings Settings;
        }

        internal readonly Dictionary<IntPtr, Bar> Bars = new Dictionary<IntPtr, Bar>();
        static int s_nextHandle = 0x1000;

        public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorBack)
        {
            IntPtr handle = (IntPtr)System.Threading.Interlocked.Increment(ref s_nextHandle);
            lock (Bars)
                Bars[handle] = new Bar { Parent = hWndParent, Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight), BackColor = colorBack };
            return handle;
        }

        internal Bar Find(IntPtr hWnd)
        {
            lock (Bars) { Bar bar; return Bars.TryGetValue(hWnd, out bar) ? bar : null; }
        }

        public void SetRange(IntPtr hWnd, int nMin, int nMax) { Bar b = Find(hWnd); if (b != null) { b.Min = nMin; b.Max = nMax; } }
        public void SetValue(IntPtr hWnd, int nValue) { Bar b = Find(hWnd); if (b != null) b.Value = Math.Max(b.Min, Math.Min(b.Max, nValue)); }
        public void Show(IntPtr hWnd, bool bShow) { Bar b = Find(hWnd); if (b != null) b.Visible = bShow; }
        public void Move(IntPtr hWnd, int nLeft, int nTop, int nWidth, int nHeight) { Bar b = Find(hWnd); if (b != null) b.Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight); }
        public void GetGraphicalSettings(IntPtr hWnd, ref TSettings settings) { Bar b = Find(hWnd); if (b != null) settings = b.Settings; }
        public void SetGraphicalSettings(IntPtr hWnd, TSettings settings) { Bar b = Find(hWnd); if (b != null) b.Settings = settings; }
    }
}
