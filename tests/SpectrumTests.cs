/*
 * Drives the spectrum sample's main window through its buttons and dialogs and checks what it
 * shows: the loaded duration, the playback position, the meter bars, the layout after a resize and
 * the settings kept by three dialogs. Each test gets a freshly shown form. The audio object is
 * read from the form's private field, so tests can query playback status, bar values and spectrum
 * settings that no control displays. Sound files are generated as temporary WAV files, and one MP3
 * is converted from a WAV through ffmpeg.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using AudioSoundEditorApi;
using SpectrumEnhanced;
using Xunit;

namespace Tests
{
    /// <summary>005 SpectrumEnhanced.</summary>
    public class SpectrumTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own window and no state
        /// carries over.
        /// </summary>
        readonly FormMain form = new FormMain();
        readonly AudioSoundEditorApi.AudioSoundEditorApi api;

        public SpectrumTests()
        {
            form.Show();
            // The private field is read by name through reflection, because the form exposes no
            // property for it.
            api = UI.Get<AudioSoundEditorApi.AudioSoundEditorApi>(form, "m_audioApi");
        }

        public void Dispose() { form.Close(); form.Dispose(); }

        static string Wav(double seconds)
        {
            // Two channels at 44100 Hz, with the frame count truncated: Wav(0.5) gives 22050
            // frames and Wav(3) gives 132300.
            Sound s = new Sound(44100, 2, (int)(44100 * seconds));
            // Integer division i / 2 gives each consecutive pair of entries the same value. The
            // 0.5f factor keeps the wave at half scale.
            for (int i = 0; i < s.Data.Length; i++) s.Data[i] = 0.5f * (float)Math.Sin(i / 2 * 0.05);
            string path = AudioFile.TempFile(".wav");
            AudioFile.WriteWav(path, s, 16);
            return path;
        }

        System.Collections.Generic.List<string> Load(string path)
        {
            // The list holds the text of every message box shown while loading, so an empty list
            // means the file was accepted without complaint.
            return UI.Answering(() => UI.ChooseFile(() => form.CommandLoad.PerformClick(), path));
        }

        /// <summary>
        /// The meter is found by the window handle stored in the named private field of the form,
        /// and its current Value is returned for comparison.
        /// </summary>
        int Bar(string handle) { return api.GraphicBarsManager.Find(UI.Get<IntPtr>(form, handle)).Value; }

        [Fact]
        public void LoadingShowsTheDurationOfAWavAndAnMp3()
        {
            // Before any load, both labels read zero.
            Assert.Equal("Sound duration: 00:00:00.000", form.LabelSoundDuration.Text);
            Assert.Equal("Sound position: 00:00:00.000", form.LabelSoundPosition.Text);
            string wav = Wav(3), mp3 = AudioFile.TempFile(".mp3");
            Assert.Empty(Load(wav));
            Assert.Equal("Sound duration: 00:00:03.000", form.LabelSoundDuration.Text);
            Assert.True(form.CommandPlay.Enabled && form.CommandPause.Enabled && form.CommandStop.Enabled);
            // The MP3 is encoded from the same 3-second WAV, so its duration is checked against
            // three seconds too.
            AudioFile.Ffmpeg("-i \"" + wav + "\" \"" + mp3 + "\"");
            Load(mp3);
            // Only the digits up to tenths are pinned, so any duration from 3.000 to 3.099 passes.
            Assert.StartsWith("Sound duration: 00:00:03.0", form.LabelSoundDuration.Text);
        }

        [Fact]
        public void AFileThatIsNoSoundIsNotLoaded()
        {
            string text = AudioFile.TempFile(".mp3");
            File.WriteAllText(text, "no sound here");
            Assert.Equal(new[] { "Cannot load file " + text }, Load(text));
            Assert.False(form.CommandPlay.Enabled || form.CommandPause.Enabled || form.CommandStop.Enabled);
        }

        [Fact]
        public void PlayPauseResumeAndStop()
        {
            Load(Wav(3));
            form.CommandPlay.PerformClick();
            // The label has a fixed-width format, so plain string comparison orders positions: any
            // position past 300 ms compares greater.
            Assert.True(UI.Wait(() => form.LabelSoundPosition.Text.CompareTo("Sound position: 00:00:00.300") > 0));
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterLeft") > 16000));
            form.CommandPause.PerformClick();
            Assert.Equal("Resume", form.CommandPause.Text);
            // A condition that never holds just pumps messages for the given time, so a pending
            // position update lands before the label is sampled.
            UI.Wait(() => false, 200);
            string held = form.LabelSoundPosition.Text;
            UI.Wait(() => false, 300);
            // Another 300 ms later, the position must not have moved while paused.
            Assert.Equal(held, form.LabelSoundPosition.Text);
            form.CommandPause.PerformClick();
            Assert.Equal("Pause", form.CommandPause.Text);
            Assert.True(UI.Wait(() => form.LabelSoundPosition.Text != held));
            form.CommandStop.PerformClick();
            Assert.Equal(enumPlaybackStatus.PLAYBACK_STATUS_STOPPED, api.GetPlaybackStatus());
            Assert.Equal(0, Bar("m_hWndVuMeterLeft"));
            // After a stop, pressing the pause button leaves its caption as Pause instead of
            // switching it to Resume.
            form.CommandPause.PerformClick();
            Assert.Equal("Pause", form.CommandPause.Text);
        }

        [Fact]
        public void TheEndOfTheSoundResetsTheMeters()
        {
            Load(Wav(0.5));
            form.CommandPlay.PerformClick();
            // The sound lasts half a second, so the right meter must show a level before playback
            // ends on its own.
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterRight") > 0));
            Assert.True(UI.Wait(() => api.GetPlaybackStatus() == enumPlaybackStatus.PLAYBACK_STATUS_STOPPED));
            // The meters are polled rather than read once, because they only have to reach zero
            // after the stopped status is reported.
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterLeft") == 0 && Bar("m_hWndVuMeterRight") == 0));
        }

        [Fact]
        public void ResizingMovesTheSpectrumAndTheBars()
        {
            Assert.True(Control.FromHandle(api.DisplaySpectrumEnh.m_hWndParent).Visible);
            form.ClientSize = new Size(800, 500);
            // The spectrum fills the client area from the picture box's top-left corner to the
            // window's right and bottom edges.
            Assert.Equal(new Rectangle(0, 0, 800 - form.PictureSpectrum.Left, 500 - form.PictureSpectrum.Top), api.DisplaySpectrumEnh.m_bounds);
            // The left bar's height follows the same 500-pixel client height, less the picture's
            // top.
            Assert.Equal(500 - form.PictureSpectrum.Top, api.GraphicBarsManager.Find(UI.Get<IntPtr>(form, "m_hWndVuMeterLeft")).Bounds.Height);
        }

        [Fact]
        public void TheDialogsShowTheSettingsAndKeepWhatOkWrote()
        {
            UI.Dialog<FormGeneral>(() => form.CommandGeneral.PerformClick(), d =>
            {
                Assert.Equal("Spectrum", d.ComboGraphType.Text);
                Assert.Equal("8192", d.ComboResolution.Text);
                Assert.False(d.CheckBackBitmap.Checked);
                d.ComboGraphType.SelectedIndex = 1;
                d.ComboResolution.Text = "2048";
                d.CheckBackBitmap.Checked = true;
                // OK stores the new choices, and the second opening shows them: index 1 reads back
                // as Spectrogram.
                d.CommandOK.PerformClick();
            });
            UI.Dialog<FormGeneral>(() => form.CommandGeneral.PerformClick(), d =>
            {
                Assert.Equal("Spectrogram", d.ComboGraphType.Text);
                Assert.Equal("2048", d.ComboResolution.Text);
                Assert.True(d.CheckBackBitmap.Checked);
                d.CheckBackBitmap.Checked = false;
                // Cancel must discard the unchecked box, and the API query below confirms this by
                // still reporting the back bitmap as visible.
                d.CommandCancel.PerformClick();
            });
            SPECTR_ENH_GENERAL_SETTINGS general = new SPECTR_ENH_GENERAL_SETTINGS();
            api.DisplaySpectrumEnh.SettingsGeneralGet(ref general);
            Assert.True(general.bBackBitmapVisible);

            UI.Dialog<FormRulers>(() => form.CommandRulers.PerformClick(), d =>
            {
                Assert.True(d.CheckFrequencyRuler.Checked && d.CheckLevelRuler.Checked && d.CheckLevelInDb.Checked);
                d.CheckLevelRuler.Checked = false;
                d.CommandOK.PerformClick();
            });
            UI.Dialog<FormRulers>(() => form.CommandRulers.PerformClick(), d => Assert.False(d.CheckLevelRuler.Checked));

            UI.Dialog<FormWave>(() => form.CommandWave.PerformClick(), d =>
            {
                Assert.Equal("1", d.TextLineWidth.Text);
                d.LabelLineColor.BackColor = Color.Red;
                // A zero width is refused with a message. The FormClosed flag proves that the
                // dialog stayed open.
                d.TextLineWidth.Text = "0";
                bool closed = false;
                d.FormClosed += delegate { closed = true; };
                Assert.Equal(new[] { "Please, enter a line width higher than 0" }, UI.Answering(() => d.CommandOK.PerformClick()));
                Assert.False(closed);
                d.TextLineWidth.Text = "3";
                d.CheckFilled.Checked = true;
                d.CommandOK.PerformClick();
            });
            UI.Dialog<FormWave>(() => form.CommandWave.PerformClick(), d =>
            {
                // The colors are compared as ARGB values, because Color equality also compares
                // names, and a color read back from a control may lack the name Red.
                Assert.Equal(Color.Red.ToArgb(), d.LabelLineColor.BackColor.ToArgb());
                Assert.Equal("3", d.TextLineWidth.Text);
                Assert.True(d.CheckFilled.Checked);
            });
        }
    }
}
