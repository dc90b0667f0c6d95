/*
 * Exercises the tracks board sample through its dialogs: creating a session with a track and
 * speaker count, adding and editing speech items that are typed or read from a text file, choosing
 * speakers, and exporting the mix to WAV, MP3 and other formats. The helpers open a dialog, fill
 * it and press OK. AddSpeech then reads the new item's id from the list box, so tests can ask the
 * board object for the item's track, offset, amplitude and text. Exports land in the user's
 * personal folder under fixed names, so each export test deletes the old file first and then reads
 * back what was written. The helpers are internal because another test class reuses them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using AudioSoundEditorApi;
using TracksBoard;
using Xunit;

namespace Tests
{
    /// <summary>006 TracksBoard: session, speech items, speakers and export.</summary>
    public class TracksBoardTests : IDisposable
    {
        /// <summary>
        /// Internal, so the volume point tests can drive the same window through this class.
        /// </summary>
        internal readonly FormMain form = new FormMain();

        public TracksBoardTests() { form.Show(); }
        public void Dispose() { form.Close(); form.Dispose(); }

        /// <summary>
        /// Export writes to a fixed name in the personal folder, so tests build the same path to
        /// delete the file and read it back.
        /// </summary>
        internal static string Home(string name) { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name); }

        internal void NewSession(int nTracks, int nSpeakers)
        {
            UI.Dialog<FormSession>(() => form.CommandSession.PerformClick(), d =>
            {
                // Track counts start at one, so 3 tracks select index 2.
                d.ComboTracks.SelectedIndex = nTracks - 1;
                // Speaker counts go in steps of two: 2 selects index 0 and 4 selects index 1,
                // which the session test reads back as "4".
                d.comboBoxSpeakers.SelectedIndex = nSpeakers / 2 - 1;
                d.CommandOK.PerformClick();
            });
        }

        /// <summary>Adds a speech item of typed text through the dialog; its unique id.</summary>
        internal int AddSpeech(string text, int track, string offset, Action<FormSpeech> more = null)
        {
            UI.Dialog<FormSpeech>(() => form.CommandAddSpeech.PerformClick(), d =>
            {
                d.TextSpeechString.Text = text;
                d.ComboTrack.SelectedIndex = track;
                d.TextOffset.Text = offset;
                if (more != null) more(d);
                d.CommandOK.PerformClick();
            });
            // The new item is left selected with text such as "7 Hello from the board", whose
            // first word is the id.
            return Convert.ToInt32(((string)form.ListItems.SelectedItem).Split(' ')[0]);
        }

        static void PickSpeaker(FormSpeech d, Action<FormSpeakers> pick)
        {
            // The speakers button is private to the speech dialog, so it is clicked by name. The
            // pick runs before that dialog's OK, so the choice is stored with the item.
            UI.Dialog<FormSpeakers>(() => UI.Click(d, "buttonSpeakers"), s => { pick(s); UI.Click(s, "CommandOK"); });
        }

        internal List<string> Export(int nFormat, DialogResult answer = DialogResult.Yes)
        {
            List<string> messages = null;
            UI.Dialog<FormExport>(() => form.CommandExport.PerformClick(), d =>
            {
                d.ComboFormats.SelectedIndex = nFormat;
                // Every message box raised by OK gets the given answer, and its text is returned;
                // an empty list means the export showed no prompt.
                messages = UI.Answering(() => d.CommandOK.PerformClick(), answer);
            });
            return messages;
        }

        [Fact]
        public void ANewSessionKeepsItsTracksAndSpeakers()
        {
            NewSession(3, 4);
            UI.Dialog<FormSession>(() => form.CommandSession.PerformClick(), d =>
            {
                Assert.Equal("3", d.ComboTracks.Text);
                Assert.Equal("4", d.comboBoxSpeakers.Text);
            });
        }

        [Fact]
        public void AddsSpeechFromTextAtTheTypedOffsetAndFromAFile()
        {
            NewSession(3, 2);
            // The amplitude is typed as a percentage, so 50 must come back from the board as 0.5.
            int id = AddSpeech("Hello from the board", 2, "1500", d => d.TextAmplitude.Text = "50");
            DisplayTracksBoard board = UI.Get<AudioSoundEditorApi.AudioSoundEditorApi>(form, "m_audioApi").DisplayTracksBoard;
            int track = 0, offset = 0;
            float amplitude = 0;
            board.ItemTrackGet(id, ref track);
            board.ItemOffsetGet(id, ref offset);
            board.ItemAmplitudeGet(id, ref amplitude);
            // Track index 2 and the 1500 ms offset must match what was typed in the dialog.
            Assert.Equal(new[] { 2, 1500 }, new[] { track, offset });
            Assert.Equal(0.5f, amplitude);
            Assert.Equal(id + " Hello from the board", form.ListItems.SelectedItem);

            string file = AudioFile.TempFile(".txt");
            File.WriteAllText(file, "Text read from a file");
            // With the text box empty, choosing a file through the browse button makes the item
            // file-based.
            int fromFile = AddSpeech("", 0, "0", d => UI.ChooseFile(() => UI.Click(d, "CommandBrowse"), file));
            bool isFile = false;
            // For a file-based item, the board returns the path and sets the flag rather than
            // returning the file's contents.
            Assert.Equal(file, board.ItemSpeechTextGet(fromFile, ref isFile));
            Assert.True(isFile);
            Assert.Equal(Path.GetFileName(file), board.ItemFriendlyNameGet(fromFile));
        }

        /// <summary>OK in a speech dialog (of 006 or 011) with neither text nor file, or with an
        /// empty amplitude or offset, keeps it open.</summary>
        internal static void AddingNothingIsRefused<T>(Action open, ListBox items) where T : Form
        {
            UI.Dialog<T>(open, d =>
            {
                bool closed = false;
                d.FormClosed += delegate { closed = true; };
                // Each step empties one field after making the previous one valid again, so the
                // three messages come in the order amplitude, offset, text.
                UI.Get<TextBox>(d, "TextAmplitude").Text = "";
                Assert.Equal(new[] { "Please, enter a valid amplitude in percentage" }, UI.Answering(() => UI.Click(d, "CommandOK")));
                UI.Get<TextBox>(d, "TextAmplitude").Text = "100";
                UI.Get<TextBox>(d, "TextOffset").Text = "";
                Assert.Equal(new[] { "Please, enter a valid offset in milliseconds" }, UI.Answering(() => UI.Click(d, "CommandOK")));
                UI.Get<TextBox>(d, "TextOffset").Text = "0";
                UI.Get<TextBox>(d, "TextSpeechString").Text = "";
                Assert.Equal(new[] { "Please enter a string of text to speech or a pathname" }, UI.Answering(() => UI.Click(d, "CommandOK")));
                Assert.False(closed);
            });
            // No OK succeeded, so the item list stays empty.
            Assert.Empty(items.Items);
        }

        [Fact]
        public void OkWithNeitherTextNorFileKeepsTheDialogOpen()
        {
            AddingNothingIsRefused<FormSpeech>(() => form.CommandAddSpeech.PerformClick(), form.ListItems);
        }

        [Fact]
        public void EditingShowsTheItemAndKeepsTheChanges()
        {
            NewSession(3, 4);
            int id = AddSpeech("Edit me", 1, "200", d => PickSpeaker(d, s =>
            {
                // In a four-speaker session, the rear option is enabled but LFE is not.
                Assert.True(s.OptionRear1.Enabled);
                Assert.False(s.OptionLFE1.Enabled);
                s.OptionRearLeft1.Checked = true;
            }));
            UI.Dialog<FormSpeech>(() => form.CommandEditSpeech.PerformClick(), d =>
            {
                Assert.Equal("Edit me", d.TextSpeechString.Text);
                Assert.Equal("100", d.TextAmplitude.Text);
                Assert.Equal("1", d.ComboTrack.Text);
                Assert.Equal("200", d.TextOffset.Text);
                // A new item starts on the first voice.
                Assert.Equal(0, d.ComboVoice.SelectedIndex);
                d.TextSpeechString.Text = "Edited";
                d.TextAmplitude.Text = "50";
                d.ComboTrack.SelectedIndex = 2;
                d.TextOffset.Text = "700";
                d.ComboVoice.SelectedIndex = 1;
                UI.Get<CheckBox>(d, "checkBoxMuted").Checked = true;
                PickSpeaker(d, s =>
                {
                    Assert.True(s.OptionRearLeft1.Checked);
                    s.OptionFrontRight1.Checked = true;
                });
                d.CommandOK.PerformClick();
            });
            UI.Dialog<FormSpeech>(() => form.CommandEditSpeech.PerformClick(), d =>
            {
                Assert.Equal("Edited", d.TextSpeechString.Text);
                Assert.Equal("50", d.TextAmplitude.Text);
                Assert.Equal("2", d.ComboTrack.Text);
                Assert.Equal("700", d.TextOffset.Text);
                Assert.Equal(1, d.ComboVoice.SelectedIndex);
                Assert.True(UI.Get<CheckBox>(d, "checkBoxMuted").Checked);
                PickSpeaker(d, s => Assert.True(s.OptionFrontRight1.Checked));
                d.TextSpeechString.Text = "";
                // When editing, the empty-text message leaves out the pathname, and the dialog
                // stays visible.
                Assert.Equal(new[] { "Please enter a string of text to speech" }, UI.Answering(() => d.CommandOK.PerformClick()));
                Assert.True(d.Visible);
            });
        }

        [Fact]
        public void ExportsTheSpeechOnItsSpeakerAfterItsOffset()
        {
            NewSession(3, 4);
            AddSpeech("Rear left speech", 2, "1500", d => PickSpeaker(d, s => s.OptionRearLeft1.Checked = true));
            // Deleting first ensures that the file read next was written by this export.
            File.Delete(Home("TracksBoard.wav"));
            Assert.Empty(Export(0));
            Sound s = AudioFile.ReadWav(Home("TracksBoard.wav"));
            Assert.Equal(4, s.Channels);
            Assert.Equal(44100, s.Rate);
            // The 1500 ms offset at 44100 Hz falls at frame 66150.
            int at = (int)(1.5 * s.Rate);
            // Nothing may sound before frame 66150.
            Assert.Equal(0, s.Peak(-1, 0, at));
            // Channel 2 must carry the speech after the offset.
            Assert.True(s.Peak(2, at, s.Frames) > 0.1);
            // The other three channels must stay silent for the whole file.
            Assert.Equal(0, s.Peak(0, 0, s.Frames) + s.Peak(1, 0, s.Frames) + s.Peak(3, 0, s.Frames));
        }

        [Fact]
        public void Mp3ExportAsksToDownmixFourSpeakers()
        {
            NewSession(1, 4);
            AddSpeech("Downmix", 0, "0");
            File.Delete(Home("TracksBoard.mp3"));
            UI.Dialog<FormExport>(() => form.CommandExport.PerformClick(), d =>
            {
                bool closed = false;
                d.FormClosed += delegate { closed = true; };
                d.ComboFormats.SelectedIndex = 1;
                // Answering No to the single prompt leaves the export dialog open and writes no
                // file.
                Assert.Single(UI.Answering(() => d.CommandOK.PerformClick(), DialogResult.No));
                Assert.False(closed);
            });
            Assert.False(File.Exists(Home("TracksBoard.mp3")));
            // Answering Yes exports despite the four speakers, and the MP3 reads back with two
            // channels.
            Assert.Single(Export(1, DialogResult.Yes));
            Assert.Equal(2, AudioFile.Load(Home("TracksBoard.mp3")).Channels);
        }

        [Fact]
        public void EachOtherFormatWritesItsFile()
        {
            NewSession(1, 2);
            AddSpeech("Formats", 0, "0");
            string[] extensions = { ".wma", ".ogg", ".opus", ".flac", ".aac", ".m4a" };
            for (int i = 0; i < extensions.Length; i++)
            {
                File.Delete(Home("TracksBoard" + extensions[i]));
                // Format 0 writes .wav and format 1 writes .mp3, so i + 2 selects extensions[i]: 2
                // is .wma and so on up to 7 for .m4a.
                Export(i + 2);
                // The extension is passed as the assertion message, so a failure names the format.
                Assert.True(AudioFile.Load(Home("TracksBoard" + extensions[i])).Frames > 0, extensions[i]);
            }
        }
    }
}
