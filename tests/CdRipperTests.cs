/*
 * Drives the CD ripper form in CdRipperAutomation against a temporary disc folder built for each
 * test, then checks the MP3 files it writes. The constructor writes three sine-tone WAV tracks, a
 * CDDB text entry and a cover image, and sets CD_STANDIN_DISC to the folder; Dispose undoes all
 * three. Every test calls Open first, which shows the form and sends its output to the out
 * subfolder. GetCddbInfo and Rip then click buttons and poll labels and the cover picture, since
 * results are checked only after waiting for them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using Xunit;

namespace Tests
{
    /// <summary>002 CdRipperAutomation on a disc folder of three tracks (peaks 40 %, 88 %, 99.5 %).</summary>
    public class CdRipperTests : IDisposable
    {
        /// <summary>
        /// A new GUID-named folder per test instance keeps repeated or parallel runs from sharing
        /// tracks or output files.
        /// </summary>
        readonly string disc = Path.Combine(Path.GetTempPath(), "disc_" + Guid.NewGuid().ToString("N"));
        readonly string output;
        CdRipperAutomation.Form1 form;

        public CdRipperTests()
        {
            // The output folder sits inside the disc folder, so the recursive delete in Dispose
            // removes both.
            output = Path.Combine(disc, "out");
            Directory.CreateDirectory(output);
            float[] peaks = { 0.4f, 0.88f, 0.995f };
            for (int t = 0; t < 3; t++)
            {
                // The third argument counts frames: 44100 × (2 + t) gives tracks of 2, 3 and 4
                // seconds at 44.1 kHz, which the track list shows as 00:02, 00:03 and 00:04.
                Sound s = new Sound(44100, 2, 44100 * (2 + t));
                // Data is interleaved stereo, so i / 2 (integer division) is the frame index and
                // both channels of a frame get the same 220 Hz sample, scaled so track t peaks at
                // peaks[t].
                for (int i = 0; i < s.Data.Length; i++) s.Data[i] = peaks[t] * (float)Math.Sin(i / 2 * 2 * Math.PI * 220 / 44100);
                AudioFile.WriteWav(Path.Combine(disc, "track0" + (t + 1) + ".wav"), s, 16);
            }
            // Titles here are numbered from 0 while the WAV files are numbered from 1, so TTITLE1
            // names track02.
            File.WriteAllLines(Path.Combine(disc, "disc.cddb"), new[]
            {
                "# xmcd", "DTITLE=The Artist / The Album", "DYEAR=1999", "DGENRE=Rock",
                "TTITLE0=First Song", "TTITLE1=Second Song", "TTITLE2=Third Song",
            });
            using (Bitmap cover = new Bitmap(8, 8)) cover.Save(Path.Combine(disc, "cover.png"));
            // The form sees a drive only while this variable is set, as
            // WithoutADriveTheWindowCloses shows by clearing it.
            Environment.SetEnvironmentVariable("CD_STANDIN_DISC", disc);
        }

        public void Dispose()
        {
            // The form is null if a test failed before Open, and may already be disposed when it
            // closed itself for lack of a drive, so both cases are checked before closing.
            if (form != null && !form.IsDisposed) { form.Close(); form.Dispose(); }
            Environment.SetEnvironmentVariable("CD_STANDIN_DISC", null);
            Directory.Delete(disc, true);
        }

        List<string> Open()
        {
            // Show runs inside UI.Answering so any message box raised while the form loads is
            // answered and returned, as the no-drive message is.
            form = new CdRipperAutomation.Form1();
            List<string> messages = UI.Answering(() => form.Show());
            // The path ends in a backslash; the ripped files checked later, such as Track1.mp3,
            // are expected directly inside output.
            UI.Set(form, "m_strPath", output + "\\");
            return messages;
        }

        ListView Tracks { get { return UI.Get<ListView>(form, "listCdTracks"); } }
        string Label(string name) { return UI.Get<Label>(form, name).Text; }

        List<string> GetCddbInfo()
        {
            // The lookup button is waited for rather than assumed enabled right after Open.
            Assert.True(UI.Wait(() => UI.Get<Button>(form, "buttonGetCddbInfo").Enabled));
            return UI.Answering(() =>
            {
                UI.Click(form, "buttonGetCddbInfo");
                // The cover picture is the last thing checked; with no CDDB entry it never
                // appears, and this wait simply gives up after 2000 ms without failing, so the
                // message list is still returned.
                UI.Wait(() => UI.Get<PictureBox>(form, "pictureBox1").Image != null, 2000);
            });
        }

        /// <summary>Selects tracks (1-based), rips them and waits for the end of the automation.</summary>
        void Rip(params int[] tracks)
        {
            // Clearing first makes the selection exactly the given tracks; numbers are 1-based, so
            // track 1 is item 0.
            Tracks.SelectedIndices.Clear();
            foreach (int t in tracks) Tracks.Items[t - 1].Selected = true;
            // Blanking the label keeps the wait below from matching the text left by an earlier
            // rip in the same test, as in RipsInOneFileWithSilenceBetweenTheTracks.
            UI.Get<Label>(form, "labelTrackProgress").Text = "";
            UI.Click(form, "buttonRipCdTrack");
            // Both the completed and the stopped endings begin with this prefix, so the wait ends
            // however the automation finishes.
            Assert.True(UI.Wait(() => Label("labelTrackProgress").StartsWith("Ripping automation ")));
        }

        /// <summary>
        /// Loads any file AudioFile can read and returns its peak from frame 0 to its last frame.
        /// </summary>
        static float Peak(string path) { Sound s = AudioFile.Load(path); return s.Peak(-1, 0, s.Frames); }

        [Fact]
        public void WithoutADriveTheWindowCloses()
        {
            // Cleared before Open, so the form finds no drive, shows one message and then closes
            // or hides itself.
            Environment.SetEnvironmentVariable("CD_STANDIN_DISC", null);
            Assert.Equal(new[] { "No CD drive available, cannot continue" }, Open());
            Assert.True(UI.Wait(() => form.IsDisposed || !form.Visible));
        }

        [Fact]
        public void ListsTheTracksAndFollowsTheDoor()
        {
            Open();
            Assert.Equal(3, Tracks.Items.Count);
            Assert.Equal(new[] { "00:02", "00:03", "00:04" }, new[] { Tracks.Items[0].SubItems[1].Text, Tracks.Items[1].SubItems[1].Text, Tracks.Items[2].SubItems[1].Text });
            UI.Click(form, "buttonOpenDoor");
            // With the door open, refilling reports the drive not ready and leaves the list empty;
            // after closing the door, refilling brings the three tracks back.
            Assert.Equal(new[] { "CD drive not ready" }, UI.Answering(() => UI.Click(form, "buttonFillTracksList")));
            Assert.Empty(Tracks.Items);
            UI.Click(form, "buttonCloseDoor");
            UI.Click(form, "buttonFillTracksList");
            Assert.Equal(3, Tracks.Items.Count);
        }

        [Fact]
        public void CddbInfoFillsTheAlbumTitlesAndCover()
        {
            Open();
            // A disc with an entry raises no message box; DTITLE is split at " / " into the author
            // and album labels.
            Assert.Empty(GetCddbInfo());
            Assert.Equal("Author: The Artist", Label("labelAuthor"));
            Assert.Equal("Album: The Album", Label("labelAlbum"));
            Assert.Equal("Genre: Rock", Label("labelGenre"));
            Assert.Equal("Year: 1999", Label("labelYear"));
            // SubItems[2] holds the track title; TTITLE1 fills the second row.
            Assert.Equal("Second Song", Tracks.Items[1].SubItems[2].Text);
            Assert.NotNull(UI.Get<PictureBox>(form, "pictureBox1").Image);
        }

        [Fact]
        public void ADiscWithoutEntryHasNoCddbInfo()
        {
            // Deleting the entry before Open makes the lookup fail and leaves the labels at "-".
            File.Delete(Path.Combine(disc, "disc.cddb"));
            Open();
            Assert.Equal(new[] { "Cannot actually retrieve CDDB info or CDDB info not available for this specific CD" }, GetCddbInfo());
            Assert.Equal("Author: -", Label("labelAuthor"));
        }

        [Fact]
        public void RipsSelectedTracksWithNormalizationAtTheThresholds()
        {
            Open();
            UI.Get<CheckBox>(form, "checkBoxApplyNormalization").Checked = true;
            UI.Get<TextBox>(form, "textBoxNormalizeTarget").Text = "70";
            Rip(1, 2, 3);
            Assert.Equal("Ripping automation completed", Label("labelTrackProgress"));
            // Once the run completes, the automation progress label is hidden again.
            Assert.False(UI.Get<Label>(form, "labelAutomationProgress").Visible);
            // below 85 % and at or above 99 % go to the 70 % target, 88 % stays (MP3 loses some peak)
            Assert.InRange(Peak(Path.Combine(output, "Track1.mp3")), 0.62, 0.72);
            Assert.InRange(Peak(Path.Combine(output, "Track2.mp3")), 0.8, 0.9);
            Assert.InRange(Peak(Path.Combine(output, "Track3.mp3")), 0.62, 0.72);
        }

        [Fact]
        public void RipsWithCddbNamesAndTagsWithoutNormalization()
        {
            Open();
            GetCddbInfo();
            // After the lookup, files are named "artist - title"; with normalization off, track 1
            // keeps its 0.4 peak within MP3 loss.
            Rip(1, 2);
            string second = Path.Combine(output, "The Artist - Second Song.mp3");
            Assert.InRange(Peak(Path.Combine(output, "The Artist - First Song.mp3")), 0.36, 0.42);
            // ffprobe prints the title and artist tags, showing the CDDB names were also written
            // into the file.
            string tags = AudioFile.Run("ffprobe", "-v error -show_entries format_tags=title,artist \"" + second + "\"");
            Assert.Contains("title=Second Song", tags);
            Assert.Contains("artist=The Artist", tags);
        }

        [Fact]
        public void RipsInOneFileWithSilenceBetweenTheTracks()
        {
            Open();
            UI.Get<RadioButton>(form, "radioButtonSingle").Checked = true;
            // An empty silence box is refused with a message before any ripping begins.
            UI.Get<TextBox>(form, "textBoxSilence").Text = "";
            Assert.Equal(new[] { "Please, enter the silence between tracks in milliseconds" }, UI.Answering(() => UI.Click(form, "buttonRipCdTrack")));
            UI.Get<TextBox>(form, "textBoxSilence").Text = "1000";
            // without album info the file has a name of its own
            Rip(1);
            Assert.True(File.Exists(Path.Combine(output, "Tracks.mp3")));
            // After the lookup the single file takes "artist - album" as its name;
            // radioButtonSingle is checked again before the second rip.
            GetCddbInfo();
            UI.Get<RadioButton>(form, "radioButtonSingle").Checked = true;
            Rip(1, 2);
            Sound s = AudioFile.Load(Path.Combine(output, "The Artist - The Album.mp3"));
            // Track 1 (2 s) + 1000 ms silence + track 2 (3 s) makes 6000 ms; the gap runs from 2.0
            // to 3.0 s, so 2.2–2.8 s must be quiet and 3.2–3.8 s must hold track 2 near its 0.88
            // peak.
            Assert.InRange(s.DurationMs, 5950, 6150);
            Assert.True(s.Peak(-1, (int)(2.2 * s.Rate), (int)(2.8 * s.Rate)) < 0.01);
            Assert.True(s.Peak(-1, (int)(3.2 * s.Rate), (int)(3.8 * s.Rate)) > 0.8);
        }

        [Fact]
        public void CancelStopsTheAutomation()
        {
            Open();
            // All three tracks are selected so cancel can land before Track3.mp3 is written.
            Tracks.Items[0].Selected = Tracks.Items[1].Selected = Tracks.Items[2].Selected = true;
            UI.Click(form, "buttonRipCdTrack");
            // Cancel is clicked only once the automation progress label shows that ripping has
            // begun.
            Assert.True(UI.Wait(() => UI.Get<Label>(form, "labelAutomationProgress").Visible));
            UI.Click(form, "buttonCancelRipping");
            Assert.True(UI.Wait(() => Label("labelTrackProgress") == "Ripping automation stopped"));
            Assert.False(File.Exists(Path.Combine(output, "Track3.mp3")));
        }
    }
}
