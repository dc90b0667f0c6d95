/*
 * Tests two console programs: the input monitor, run on a pseudo-terminal and driven by typed
 * keys, and the normalizer, run in-process with its console output captured. Terminal starts a
 * program under script, copies everything it prints into a buffer from a background thread, and
 * lets a test wait for text, type keys and wait for exit. Normalize calls an entry point with an
 * argument array and returns what it wrote; TempWav makes its input files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using AudioApiStandIn;
using CmdArgsUtils;
using Xunit;

namespace Tests
{
    /// <summary>A console program run on a terminal (through script), typed at and read back.</summary>
    sealed class Terminal : IDisposable
    {
        readonly Process m_process;
        readonly StringBuilder m_output = new StringBuilder();

        public Terminal(string exe)
        {
            // script gives the program a terminal: -q drops its own messages, -f flushes output as
            // it comes, -e passes on the child's exit status, -c runs the command and /dev/null
            // discards the typescript; stty sets a 100×30 screen before mono starts the exe.
            var info = new ProcessStartInfo("script", "-qfec \"stty cols 100 rows 30; mono " + exe + "\" /dev/null")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["TERM"] = "xterm";
            m_process = Process.Start(info);
            // Reads one char at a time so prompts without a newline still reach the buffer; the
            // lock pairs with the one in Output.
            new Thread(() =>
            {
                int c;
                while ((c = m_process.StandardOutput.Read()) >= 0)
                    lock (m_output) m_output.Append((char)c);
            }) { IsBackground = true }.Start();
        }

        public string Output { get { lock (m_output) return m_output.ToString(); } }

        public bool WaitFor(string text, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Output.Contains(text) && sw.ElapsedMilliseconds < ms) Thread.Sleep(20);
            return Output.Contains(text);
        }

        /// <summary>
        /// Flushes at once so the keys reach the program before the test waits for its answer.
        /// </summary>
        public void Type(string keys) { m_process.StandardInput.Write(keys); m_process.StandardInput.Flush(); }

        public bool Exited(int ms = 10000) { return m_process.WaitForExit(ms); }

        /// <summary>
        /// Kills the started process if it is still running, so a failed test does not leave it
        /// behind.
        /// </summary>
        public void Dispose() { if (!m_process.HasExited) m_process.Kill(); }
    }

    /// <summary>009 InputMonitorCmdLine and 010 NormalizeSoundLevel.</summary>
    public class ConsoleTests
    {
        static readonly string Monitor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InputMonitorCmdLine.exe");

        [Fact]
        public void MonitorsTheChosenDeviceUntilEnter()
        {
            using (var t = new Terminal(Monitor))
            {
                Assert.True(t.WaitFor("0 - Stand-in line input (stereo)"));
                // "\r" is Enter on the terminal; device 5 is refused because 0 is the only device
                // listed.
                t.Type("5\r");
                Assert.True(t.WaitFor("5 is not a valid device; please, enter a number between 0 and 0"));
                t.Type("0\r");
                Assert.True(t.WaitFor("Monitoring audio level from input device Stand-in line input (stereo)"));
                // Waits until the level display shows ### before stopping with Enter.
                Assert.True(t.WaitFor("###"));
                t.Type("\r");
                Assert.True(t.WaitFor("Monitoring stopped"));
                Assert.True(t.Exited());
            }
        }

        [Fact]
        public void ExitEndsTheMonitor()
        {
            using (var t = new Terminal(Monitor))
            {
                Assert.True(t.WaitFor("0 - Stand-in"));
                t.Type("exit\r");
                Assert.True(t.Exited());
                // exit at the device prompt ends the program before monitoring starts.
                Assert.DoesNotContain("Monitoring", t.Output);
            }
            // the end of input (Ctrl+D) ends it too
            using (var t = new Terminal(Monitor))
            {
                Assert.True(t.WaitFor("0 - Stand-in"));
                t.Type("\x04");
                Assert.True(t.Exited());
                Assert.DoesNotContain("Exception", t.Output);
            }
        }

        static string Normalize(params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // args is wrapped in object[] so it reaches Main as its single string[] parameter
            // instead of being spread over parameters; the Main called belongs to the assembly
            // that defines CmdArgExtractor.
            try { typeof(CmdArgExtractor).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        static string TempWav(float level)
        {
            // One second of mono at 22050 Hz; with one channel Frames equals the Data length, and
            // sin(i × 0.1) gives a tone peaking at level.
            Sound s = new Sound(22050, 1, 22050);
            for (int i = 0; i < s.Frames; i++) s.Data[i] = level * (float)Math.Sin(i * 0.1);
            string path = AudioFile.TempFile(".wav");
            AudioFile.WriteWav(path, s, 16);
            return path;
        }

        [Fact]
        public void NoArgumentsOrAnUnknownPrefixShowsTheUsage()
        {
            Assert.Contains("Usage: ", Normalize());
            Assert.Contains("Usage: ", Normalize("/l:90", "/x:out.mp3"));
        }

        [Fact]
        public void NormalizesAWavAndAnMp3ToTheTargetInA128KbpsStereoMp3()
        {
            string wav = TempWav(0.4f), mp3 = AudioFile.TempFile(".mp3"), again = AudioFile.TempFile(".mp3");
            // Normalizing a 0.4 peak to level 90 should give about 0.9, and the output comes out
            // 44100 Hz stereo at 128 kbps even from a mono 22050 Hz input.
            string output = Normalize("/l:90", "/o:" + mp3, "/i:" + wav);
            Assert.Contains("Loading percentage 100%", output);
            Assert.Contains("Editing percentage 100%", output);
            Assert.Contains("Exporting of " + mp3 + " succeded", output);
            Sound s = AudioFile.Load(mp3);
            Assert.Equal(44100, s.Rate);
            Assert.Equal(2, s.Channels);
            Assert.InRange(s.Peak(-1, 0, s.Frames), 0.84, 0.96);
            Assert.Contains("bit_rate=128000", AudioFile.Run("ffprobe", "-v error -show_entries stream=bit_rate \"" + mp3 + "\""));

            // The MP3 just written is fed back as input at level 50, so MP3 input is covered and
            // the peak lands near 0.5.
            Assert.Contains("succeded", Normalize("/l:50", "/o:" + again, "/i:" + mp3));
            Sound s2 = AudioFile.Load(again);
            Assert.InRange(s2.Peak(-1, 0, s2.Frames), 0.45, 0.55);
        }

        [Fact]
        public void AMissingInputFailsToLoad()
        {
            Assert.Contains("Loading of file /nowhere/in.wav failed due to error ", Normalize("/l:90", "/o:out.mp3", "/i:/nowhere/in.wav"));
        }

        [Fact]
        public void ArgumentsSplitIntoNamesAndValues()
        {
            var cae = new CmdArgExtractor(new[] { "/l:", "/i:", "/o:" }, '/', ':');
            Assert.True(cae.ValidArgsPrefixes(new[] { "/l:98", "/o:C:\\out dir\\x.mp3", "/i:in.wav" }));
            // A different leading character, or a different case as in /L:, fails the prefix
            // check.
            Assert.False(cae.ValidArgsPrefixes(new[] { "/l:98", "-o:x.mp3" }));
            Assert.False(cae.ValidArgsPrefixes(new[] { "/L:98" }));
            // Row 0 holds each name without "/" and ":", row 1 its value, one column per argument
            // in order; only the first ":" splits, so "C:\out dir\x.mp3" stays whole, repeats and
            // the unlisted /x are kept, and "plain" gets an empty name.
            string[,] all = cae.GetArgsTwoDimArray(new[] { "/o:C:\\out dir\\x.mp3", "/l:10", "/l:20", "/x:1", "plain" });
            Assert.Equal(new[] { "o", "l", "l", "x", "" }, new[] { all[0, 0], all[0, 1], all[0, 2], all[0, 3], all[0, 4] });
            Assert.Equal(new[] { "C:\\out dir\\x.mp3", "10", "20", "1", "plain" }, new[] { all[1, 0], all[1, 1], all[1, 2], all[1, 3], all[1, 4] });
        }
    }
}
