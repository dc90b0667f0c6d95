/*
 * Tests the ASIO recorder form by recording the incoming signal in several output formats and
 * channel counts, then reading the saved files back. Record sets the format and channel box,
 * clicks Start and, if recording began, waits and clicks Stop, returning the message boxes
 * answered along the way. Files are saved in the Personal folder as SimpleRecord with the format's
 * extension, and each test loads the file right after recording it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using Xunit;

namespace Tests
{
    /// <summary>001 AsioSimpleRecorder.</summary>
    public class RecorderTests : IDisposable
    {
        readonly AsioSimpleRecorder.Form1 form = new AsioSimpleRecorder.Form1();

        public RecorderTests() { form.Show(); }
        public void Dispose() { form.Close(); form.Dispose(); }

        static string Home(string name) { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name); }

        /// <summary>Picks the output format and channel count, records a while, stops; the messages shown.</summary>
        List<string> Record(int nFormat, string strChannels, int ms = 400)
        {
            UI.Get<ComboBox>(form, "comboBoxOutputFormats").SelectedIndex = nFormat;
            UI.Get<TextBox>(form, "textBoxChannels").Text = strChannels;
            return UI.Answering(() =>
            {
                UI.Click(form, "buttonStartRecording");
                // When Start is refused Stop is not enabled, and the refusal message is all that
                // Record returns.
                if (UI.Get<Button>(form, "buttonStopRecording").Enabled)
                {
                    // A condition that never holds turns UI.Wait into a delay of ms.
                    UI.Wait(() => false, ms);
                    UI.Click(form, "buttonStopRecording");
                }
            });
        }

        [Fact]
        public void StartListsTheAsioDeviceItsChannelsAndABarPerChannel()
        {
            Assert.Contains("ASIO", (string)UI.Get<ComboBox>(form, "comboInputDevices").Items[0]);
            Assert.Equal(8, UI.Get<ComboBox>(form, "comboInputChannels").Items.Count);
            var api = UI.Get<AudioSoundRecorderApi.AudioSoundRecorderApiObj>(form, "m_audioRecorderAPI");
            IntPtr[] bars = UI.Get<IntPtr[]>(form, "m_hWndVuMeterChans");
            // Sixteen bar handles exist; only the first eight, one per device channel, are
            // visible.
            for (int i = 0; i < 16; i++)
                Assert.Equal(i < 8, api.GraphicBarsManager.Find(bars[i]).Visible);
        }

        [Fact]
        public void EachOutputFormatListsItsEncodeModes()
        {
            ComboBox formats = UI.Get<ComboBox>(form, "comboBoxOutputFormats");
            ComboBox modes = UI.Get<ComboBox>(form, "comboBoxEncodeModes");
            // Encode mode counts by format index; the list must not hold more formats than this
            // array has entries.
            int[] expected = { 4, 2, 2, 2, 1, 4, 3, 2 };
            for (int i = 0; i < formats.Items.Count; i++)
            {
                formats.SelectedIndex = i;
                Assert.Equal(expected[i], modes.Items.Count);
            }
        }

        [Fact]
        public void RecordsTwoChannelsOfTheToneInWav()
        {
            List<string> messages = Record(0, "2", 600);
            // The message joins folder and name with a backslash, so the expected path is
            // rewritten where Path.Combine used "/".
            Assert.Equal(new[] { "Recording session saved into " + Home("SimpleRecord.wav").Replace("/SimpleRecord", "\\SimpleRecord") }, messages);
            Assert.NotEqual("Recording duration: 00:00.000", UI.Get<Label>(form, "labelDuration").Text);
            Assert.StartsWith("Recording size in bytes: ", UI.Get<Label>(form, "labelSize").Text);
            Sound s = AudioFile.ReadWav(Home("SimpleRecord.wav"));
            Assert.Equal(2, s.Channels);
            Assert.Equal(44100, s.Rate);
            // 600 ms were recorded; 300 to 2000 ms is accepted.
            Assert.InRange(s.DurationMs, 300, 2000);
            Assert.InRange(s.Peak(0, 0, s.Frames), 0.49, 0.51);
            Assert.InRange(s.Peak(1, 0, s.Frames), 0.45, 0.47);
        }

        [Fact]
        public void RecordsInOggAndSixChannelsInAac()
        {
            Assert.StartsWith("Recording session saved", Record(2, "8")[0]);
            Assert.Equal(8, AudioFile.Load(Home("SimpleRecord.ogg")).Channels);
            Assert.StartsWith("Recording session saved", Record(3, "6")[0]);
            Sound aac = AudioFile.Load(Home("SimpleRecord.aac"));
            Assert.Equal(6, aac.Channels);
            Assert.Equal(44100, aac.Rate);
        }

        [Fact]
        public void RecordsInTheFirstListedWmaMode()
        {
            Assert.StartsWith("Recording session saved", Record(1, "2")[0]);
            Assert.Contains("bit_rate=128000", AudioFile.Run("ffprobe", "-v error -show_entries stream=bit_rate \"" + Home("SimpleRecord.wma") + "\""));
        }

        [Fact]
        public void ChannelCountOutsideTheFormatsRangeIsRefused()
        {
            // Zero, nine and text that is not a number all give the 1–8 message for format 0.
            Assert.Equal(new[] { "Please, enter a number between 1 and 8" }, Record(0, "0"));
            Assert.Equal(new[] { "Please, enter a number between 1 and 8" }, Record(0, "9"));
            Assert.Equal(new[] { "Please, enter a number between 1 and 8" }, Record(0, "two"));
            // Format 3, the AAC format in RecordsInOggAndSixChannelsInAac, allows at most six
            // channels.
            Assert.Equal(new[] { "Please, enter a number between 1 and 6" }, Record(3, "7"));
        }

        [Fact]
        public void ChannelsPastTheDeviceCannotStart()
        {
            UI.Get<ComboBox>(form, "comboInputChannels").SelectedIndex = 4;
            // With input channel index 4 selected, recording five channels cannot start and the
            // form shows the resample message.
            Assert.Equal(new[] { "Cannot start recording: probably a parameter is not compatible with the current resample format" }, Record(0, "5"));
        }

        [Fact]
        public void VolumeAndAmplifierSetTheRecordedLevel()
        {
            UI.Get<TrackBar>(form, "trackBarInputVolume").Value = 50;
            UI.Call(form, "trackBarInputVolume_Scroll");
            // Volume 50 halves the 0.5 channel 0 peak seen in the WAV test to 0.25; amplify factor
            // 3 then gives 0.75.
            Record(0, "1");
            Assert.InRange(AudioFile.ReadWav(Home("SimpleRecord.wav")).Peak(0, 0, int.MaxValue), 0.24, 0.26);
            UI.Get<TrackBar>(form, "trackBarAmplifyFactor").Value = 3;
            Record(0, "1");
            Assert.InRange(AudioFile.ReadWav(Home("SimpleRecord.wav")).Peak(0, 0, int.MaxValue), 0.74, 0.76);
            // Puts the amplifier and volume back to their starting values; the volume needs the
            // Scroll handler again to take effect.
            UI.Get<TrackBar>(form, "trackBarAmplifyFactor").Value = 1;
            UI.Get<TrackBar>(form, "trackBarInputVolume").Value = 100;
            UI.Call(form, "trackBarInputVolume_Scroll");
        }
    }
}
