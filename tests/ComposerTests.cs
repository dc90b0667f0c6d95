/*
 * Drives the SoundComposer main form and its speech and export dialogs, checking results through
 * the form's composer API. Each test gets a newly shown FormMain, closed and disposed in Dispose.
 * AddSpeech fills FormSpeech through UI.Dialog and confirms it; SelectedId then reads the new
 * item's id from the selected list entry so the API can be queried about that item.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using SoundComposer;
using Xunit;

namespace Tests
{
    /// <summary>011 SoundComposer: speech items and export.</summary>
    public class ComposerTests : IDisposable
    {
        readonly FormMain form = new FormMain();

        public ComposerTests() { form.Show(); }
        public void Dispose() { form.Close(); form.Dispose(); }

        /// <summary>
        /// Reaches the form's private m_audioApi field to ask the composer about items directly.
        /// </summary>
        AudioSoundEditorApi.SoundComposer Composer { get { return UI.Get<AudioSoundEditorApi.AudioSoundEditorApi>(form, "m_audioApi").SoundComposer; } }
        /// <summary>
        /// List entries start with the item id, a space, then the friendly name, as in "3
        /// Greeting"; the text before the first space is parsed as the id.
        /// </summary>
        int SelectedId { get { return Convert.ToInt32(((string)form.ListItems.SelectedItem).Split(' ')[0]); } }

        void AddSpeech(string name, string text, int channel, string offset, Action<FormSpeech> more = null)
        {
            // The optional callback runs after the common fields are set and before OK, so a test
            // can browse for a file or change other fields.
            UI.Dialog<FormSpeech>(() => form.CommandAddSpeech.PerformClick(), d =>
            {
                d.TextFriendlyName.Text = name;
                d.TextSpeechString.Text = text;
                d.ComboChannel.SelectedIndex = channel;
                d.TextOffset.Text = offset;
                if (more != null) more(d);
                d.CommandOK.PerformClick();
            });
        }

        [Fact]
        public void AddsSpeechFromTextAtTheTypedOffsetAndFromAFile()
        {
            AddSpeech("Greeting", "Hello composer", 1, "500");
            int channel = 0, offset = 0;
            Composer.ItemChannelGet(SelectedId, ref channel);
            Composer.ItemOffsetGet(SelectedId, ref offset);
            // Channel index 1 and offset 500 come back exactly as typed in the dialog.
            Assert.Equal(new[] { 1, 500 }, new[] { channel, offset });
            Assert.EndsWith(" Greeting", (string)form.ListItems.SelectedItem);

            string file = AudioFile.TempFile(".txt");
            File.WriteAllText(file, "Spoken from a file");
            // The text box is left empty and the speech source is chosen with the Browse button
            // instead.
            AddSpeech("From file", "", 0, "0", d => UI.ChooseFile(() => d.CommandBrowse.PerformClick(), file));
            bool isFile = false;
            // For a file item the API returns the file path and sets isFile.
            Assert.Equal(file, Composer.ItemSpeechTextGet(SelectedId, ref isFile));
            Assert.True(isFile);
            Assert.Equal(2, form.ListItems.Items.Count);
        }

        [Fact]
        public void OkWithNeitherTextNorFileKeepsTheDialogOpen()
        {
            TracksBoardTests.AddingNothingIsRefused<FormSpeech>(() => form.CommandAddSpeech.PerformClick(), form.ListItems);
        }

        [Fact]
        public void EditingShowsTheItemAndKeepsTheChanges()
        {
            AddSpeech("Edit", "First words", 0, "100");
            UI.Dialog<FormSpeech>(() => form.CommandEditSpeech.PerformClick(), d =>
            {
                // A new item shows amplitude 100 alongside the channel and offset entered when it
                // was added.
                Assert.Equal(new[] { "Edit", "First words", "100", "0", "100" }, new[] { d.TextFriendlyName.Text, d.TextSpeechString.Text, d.TextAmplitude.Text, d.ComboChannel.Text, d.TextOffset.Text });
                d.TextSpeechString.Text = "Second words";
                d.TextAmplitude.Text = "40";
                d.ComboChannel.SelectedIndex = 1;
                d.TextOffset.Text = "900";
                d.ComboVoice.SelectedIndex = 2;
                d.CommandOK.PerformClick();
            });
            UI.Dialog<FormSpeech>(() => form.CommandEditSpeech.PerformClick(), d =>
            {
                // Every edit from the first dialog is shown again, voice index included.
                Assert.Equal(new[] { "Second words", "40", "1", "900" }, new[] { d.TextSpeechString.Text, d.TextAmplitude.Text, d.ComboChannel.Text, d.TextOffset.Text });
                Assert.Equal(2, d.ComboVoice.SelectedIndex);
                d.TextSpeechString.Text = "";
                // Blanking the text and pressing OK shows a message and leaves the dialog open.
                Assert.Equal(new[] { "Please enter a string of text to speech" }, UI.Answering(() => d.CommandOK.PerformClick()));
                Assert.True(d.Visible);
            });
        }

        [Fact]
        public void ExportsWavMp3WmaAndOggWithTheSpeechOnItsChannel()
        {
            AddSpeech("Export", "Speech on the right", 1, "500");
            string[] extensions = { ".wav", ".mp3", ".wma", ".ogg" };
            for (int i = 0; i < extensions.Length; i++)
            {
                // Deleted first, so the file loaded below can only come from this export.
                string path = TracksBoardTests.Home("SoundComposer" + extensions[i]);
                File.Delete(path);
                UI.Dialog<FormExport>(() => form.CommandExport.PerformClick(), d =>
                {
                    // The format index follows the extensions array: wav, mp3, wma, ogg.
                    d.ComboFormats.SelectedIndex = i;
                    d.CommandOK.PerformClick();
                });
                Sound s = AudioFile.Load(path);
                Assert.Equal(new[] { 2, 44100 }, new[] { s.Channels, s.Rate });
                // The speech starts at the 500 ms offset on channel 1: before 0.45 s everything is
                // near silent, after 0.5 s channel 1 carries sound, and channel 0 stays quiet
                // throughout.
                Assert.True(s.Peak(-1, 0, (int)(0.45 * s.Rate)) < 0.02, extensions[i]);
                Assert.True(s.Peak(1, (int)(0.5 * s.Rate), s.Frames) > 0.1, extensions[i]);
                Assert.True(s.Peak(0, 0, s.Frames) < 0.05, extensions[i]);
            }
        }
    }
}
