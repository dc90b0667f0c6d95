/*
 * Tests the volume point dialog and the raw file settings dialog as they appear in the tracks
 * board window, reusing a TracksBoardTests instance for its form and helpers. A point is edited by
 * setting its index in the main window's numeric box and then opening the dialog. Tests then
 * reopen the dialog or query the board's volume points to see what was kept. The raw test writes a
 * one-second tone, adds it through the file and codec dialogs, ramps its volume and measures peaks
 * in the exported WAV to check the shape of the fade.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AudioApiStandIn;
using AudioSoundEditorApi;
using SoundEditor;
using Xunit;

namespace Tests
{
    /// <summary>004 FormVolumePoint and 006 FormRawCodecSettings on the TracksBoard window.</summary>
    public class VolumePointTests : IDisposable
    {
        /// <summary>
        /// Constructing this shows a fresh tracks board window, and Dispose below forwards to it so
        /// that window closes.
        /// </summary>
        readonly TracksBoardTests board = new TracksBoardTests();
        TracksBoard.FormMain Form { get { return board.form; } }
        /// <summary>
        /// Read again through reflection on the form's private field each time it is used.
        /// </summary>
        AudioSoundEditorApi.AudioSoundEditorApi Api { get { return UI.Get<AudioSoundEditorApi.AudioSoundEditorApi>(Form, "m_audioApi"); } }

        public void Dispose() { board.Dispose(); }

        void Point(int index, Action<FormVolumePoint> inside)
        {
            // The numeric box picks which point the command opens. In these tests, 0 is an item's
            // first point and 1 is its last.
            Form.NumericPointIndex.Value = index;
            UI.Dialog<FormVolumePoint>(() => Form.CommandVolumePoint.PerformClick(), inside);
        }

        /// <summary>A raw file of one second of a steady tone at half scale: 16-bit mono at 22050 Hz.</summary>
        static string RawTone()
        {
            string path = AudioFile.TempFile(".raw");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                for (int i = 0; i < 22050; i++) w.Write((short)(16383 * Math.Sin(i * 2 * Math.PI * 441 / 22050)));
            return path;
        }

        int AddRaw(string path)
        {
            // The add command shows a file dialog and the raw settings form. Each is handled by
            // its own timer matched by type name.
            UI.ChooseFile(() => UI.Dialog<Form>(() => Form.CommandAddRaw.PerformClick(), d =>
            {
                Assert.Equal(5, UI.Get<ComboBox>(d, "ComboEncodeModes").Items.Count);
                Assert.Equal(11, UI.Get<ComboBox>(d, "ComboSampleRates").Items.Count);
                Assert.Equal(2, UI.Get<ComboBox>(d, "ComboChannels").Items.Count);
                UI.Get<ComboBox>(d, "ComboEncodeModes").SelectedIndex = 1;
                UI.Get<ComboBox>(d, "ComboSampleRates").SelectedIndex = 4;
                UI.Click(d, "CommandOK");
            }, "FormRawCodecSettings"), path);
            // Like AddSpeech, the id is the first word of the selected list item.
            return Convert.ToInt32(((string)Form.ListItems.SelectedItem).Split(' ')[0]);
        }

        [Fact]
        public void AmplitudeAndCurveOfAPointAreKept()
        {
            board.AddSpeech("Volume points", 0, "0");
            Point(0, d =>
            {
                Assert.Equal("100", d.TextAmplitude.Text);
                Assert.True(d.OptionFadeLinear.Checked && d.FrameCurves.Visible);
                // An empty amplitude is still refused on OK after Verify has been pressed, and the
                // dialog stays open.
                d.TextAmplitude.Text = "";
                d.CommandVerify.PerformClick();
                Assert.Equal(new[] { "Please, enter a valid amplitude in percentage" }, UI.Answering(() => d.CommandOK.PerformClick()));
                Assert.True(d.Visible);
                d.TextAmplitude.Text = "50";
                // The exponential fade is stored with the point and shows as selected when the
                // dialog is reopened.
                d.OptionFadeExp.PerformClick();
                d.CommandOK.PerformClick();
            });
            Point(0, d =>
            {
                Assert.Equal("50", d.TextAmplitude.Text);
                Assert.True(d.OptionFadeExp.Checked);
            });
        }

        [Fact]
        public void TheLastPointHidesOffsetAndCurvesButTakesItsAmplitude()
        {
            board.AddSpeech("Last point", 0, "0");
            Point(1, d =>
            {
                // The last point shows no offset, curve choices or picture, but its amplitude
                // still applies.
                Assert.False(d.TextOffset.Visible || d.FrameCurves.Visible || d.Picture1.Visible);
                d.TextAmplitude.Text = "20";
                d.CommandOK.PerformClick();
            });
            float amplitude = 0;
            Api.DisplayTracksBoard.ItemVolumePointAmplitudeGet(Convert.ToInt32(((string)Form.ListItems.SelectedItem).Split(' ')[0]), 1, ref amplitude);
            // 20 percent is read back as 0.2, to three decimal places.
            Assert.Equal(0.2f, amplitude, 3);
        }

        [Fact]
        public void CustomCurveControlPointsAreKept()
        {
            board.AddSpeech("Custom", 0, "0");
            Point(0, d =>
            {
                d.OptionFadeCustom.PerformClick();
                Assert.True(d.FrameControlPointsOut.Visible);
                // a drag in the designer
                Api.Effects.CurveDesigner.SetPoints(UI.Get<int>(d, "m_nCurveDesignerId"), 10, 20, 70, 80);
                // Setting points through the API updates the labels, just as a drag would.
                Assert.Equal("Left X: 10", d.labelLeftX.Text);
                d.CommandOK.PerformClick();
            });
            Point(0, d =>
            {
                Assert.True(d.OptionFadeCustom.Checked && d.FrameControlPointsOut.Visible);
                Assert.Equal(new[] { "Left X: 10", "Left Y: 20", "Right X: 70", "Right Y: 80" },
                    new[] { d.labelLeftX.Text, d.labelLeftY.Text, d.labelRightX.Text, d.labelRightY.Text });
            });
        }

        [Fact]
        public void VerifyFlipsTheFadeWhenTheAmplitudeCrossesTheNextPoint()
        {
            board.AddSpeech("Verify", 0, "0");
            Point(0, d =>
            {
                CURVE_DESIGNER_SETTINGS settings = new CURVE_DESIGNER_SETTINGS();
                int designer = UI.Get<int>(d, "m_nCurveDesignerId");
                Api.Effects.CurveDesigner.GetGraphicalSettings(designer, ref settings);
                // Before the change, the designer is not set to fade in.
                Assert.False(settings.bFadeIn);
                string before = d.labelLeftY.Text;
                d.TextAmplitude.Text = "50";
                Assert.True(d.CommandVerify.Visible);
                d.CommandVerify.PerformClick();
                Api.Effects.CurveDesigner.GetGraphicalSettings(designer, ref settings);
                // After Verify with amplitude 50, the designer switches to fade in and its left
                // control point moves.
                Assert.True(settings.bFadeIn);
                Assert.NotEqual(before, d.labelLeftY.Text);
            });
        }

        [Fact]
        public void ARawFileIsAddedAndItsExportFollowsTheVolumePoints()
        {
            int id = AddRaw(RawTone());
            int end = 0;
            Api.DisplayTracksBoard.ItemVolumePointPositionGet(id, 1, ref end);
            // The last point sits at the item's end, which is 1000 ms for the one-second tone.
            Assert.Equal(1000, end);
            // Point 0 at zero amplitude makes a linear ramp from silence to the last point.
            Point(0, d => { d.TextAmplitude.Text = "0"; d.CommandOK.PerformClick(); });
            File.Delete(TracksBoardTests.Home("TracksBoard.wav"));
            board.Export(0);
            Sound s = AudioFile.ReadWav(TracksBoardTests.Home("TracksBoard.wav"));
            Assert.InRange(s.DurationMs, 990, 1010);
            // With the ramp reaching the tone's 0.5 peak at 1 s, the end of the 0.2 to 0.3 s
            // window peaks near 0.5 x 0.3 = 0.15.
            Assert.InRange(s.Peak(0, (int)(0.2 * s.Rate), (int)(0.3 * s.Rate)), 0.13, 0.16);
            // Likewise, 0.5 x 0.8 = 0.4.
            Assert.InRange(s.Peak(0, (int)(0.7 * s.Rate), (int)(0.8 * s.Rate)), 0.38, 0.41);
            // Around the midpoint the level is about 0.5 x 0.5 = 0.25.
            Assert.InRange(s.Peak(0, (int)(0.49 * s.Rate), (int)(0.51 * s.Rate)), 0.24, 0.26);
            // an exponential fade rises slowly first: halfway it is at about a fifth of the way
            Point(0, d => { d.OptionFadeExp.PerformClick(); d.CommandOK.PerformClick(); });
            board.Export(0);
            s = AudioFile.ReadWav(TracksBoardTests.Home("TracksBoard.wav"));
            Assert.InRange(s.Peak(0, (int)(0.49 * s.Rate), (int)(0.51 * s.Rate)), 0.08, 0.11);
        }

        [Fact]
        public void CancelAddsNoRawFile()
        {
            // Cancel on the raw settings form must leave the item list empty.
            UI.Dialog<Form>(() => Form.CommandAddRaw.PerformClick(), d => UI.Click(d, "CommandCancel"), "FormRawCodecSettings");
            Assert.Empty(Form.ListItems.Items);
        }
    }
}
