/*
 * UI tests for the dialogs of the WaveformAnalyzer main form. Each test opens a dialog by clicking
 * a button on a shown FormMain and finds its controls by name through the UI helper. It then edits
 * them and confirms with OK, reading back any message texts the click raises, and reopens the
 * dialog to check that the changes were kept. The scroller test also reaches through private
 * fields into the settings structure held for the form's waveform scroller and checks how each
 * choice was stored there.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using AdjRenvatecEngWrapper;
using AudioApiStandIn;
using WaveformAnalyzer;
using Xunit;

namespace Tests
{
    /// <summary>008 WaveformAnalyzer's dialogs, with 007's settings layout.</summary>
    public class WaveformTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own main form, shown
        /// in the constructor and closed and disposed in Dispose.
        /// </summary>
        readonly FormMain form = new FormMain();
        /// <summary>
        /// Custom colour whose channels differ, so the byte order of a stored colour value can be
        /// checked.
        /// </summary>
        static readonly Color Teal = Color.FromArgb(0x12, 0x80, 0x90);

        public WaveformTests() { form.Show(); }
        public void Dispose() { form.Close(); form.Dispose(); }

        static T Get<T>(Form d, string name) where T : Control { return UI.Get<T>(d, name); }

        /// <summary>
        /// Clicks OK and joins with "|" the texts UI.Answering collects during the click. An empty
        /// result means the click raised no message.
        /// </summary>
        static string Ok(Form d) { return string.Join("|", UI.Answering(() => UI.Click(d, "buttonOK"))); }

        /// <summary>
        /// Opens the scroller settings dialog through the main form's button and runs the given
        /// checks on it.
        /// </summary>
        void Scroller(Action<FormScrollerSettings> inside) { UI.Dialog(() => form.buttonScrollerSettings.PerformClick(), inside); }

        [Fact]
        public void ScrollerSettingsShowTheDefaultsAndKeepTheChanges()
        {
            // The first pass checks the defaults, then changes one control of each kind and
            // confirms without any message.
            Scroller(d =>
            {
                Assert.Equal(Color.Lime.ToArgb(), Get<Label>(d, "labelWaveformLinePeaks").BackColor.ToArgb());
                Assert.Equal("1", Get<TextBox>(d, "textBoxPlayLineWidth").Text);
                Assert.Equal("Both channels", Get<ComboBox>(d, "comboBoxStereoMode").Text);
                Assert.True(Get<CheckBox>(d, "checkBoxVerticalLines").Checked && !Get<CheckBox>(d, "checkBoxWaveRanges").Checked);
                Assert.False(Get<CheckBox>(d, "checkBoxEnableWheel").Checked);
                Get<Label>(d, "labelBorder").BackColor = Teal;
                Get<Label>(d, "labelWaveformLinePeaks").BackColor = Color.Red;
                Get<TextBox>(d, "textBoxPlayLineWidth").Text = "3";
                Get<ComboBox>(d, "comboBoxPlaybackLineDashStyle").SelectedIndex = 2;
                Get<ComboBox>(d, "comboBoxStereoMode").SelectedIndex = 3;
                Get<CheckBox>(d, "checkBoxVerticalLines").Checked = false;
                Get<CheckBox>(d, "checkBoxWaveRanges").Checked = true;
                Get<CheckBox>(d, "checkBoxEnableWheel").Checked = true;
                Get<TrackBar>(d, "trackBarMouseWheelSensitivity").Value = 700;
                Get<ComboBox>(d, "comboBoxUpdateSpeed").SelectedIndex = 5;
                Assert.Equal("", Ok(d));
            });
            // The second pass reopens the dialog to prove every change was kept, then turns the
            // wheel off again.
            Scroller(d =>
            {
                Assert.Equal(Teal.ToArgb(), Get<Label>(d, "labelBorder").BackColor.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Get<Label>(d, "labelWaveformLinePeaks").BackColor.ToArgb());
                Assert.Equal("3", Get<TextBox>(d, "textBoxPlayLineWidth").Text);
                Assert.Equal("Dotted", Get<ComboBox>(d, "comboBoxPlaybackLineDashStyle").Text);
                Assert.Equal("Mixed channels", Get<ComboBox>(d, "comboBoxStereoMode").Text);
                Assert.False(Get<CheckBox>(d, "checkBoxVerticalLines").Checked);
                Assert.True(Get<CheckBox>(d, "checkBoxHorizontalLines").Checked && Get<CheckBox>(d, "checkBoxWaveRanges").Checked);
                Assert.True(Get<CheckBox>(d, "checkBoxEnableWheel").Checked);
                Assert.Equal(700, Get<TrackBar>(d, "trackBarMouseWheelSensitivity").Value);
                Assert.Equal("90 milliseconds", Get<ComboBox>(d, "comboBoxUpdateSpeed").Text);
                Get<CheckBox>(d, "checkBoxEnableWheel").Checked = false;
                Ok(d);
            });
            // The third pass shows that the wheel is off again and that the update speed was not
            // reset by the later OK.
            Scroller(d =>
            {
                Assert.False(Get<CheckBox>(d, "checkBoxEnableWheel").Checked);
                Assert.Equal("90 milliseconds", Get<ComboBox>(d, "comboBoxUpdateSpeed").Text);
            });

            // kept in 007's layout: colours as Win32 values (0x00BBGGRR), flags as shorts, enums as ints
            var api = UI.Get<AudioSoundEditorApi.AudioSoundEditorApi>(form, "m_audioApi");
            // The scroller's state is looked up in the m_scrollers dictionary, keyed by the handle
            // the form keeps in m_hWndWaveformScroller.
            object scroller = ((IDictionary)UI.Get<object>(api.DisplayWaveformScroller, "m_scrollers"))[UI.Get<IntPtr>(form, "m_hWndWaveformScroller")];
            WSCROLLER_SETTINGS_DLL dll = UI.Get<WSCROLLER_SETTINGS_DLL>(scroller, "Settings");
            // Teal is R 0x12, G 0x80, B 0x90, which the 0x00BBGGRR order gives as 0x908012. Red (R
            // 0xFF) likewise gives 0x0000FF.
            Assert.Equal(0x908012, dll.colorBorder);
            Assert.Equal(0x0000FF, dll.colorWaveLinePeak);
            // Stereo mode and dash style hold the selected indexes 3 and 2, and the line width
            // holds the 3 typed earlier.
            Assert.Equal(new[] { 3, 2, 3, 6 }, new[] { dll.nStereoVisualizationMode, dll.nPositionLineDashStyle, dll.nPositionLineWidth, dll.nGraphicItemsMask });
            Assert.Equal(1, dll.bAppearance3d);
        }

        [Fact]
        public void ScrollerValuesOutOfRangeKeepTheDialogOpen()
        {
            // Only one field is wrong at a time, and each is corrected before the next is broken,
            // so every message belongs to the field just changed.
            Scroller(d =>
            {
                Get<TextBox>(d, "textBoxPlayLineWidth").Text = "0";
                Assert.Equal("The specified value is not within the supported range. Please, enter a number higher than 0", Ok(d));
                Get<TextBox>(d, "textBoxPlayLineWidth").Text = "1";
                Get<TextBox>(d, "textBoxWaveIntensity").Text = "101";
                Assert.Equal("The specified value is not within the supported range. Please, enter a number between 0 and 100", Ok(d));
                Get<TextBox>(d, "textBoxWaveIntensity").Text = "50";
                Get<TextBox>(d, "textBoxPlayLineTransp").Text = "300";
                Assert.Equal("The specified value is not within the supported range. Please, enter a number between 0 and 255", Ok(d));
                // After three refused OK clicks the dialog is still shown.
                Assert.True(d.Visible);
            });
        }

        [Fact]
        public void BuddyPictureIsAddedThenModified()
        {
            // in a folder of its own, which the file dialog does not show when it opens: Mono's
            // file dialog hangs when it closes while making thumbnails of the pictures it shows
            string folder = AudioFile.TempFile(""), png = System.IO.Path.Combine(folder, "buddy.png"), text = System.IO.Path.Combine(folder, "notes.txt");
            // The folder holds a picture and a text file, so both a good and a bad choice can be
            // made from it.
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(text, "no picture");
            using (Bitmap b = new Bitmap(24, 16))
            {
                // The top-left pixel is set to Teal, and the dialog later shows that colour as the
                // transparent colour.
                b.SetPixel(0, 0, Teal);
                b.Save(png);
            }
            UI.Dialog<FormPictures>(() => form.buttonBuddyPicture.PerformClick(), d =>
            {
                Assert.Equal("Add a new buddy picture", d.Text);
                // Choosing the picture fills in its size, 24 by 16, and the transparent colour
                // from that pixel.
                UI.ChooseFile(() => UI.Click(d, "buttonBrowse"), png);
                Assert.Equal(Teal.ToArgb(), Get<Label>(d, "labelTranspColor").BackColor.ToArgb());
                Assert.Equal("24", Get<TextBox>(d, "textBoxResizeWidth").Text);
                Assert.Equal("16", Get<TextBox>(d, "textBoxResizeHeight").Text);
                // A file that is not a picture raises a single message, and the pathname kept by
                // the dialog stays on the picture chosen before.
                Assert.Equal(new[] { "Cannot load the picture file " + text }, UI.Answering(() => UI.ChooseFile(() => UI.Click(d, "buttonBrowse"), text)));
                Assert.Equal(png, UI.Get<string>(d, "m_strPathname"));
                // Text that is not a number is refused as a width, and the limit given is 32767.
                Get<TextBox>(d, "textBoxResizeWidth").Text = "abc";
                Assert.Equal("The specified width is not valid. Please, enter a number up to 32767", Ok(d));
                Get<TextBox>(d, "textBoxResizeWidth").Text = "24";
                Get<RadioButton>(d, "radioButtonCM").Checked = true;
                Get<TextBox>(d, "textBoxTranspFactor").Text = "300";
                Assert.Equal("The specified transparent factor is not within the supported range. Please, enter a number between 0 and 255", Ok(d));
                Get<TextBox>(d, "textBoxTranspFactor").Text = "128";
                Assert.Equal("", Ok(d));
            });
            // The dialog's title changes to "Modify" once a picture exists, and it shows the
            // loaded image and the saved options.
            UI.Dialog<FormPictures>(() => form.buttonBuddyPicture.PerformClick(), d =>
            {
                Assert.Equal("Modify the buddy picture", d.Text);
                Assert.Equal(24, Get<PictureBox>(d, "pictureBox1").BackgroundImage.Width);
                Assert.Equal("128", Get<TextBox>(d, "textBoxTranspFactor").Text);
                Assert.Equal(Teal.ToArgb(), Get<Label>(d, "labelTranspColor").BackColor.ToArgb());
                Assert.True(Get<RadioButton>(d, "radioButtonCM").Checked);
            });
            // A recursive delete removes both files together with the folder.
            System.IO.Directory.Delete(folder, true);
        }

        [Fact]
        public void BuddyTextIsAddedThenModified()
        {
            UI.Dialog<FormText>(() => form.buttonBuddyText.PerformClick(), d =>
            {
                Assert.Equal("Add a new buddy text", d.Text);
                // A text, two colours, a font, a radio choice and an outline width are set before
                // the first OK.
                Get<TextBox>(d, "textBoxBuddyText").Text = "Chorus";
                Get<Label>(d, "labelTextColor").BackColor = Teal;
                Get<Label>(d, "labelTextOutlineColor").BackColor = Color.Blue;
                // The font is assigned straight to the dialog's public field, so no font dialog
                // has to be driven.
                d.m_fontText = new Font("Arial", 14f);
                Get<RadioButton>(d, "radioButtonRB").Checked = true;
                Get<TextBox>(d, "textBoxOutlineWidth").Text = "0";
                // An outline width of 0 is refused with a message, and a width of 2 is then
                // accepted.
                Assert.Equal("The specified outline width is not within the supported range. Please, enter a number higher than 0", Ok(d));
                Get<TextBox>(d, "textBoxOutlineWidth").Text = "2";
                Assert.Equal("", Ok(d));
            });
            // Reopening shows the "Modify" title and every value set in the first dialog,
            // including the 14-point size of the font.
            UI.Dialog<FormText>(() => form.buttonBuddyText.PerformClick(), d =>
            {
                Assert.Equal("Modify the buddy text", d.Text);
                Assert.Equal("Chorus", Get<TextBox>(d, "textBoxBuddyText").Text);
                Assert.Equal(Teal.ToArgb(), Get<Label>(d, "labelTextColor").BackColor.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), Get<Label>(d, "labelTextOutlineColor").BackColor.ToArgb());
                Assert.Equal(14f, d.m_fontText.Size);
                Assert.Equal("2", Get<TextBox>(d, "textBoxOutlineWidth").Text);
                Assert.True(Get<RadioButton>(d, "radioButtonRB").Checked);
            });
        }
    }
}
