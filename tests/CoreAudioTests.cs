/*
 * Tests the CoreAudioDevices form against the endpoint lists kept by its recorder API object,
 * which each test reads from the form's m_audioRecorderAPI field. A fresh form is shown for each
 * test and disposed afterwards. Tests that change volume, mute, the default endpoint or an
 * endpoint's state through the form or the API set them back before ending, to the values the
 * other tests start from.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AudioSoundRecorderApi;
using Xunit;

namespace Tests
{
    /// <summary>003 CoreAudioDevices: render endpoints Speakers (active, default) and Headphones
    /// (unplugged), capture endpoints Microphone (active, default) and Line In (disabled).</summary>
    public class CoreAudioTests : IDisposable
    {
        readonly CoreAudioDevices.Form1 form = new CoreAudioDevices.Form1();
        readonly AudioSoundRecorderApiObj api;

        public CoreAudioTests()
        {
            form.Show();
            api = UI.Get<AudioSoundRecorderApiObj>(form, "m_audioRecorderAPI");
        }

        public void Dispose() { form.Close(); form.Dispose(); }

        ComboBox Render { get { return UI.Get<ComboBox>(form, "comboBoxRenderDevices"); } }
        string Text(string label) { return UI.Get<Control>(form, label).Text; }
        /// <summary>
        /// The form keeps each VU meter's window handle in a field; the manager finds the bar by
        /// that handle and Value is the level it shows.
        /// </summary>
        int Bar(string handle) { return api.GraphicBarsManager.Find(UI.Get<IntPtr>(form, handle)).Value; }

        [Fact]
        public void ListsTheEndpointsWithTheDefaultsSelectedAndTheirPanels()
        {
            // Headphones stay listed while unplugged; only not-present endpoints are left out, as
            // the last test shows.
            Assert.Equal(new[] { "Speakers (stand-in)", "Headphones (stand-in)" }, Render.Items.Cast<string>());
            Assert.Equal(0, Render.SelectedIndex);
            Assert.Equal(2, UI.Get<ComboBox>(form, "comboBoxCaptureDevices").Items.Count);
            Assert.Equal(75, UI.Get<TrackBar>(form, "trackBarRenderMasterVolume").Value);
            Assert.Equal("Device status: Active", Text("labelStatusRender"));
            Assert.Equal("Default render device for the Console role", Text("labelDefaultRender"));
            Assert.Equal("Total nmber of jacks: 5", Text("labelTotalJacksRender"));
            Assert.Equal("Rear panel 3.5 mm Jack", Text("labelJackInfoRender1"));
            Assert.True(UI.Get<Label>(form, "labelJackInfoRender4").Visible);
            // Selecting the Line In capture endpoint updates the capture status label.
            Assert.Equal("Device status: Disabled", SelectCapture(1));
            Render.SelectedIndex = 1;
            Assert.Equal("Device status: Not plugged in", Text("labelStatusRender"));
            Assert.Equal("-", Text("labelDefaultRender"));
            Assert.False(UI.Get<Label>(form, "labelJackInfoRender2").Visible);
        }

        string SelectCapture(int index)
        {
            UI.Get<ComboBox>(form, "comboBoxCaptureDevices").SelectedIndex = index;
            return Text("labelStatusCapture");
        }

        [Fact]
        public void VolumeAndMuteChangesStayWithTheEndpoint()
        {
            UI.Get<TrackBar>(form, "trackBarRenderMasterVolume").Value = 30;
            // Setting Value in code does not raise Scroll, so the handler is called by name to
            // apply the volume.
            UI.Call(form, "trackBarRenderMasterVolume_Scroll");
            UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked = true;
            // Switching to Headphones shows their own 50 and unmuted, and switching back restores
            // 30 and mute, so both are kept per endpoint.
            Render.SelectedIndex = 1;
            Assert.Equal(50, UI.Get<TrackBar>(form, "trackBarRenderMasterVolume").Value);
            Assert.False(UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked);
            Render.SelectedIndex = 0;
            Assert.Equal(30, UI.Get<TrackBar>(form, "trackBarRenderMasterVolume").Value);
            Assert.Equal("Curr level: 30", Text("labelCurrLevelRender"));
            Assert.True(UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked);
            // Back to 75 and unmuted, the values the other tests start from.
            UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked = false;
            UI.Get<TrackBar>(form, "trackBarRenderMasterVolume").Value = 75;
            UI.Call(form, "trackBarRenderMasterVolume_Scroll");
        }

        [Fact]
        public void SetAsDefaultMakesTheSelectedEndpointTheDefault()
        {
            Render.SelectedIndex = 1;
            // After set-default the label reads "This is the default..."; moving to Speakers,
            // which lost the role, shows "-", and the last click hands the role back to Speakers.
            UI.Click(form, "buttonRenderDefaultSet");
            Assert.Equal("This is the default render device for the Console role", Text("labelDefaultRender"));
            Render.SelectedIndex = 0;
            Assert.Equal("-", Text("labelDefaultRender"));
            UI.Click(form, "buttonRenderDefaultSet");
            Assert.Equal("This is the default render device for the Console role", Text("labelDefaultRender"));
        }

        [Fact]
        public void VuBarsTakeThePeaksAndZeroWhileMuted()
        {
            // The bars change over time, so each value is waited for; muting the render endpoint
            // drops its left bar to 0.
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterRenderLeft") == 45 && Bar("m_hWndVuMeterRenderRight") == 33));
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterCaptureLeft") == 36));
            UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked = true;
            Assert.True(UI.Wait(() => Bar("m_hWndVuMeterRenderLeft") == 0));
            UI.Get<CheckBox>(form, "checkBoxRenderMute").Checked = false;
        }

        [Fact]
        public void SubPartsOpenForAnEndpointThatHasThem()
        {
            Assert.True(UI.Get<Button>(form, "buttonRenderSubparts").Enabled);
            UI.Dialog<CoreAudioDevices.FormSubParts>(() => UI.Click(form, "buttonRenderSubparts"), sub =>
            {
                ListBox parts = UI.Get<ListBox>(sub, "listBoxParts");
                Assert.Equal(new[] { "Volume: 75 %", "Mute: off", "Speaker jack" }, parts.Items.Cast<string>());
                api.CoreAudioDevices.MasterVolumeSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, 0, enumVolumeScales.CoreAudio_DirectLinearScale, 60);
                // The open dialog follows the endpoint: a volume set through the API shows as 60
                // %, and 75 is put back afterwards.
                Assert.Equal("Volume: 60 %", parts.Items[0]);
                api.CoreAudioDevices.MasterVolumeSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, 0, enumVolumeScales.CoreAudio_DirectLinearScale, 75);
            });
            Render.SelectedIndex = 1;
            // Headphones have no sub-parts, so the button is disabled when they are selected.
            Assert.False(UI.Get<Button>(form, "buttonRenderSubparts").Enabled);
        }

        [Fact]
        public void ControlPanelButtonsShowNoError()
        {
            Assert.Empty(UI.Answering(() => { UI.Click(form, "buttonCtlPanelRender"); UI.Click(form, "buttonCtlPanelCapture"); }));
        }

        [Fact]
        public void ListsLeaveOutEndpointsNotPresent()
        {
            // m_all[0][1] holds Headphones, the unplugged render endpoint, as the restore below
            // shows; marking it not present and enumerating again drops it from the list.
            api.CoreAudioDevices.m_all[0][1].State = enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_NOTPRESENT;
            try
            {
                UI.Call(form, "EnumCoreAudioDevices");
                Assert.Equal(new[] { "Speakers (stand-in)" }, Render.Items.Cast<string>());
            }
            finally { api.CoreAudioDevices.m_all[0][1].State = enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_UNPLUGGED; }
        }
    }
}
