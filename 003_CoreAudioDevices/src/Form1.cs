/*
 * Lists the Core Audio render and capture endpoints through an AudioSoundRecorderApi object and,
 * for the one picked in each list, shows and changes master volume and mute, shows status, whether
 * it is the Console default, up to four jacks, and live VU-meter bars. Form1_Load initializes the
 * recording system, registers CoreAudioCallback, fills both combo boxes and creates four graphic
 * bars over placeholder labels before VU notifications are turned on. Every API call uses the
 * combo box SelectedIndex as the device index, so the lists must stay in the order
 * EnumCoreAudioDevices added them. CoreAudioCallback moves each event onto the UI thread and
 * either refreshes the selected device, feeds the bars, forwards topology changes to the subparts
 * form, or arms timerEnumDevices so the lists are rebuilt. Closing the form disposes the shared
 * API object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AudioSoundRecorderApi;


namespace CoreAudioDevices
{
    public partial class Form1 : Form
    {


        // Instance of the AudioSoundRecorderApi object
        private static AudioSoundRecorderApi.AudioSoundRecorderApiObj m_audioRecorderAPI = new AudioSoundRecorderApi.AudioSoundRecorderApiObj();

        // Instance of the 'sub-parts form/windows'
        internal FormSubParts m_frmSubParts = new FormSubParts();

        // Handlers to the graphic VU-meter
        internal IntPtr m_hWndVuMeterRenderLeft;
        /// <summary>
        /// Window handles of the four VU bars, IntPtr.Zero until Form1_Load assigns them with
        /// CreateVuMeter; the VU_METER_DATA_READY branch of CoreAudioCallback writes peak values to
        /// them.
        /// </summary>
        internal IntPtr m_hWndVuMeterRenderRight;
        internal IntPtr m_hWndVuMeterCaptureLeft;
        internal IntPtr m_hWndVuMeterCaptureRight;

        // Label units that display info about jacks
        Label[] arrayRenderJackColor = new Label[4];
        /// <summary>
        /// Element i holds the label for jack i of the selected device, so UpdateJacksInfo can show
        /// at most as many jacks as these arrays have elements.
        /// </summary>
        Label[] arrayRenderJackInfo = new Label[4];
        Label[] arrayCaptureJackColor = new Label[4];
        Label[] arrayCaptureJackInfo = new Label[4];

        // Callback address from functions in the AudioSoundRecorder API that interact with the Core Audio subsystem
        CallbackForCoreAudioEvents addrCallbackForCoreAudioEvents;



        /// <summary>
        /// InitializeComponent has to run before the arrays are filled, because until then the
        /// designer label fields are null and the arrays would hold nulls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Order matters: element 0 is the topmost pair in the jacks group box and element 3
            // the lowest, so jack 0 appears first.
            arrayRenderJackColor[0] = labelJackColorRender1;            // Label units that display info about jacks
            arrayRenderJackColor[1] = labelJackColorRender2;
            arrayRenderJackColor[2] = labelJackColorRender3;
            arrayRenderJackColor[3] = labelJackColorRender4;

            arrayRenderJackInfo[0] = labelJackInfoRender1;
            arrayRenderJackInfo[1] = labelJackInfoRender2;
            arrayRenderJackInfo[2] = labelJackInfoRender3;
            arrayRenderJackInfo[3] = labelJackInfoRender4;

            arrayCaptureJackColor[0] = labelJackColorCapture1;
            arrayCaptureJackColor[1] = labelJackColorCapture2;
            arrayCaptureJackColor[2] = labelJackColorCapture3;
            arrayCaptureJackColor[3] = labelJackColorCapture4;

            arrayCaptureJackInfo[0] = labelJackInfoCapture1;
            arrayCaptureJackInfo[1] = labelJackInfoCapture2;
            arrayCaptureJackInfo[2] = labelJackInfoCapture3;
            arrayCaptureJackInfo[3] = labelJackInfoCapture4;
        }



        /// <summary>
        /// Creates one bar window as a child of the form itself, not of the group box, so the
        /// placeholder label's position inside the group box is shifted by the group box's own
        /// offset. For example labelVuMeterRenderLeft at (344,115) inside groupBox1 at (18,18)
        /// gives a bar at (362,133) of size 15 x 286 on the form. The form's BackColor is passed as
        /// the bar background.
        /// </summary>
        IntPtr CreateVuMeter(GroupBox groupBox, Label ctrlPosition, enumGraphicBarOrientations nOrientation)
        {
            IntPtr hWnd;

            hWnd = m_audioRecorderAPI.GraphicBarsManager.Create(this.Handle, (groupBox.Left + ctrlPosition.Left), (groupBox.Top + ctrlPosition.Top), ctrlPosition.Width, ctrlPosition.Height, this.BackColor);
            // Range 0 to 100, the same span as the two volume trackbars; the callback passes peak
            // values cast to int.
            m_audioRecorderAPI.GraphicBarsManager.SetRange(hWnd, 0, 100);
            GRAPHIC_BAR_SETTINGS graphicBarSettings = new GRAPHIC_BAR_SETTINGS();
            // Current settings are read first, so only the automatic drop and the orientation
            // change and every other field keeps the value the API returned.
            m_audioRecorderAPI.GraphicBarsManager.GetGraphicalSettings(hWnd, ref graphicBarSettings);
            graphicBarSettings.bAutomaticDrop = true;
            graphicBarSettings.nOrientation = nOrientation;
            m_audioRecorderAPI.GraphicBarsManager.SetGraphicalSettings(hWnd, graphicBarSettings);
            return hWnd;
        }



        /// <summary>
        /// Fills both combo boxes so that combo index equals the API's device index for each flow.
        /// Returns false only when Enum reports ERROR_MISC_API_TOO_OLD; other failures still return
        /// true, possibly with empty lists.
        /// </summary>
        bool EnumCoreAudioDevices()
        {
            string str;
            short nCount;
            short nCurDevice;
            int nDefDevice;

            comboBoxRenderDevices.Items.Clear();
            comboBoxCaptureDevices.Items.Clear();

            // The state mask covers active, disabled and unplugged devices but not not-present
            // ones, and CountGet, DescGet and DefaultGet below index into this enumeration.
            if (m_audioRecorderAPI.CoreAudioDevices.Enum(enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE | enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_DISABLED | enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_UNPLUGGED) == enumErrorCodes.ERROR_MISC_API_TOO_OLD)
                return false;

            // Update the render devices list with the core audio devices
            nCount = 0;
            // nCount is zeroed first so that if CountGet leaves it untouched the loop adds no
            // items.
            m_audioRecorderAPI.CoreAudioDevices.CountGet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, ref nCount);
            nCurDevice = 0;
            // Items are added in API index order, which makes combo index i equal device index i;
            // every later call depends on this when it casts SelectedIndex to short.
            while (nCurDevice < nCount)
            {
                str = m_audioRecorderAPI.CoreAudioDevices.DescGet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, nCurDevice, enumCoreAudioDeviceNames.CoreAudio_DEVICE_NAME_FRIENDLY);
                comboBoxRenderDevices.Items.Add(str);
                nCurDevice++;
            }
            nDefDevice = 0;
            // Items.Clear left the selection at -1, so assigning the default index here changes it
            // and raises SelectedIndexChanged, which runs UpdateDevice for the render side.
            m_audioRecorderAPI.CoreAudioDevices.DefaultGet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, enumCoreAudioRoles.CoreAudio_CONSOLE_ROLE, ref nDefDevice);
            comboBoxRenderDevices.SelectedIndex = nDefDevice;


            // Update the capture devices list with the core audio devices
            nCount = 0;
            m_audioRecorderAPI.CoreAudioDevices.CountGet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, ref nCount);
            nCurDevice = 0;
            while (nCurDevice < nCount)
            {
                str = m_audioRecorderAPI.CoreAudioDevices.DescGet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, nCurDevice, enumCoreAudioDeviceNames.CoreAudio_DEVICE_NAME_FRIENDLY);
                comboBoxCaptureDevices.Items.Add(str);
                nCurDevice++;
            }
            // Not the render default: -1 selects nothing when no capture default is reported,
            // e.g. with no capture device at all.
            nDefDevice = -1;
            m_audioRecorderAPI.CoreAudioDevices.DefaultGet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, enumCoreAudioRoles.CoreAudio_CONSOLE_ROLE, ref nDefDevice);
            comboBoxCaptureDevices.SelectedIndex = nDefDevice;

            return true;
        }



        /// <summary>
        /// Builds the jack text from three parts joined in order: a location word with a trailing
        /// space, a connector word with a trailing space, and the port kind. For example a front
        /// location, a 3.5 mm connector and a jack port give "Front panel 3.5 mm Jack". Both REAR
        /// and REARPANEL map to "Rear panel ". An unlisted location gives an empty start,
        /// eConnTypeMin or an unlisted connector adds nothing, and an unlisted port adds nothing,
        /// so the result can end in a space or be empty.
        /// </summary>
        string ComposeJackInfo(KSJACK_DESCRIPTION descriptor)
        {
            string str;

            switch (descriptor.GeoLocation)
            {
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_REAR: str = "Rear panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_FRONT: str = "Front panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_LEFT: str = "Left panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_RIGHT: str = "Right panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_TOP: str = "Top panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_BOTTOM: str = "Bottom panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_REARPANEL: str = "Rear panel "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_RISER: str = "Riser "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_INSIDEMOBILELID: str = "IML "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_DRIVEBAY: str = "Drivebay "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_HDMI: str = "HDMI "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_OUTSIDEMOBILELID: str = "OML "; break;
                case EPcxGeoLocation.CoreAudio_DEV_GEO_LOC_ATAPI: str = "ATAPI "; break;
                default: str = ""; break;
            }

            switch (descriptor.ConnectionType)
            {
                case EPcxConnectionType.CoreAudio_eConnTypeMin: break;
                case EPcxConnectionType.CoreAudio_eConnType3Point5mm: str += "3.5 mm "; break;
                case EPcxConnectionType.CoreAudio_eConnType1Point4mm: str += "1/4 inch "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeATAPIInternal: str += "Atapi Internal "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeRCA: str += "RCA "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeOptical: str += "Optical "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeOtherDigital: str += "Digital "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeOtherAnalog: str += "Analog "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeMultichannelAnalogDIN: str += "DIN "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeXlrProfessional: str += "XLR Pro "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeRJ11Modem: str += "RJ11 "; break;
                case EPcxConnectionType.CoreAudio_eConnTypeCombination: str += "Comb "; break;
            }

            switch (descriptor.PortConnection)
            {
                case EPxcPortConnection.CoreAudio_PORT_CONNECTION_JACK: str += "Jack"; break;
                case EPxcPortConnection.CoreAudio_PORT_CONNECTION_INTEGRATED: str += "Integrated device"; break;
                case EPxcPortConnection.CoreAudio_PORT_CONNECTION_JACK_AND_INTEGRATED: str += "Integrated device with jack"; break;
            }

            return str;
        }




        /// <summary>
        /// Sets the flow's jack-count label, hides all four color/info pairs, then shows and fills
        /// one pair per jack. With 6 jacks the label reads 6 but only pairs 0 to 3 are shown; with
        /// 0 jacks, or when JackCountGet leaves nJacks at 0, the label says the info is not
        /// available and every pair stays hidden.
        /// </summary>
        void UpdateJacksInfo(enumCoreAudioDataFlows nDataFlow, short nCurrIndex)
        {
            short nJacks = 0;
            short nCurJack;
            string strJacksNumber = "";
            // One descriptor is reused for every jack; each JackDescriptorGet overwrites it
            // through the ref parameter.
            KSJACK_DESCRIPTION currDescriptor = new KSJACK_DESCRIPTION();

            m_audioRecorderAPI.CoreAudioDevices.JackCountGet(nDataFlow, nCurrIndex, ref nJacks);
            if (nJacks > 0)
            {
                strJacksNumber = "Total nmber of jacks: " + nJacks.ToString();
            }
            else
            {
                strJacksNumber = "Total nmber of jacks: Info not available";
            }
            // Hiding every pair first keeps pairs left over from a previously selected device that
            // had more jacks from staying visible.
            for (int i = 0; i < 4; i++)
            {
                if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                {
                    arrayRenderJackColor[i].Visible = false;
                    arrayRenderJackInfo[i].Visible = false;
                    labelTotalJacksRender.Text = strJacksNumber;
                }
                else
                {
                    arrayCaptureJackColor[i].Visible = false;
                    arrayCaptureJackInfo[i].Visible = false;
                    labelTotalJacksCapture.Text = strJacksNumber;
                }
            }
            // Capping at four keeps nCurJack inside the four-element label arrays.
            if (nJacks > 4)
                nJacks = 4;
            for (nCurJack = 0; nCurJack < nJacks; nCurJack++)
            {
                m_audioRecorderAPI.CoreAudioDevices.JackDescriptorGet(nDataFlow, nCurrIndex, nCurJack, ref currDescriptor);
                if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                {
                    arrayRenderJackColor[nCurJack].Visible = true;
                    // The jack color is shown as the label background; the matching info label
                    // gets the text from ComposeJackInfo.
                    arrayRenderJackColor[nCurJack].BackColor = currDescriptor.color;
                    arrayRenderJackInfo[nCurJack].Visible = true;
                    arrayRenderJackInfo[nCurJack].Text = ComposeJackInfo(currDescriptor);

                }
                else
                {
                    arrayCaptureJackColor[nCurJack].Visible = true;
                    arrayCaptureJackColor[nCurJack].BackColor = currDescriptor.color;
                    arrayCaptureJackInfo[nCurJack].Visible = true;
                    arrayCaptureJackInfo[nCurJack].Text = ComposeJackInfo(currDescriptor);
                }
            }
        }





        /// <summary>
        /// Refreshes one side of the form for the device picked in that flow's combo box. Volume,
        /// mute, state and the Console default are all queried first, and the first call that does
        /// not return ERROR_NOERROR ends the method before any control is touched, so the panel,
        /// jacks and subparts button keep their previous contents. Only after all four succeed are
        /// the controls written, then the jacks and the subparts button updated.
        /// </summary>
        void UpdateDevice(enumCoreAudioDataFlows nDataFlow)
        {
            short nCurrIndex;
            float fCurrLevel = 0;
            float fMinDbLevel = 0;
            float fMaxDbLevel = 0;
            float fDbLevelStep = 0;
            bool bMute = false;
            enumCoreAudioDeviceStates deviceState = 0;
            string strDeviceState = "";
            enumErrorCodes nError;
            int nDefaultDevice;
            int nPartsCount;

            if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                nCurrIndex = (short)comboBoxRenderDevices.SelectedIndex;
            else
                nCurrIndex = (short)comboBoxCaptureDevices.SelectedIndex;

            // Uses the direct linear scale, the same scale the Scroll handlers write with, so the
            // level lines up with the trackbar's 0 to 100 range.
            nError = m_audioRecorderAPI.CoreAudioDevices.MasterVolumeGet(nDataFlow, nCurrIndex, enumVolumeScales.CoreAudio_DirectLinearScale, ref fCurrLevel, ref fMinDbLevel, ref fMaxDbLevel, ref fDbLevelStep);
            if (nError != enumErrorCodes.ERROR_NOERROR)
                return;

            nError = m_audioRecorderAPI.CoreAudioDevices.MuteGet(nDataFlow, nCurrIndex, ref bMute);
            if (nError != enumErrorCodes.ERROR_NOERROR)
                return;

            nError = m_audioRecorderAPI.CoreAudioDevices.StatusGet(nDataFlow, nCurrIndex, ref deviceState);
            if (nError != enumErrorCodes.ERROR_NOERROR)
                return;
            // A state value matching none of the cases leaves strDeviceState empty and the label
            // then reads "Device status: " with nothing after it.
            switch (deviceState)
            {
                case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE: strDeviceState = "Active"; break;
                case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_DISABLED: strDeviceState = "Disabled"; break;
                case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_NOTPRESENT: strDeviceState = "Not present"; break;
                case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_UNPLUGGED: strDeviceState = "Not plugged in"; break;
            }

            // Only the Console role is checked, and the default index is compared with the combo
            // index, which is valid because both come from the same enumeration order.
            nDefaultDevice = 0;
            nError = m_audioRecorderAPI.CoreAudioDevices.DefaultGet(nDataFlow, enumCoreAudioRoles.CoreAudio_CONSOLE_ROLE, ref nDefaultDevice);
            if (nError != enumErrorCodes.ERROR_NOERROR)
                return;

            if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
            {
                // Convert.ToInt32 rounds to nearest with ties to even, so 42.6 becomes 43 and 42.5
                // becomes 42. Setting Value from code does not raise Scroll, so no MasterVolumeSet
                // call follows.
                trackBarRenderMasterVolume.Value = Convert.ToInt32(fCurrLevel);
                labelCurrLevelRender.Text = "Curr level: " + fCurrLevel.ToString();
                // Assigning Checked raises CheckedChanged when the value differs, which calls
                // MuteSet with the mute state just read.
                checkBoxRenderMute.Checked = bMute;
                labelStatusRender.Text = "Device status: " + strDeviceState;
                if (nCurrIndex == nDefaultDevice)
                    labelDefaultRender.Text = "Default render device for the Console role";
                else
                    labelDefaultRender.Text = "-";
            }
            else
            {
                trackBarCaptureMasterVolume.Value = Convert.ToInt32(fCurrLevel);
                labelCurrLevelCapture.Text = "Curr level: " + fCurrLevel.ToString();
                checkBoxCaptureMute.Checked = bMute;
                labelStatusCapture.Text = "Device status: " + strDeviceState;
                if (nCurrIndex == nDefaultDevice)
                    labelDefaultCapture.Text = "Default capture device for the Console role";
                else
                    labelDefaultCapture.Text = "-";
            }

            UpdateJacksInfo(nDataFlow, nCurrIndex);

            nPartsCount = 0;
            // The returned error is not checked; nPartsCount was zeroed first, so a call that
            // leaves it untouched disables the subparts button.
            nError = m_audioRecorderAPI.CoreAudioDevices.PartsCountGet(nDataFlow, nCurrIndex, ref nPartsCount);
            if (nPartsCount > 0)
            {
                if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    buttonRenderSubparts.Enabled = true;
                else
                    buttonCaptureSubparts.Enabled = true;
            }
            else
            {
                if (nDataFlow == enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    buttonRenderSubparts.Enabled = false;
                else
                    buttonCaptureSubparts.Enabled = false;
            }
        }





        // function to react to events from the Core Audio subsystem
        delegate void CallbackForCoreAudioEventsDelegate(enumCoreAudioEvents nEvent, int nData1, int nData2, int nData3);
        /// <summary>
        /// Receives Core Audio events from the API. As the branches below use them, nData1 is a
        /// device index, nData2 a data flow and nData3 a device state for state changes. When
        /// called off the UI thread it re-enters itself through Invoke, which blocks the calling
        /// thread until the UI-thread run finishes. Most branches act only when nData1 equals the
        /// selected index of the flow's combo box.
        /// </summary>
        void CoreAudioCallback(enumCoreAudioEvents nEvent, int nData1, int nData2, int nData3)
        {
            int nCurrDevice;
            string strDeviceState;
            float fLevel;


            if (this.InvokeRequired)
            {
                CallbackForCoreAudioEventsDelegate d = new CallbackForCoreAudioEventsDelegate(CoreAudioCallback);
                this.Invoke(d, new object[] { nEvent, nData1, nData2, nData3 });
                return;
            }

            switch (nEvent)
            {
                // there is a state change for a device ( see State change sample)
                case enumCoreAudioEvents.CoreAudio_STATE_CHANGED:
                    // A device index of -1 gives no single device to update, so the full list is
                    // rebuilt through the timer instead.
                    if (nData1 == -1)
                    {
                        // Setting Enabled while the timer already runs does not restart it, so
                        // several changes within 500 ms lead to one tick and one re-enumeration.
                        timerEnumDevices.Enabled = true;
                        break;
                    }
                    strDeviceState = "";
                    switch ((enumCoreAudioDeviceStates)nData3)
                    {
                        case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_ACTIVE: strDeviceState = "Active"; break;
                        case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_DISABLED: strDeviceState = "Disabled"; break;
                        case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_NOTPRESENT: strDeviceState = "Not present"; break;
                        case enumCoreAudioDeviceStates.CoreAudio_DEVICE_STATE_UNPLUGGED: strDeviceState = "Not plugged in"; break;
                    }

                    if (nData2 == (int)enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    {
                        nCurrDevice = comboBoxRenderDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                        labelStatusRender.Text = "Device status: " + strDeviceState;
                    }
                    else
                    {
                        nCurrDevice = comboBoxCaptureDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                        labelStatusCapture.Text = "Device status: " + strDeviceState;
                    }
                    break;

                // The default device for the Console role has changed
                case enumCoreAudioEvents.CoreAudio_DEFAULT_DEVICE_CHANGED:
                    // Compares the new default device index in nData1 with the current selection
                    // and sets or clears the default label for that flow.
                    if (nData2 == (int)enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    {
                        nCurrDevice = comboBoxRenderDevices.SelectedIndex;
                        if (nCurrDevice == nData1)
                            labelDefaultRender.Text = "This is the default render device for the Console role";
                        else
                            labelDefaultRender.Text = "-";
                    }
                    else
                    {
                        nCurrDevice = comboBoxCaptureDevices.SelectedIndex;
                        if (nCurrDevice == nData1)
                            labelDefaultCapture.Text = "This is the default capture device for the Console role";
                        else
                            labelDefaultCapture.Text = "-";
                    }
                    break;

                // A new audio endpoint device has been added
                case enumCoreAudioEvents.CoreAudio_DEVICE_ADDED:
                    // Added or removed devices shift the API indexes, so the combo lists are
                    // rebuilt through the timer tick.
                    timerEnumDevices.Enabled = true;
                    break;

                // A new audio endpoint device has been removed
                case enumCoreAudioEvents.CoreAudio_DEVICE_REMOVED:
                    timerEnumDevices.Enabled = true;
                    break;

                // The properties for an audio endpoint device have changed
                case enumCoreAudioEvents.CoreAudio_DEVICE_PROPERTIES_CHANGED:
                    // Property changes for any device other than the selected one are ignored; for
                    // the selected one the whole panel is re-read.
                    if (nData2 == (int)enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    {
                        nCurrDevice = comboBoxRenderDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                    }
                    else
                    {
                        nCurrDevice = comboBoxCaptureDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                    }
                    UpdateDevice((enumCoreAudioDataFlows)nData2);

                    break;

                // there are VU-meter data ready for a device (data flow, device(, channel, peak value, rms value)
                case enumCoreAudioEvents.CoreAudio_VU_METER_DATA_READY:
                    fLevel = 0;
                    // Channel 0 feeds the left bar and channel 1 the right bar; the float peak is
                    // truncated by the int cast, so 57.9 becomes 57. fLevel is reused for the
                    // second channel.
                    if (nData2 == (int)enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES)
                    {
                        nCurrDevice = comboBoxRenderDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                        m_audioRecorderAPI.CoreAudioDevices.VuMeterChannelPeakValueGet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, nData1, 0, ref fLevel);
                        m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRenderLeft, (int)fLevel);
                        m_audioRecorderAPI.CoreAudioDevices.VuMeterChannelPeakValueGet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, nData1, 1, ref fLevel);
                        m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRenderRight, (int)fLevel);
                        break;
                    }
                    else
                    {
                        nCurrDevice = comboBoxCaptureDevices.SelectedIndex;
                        if (nCurrDevice != nData1)
                            break;
                        m_audioRecorderAPI.CoreAudioDevices.VuMeterChannelPeakValueGet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, nData1, 0, ref fLevel);
                        m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterCaptureLeft, (int)fLevel);
                        m_audioRecorderAPI.CoreAudioDevices.VuMeterChannelPeakValueGet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, nData1, 1, ref fLevel);
                        m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterCaptureRight, (int)fLevel);
                        break;
                    }

                // A device has become the default device for a particular role
                case enumCoreAudioEvents.CoreAudio_DEFAULT_ROLE_CHANGED:
                    // Role and session changes are received but cause no update.
                    break;

                // A topology change has triggered
                case enumCoreAudioEvents.CoreAudio_DEVICE_TOPOLOGY_CHANGED:
                    // Forwarded whether or not the subparts form is shown, with flow, device index
                    // and nData3 passed on unchanged.
                    m_frmSubParts.UpdateValues((enumCoreAudioDataFlows)nData2, nData1, nData3);
                    break;

                // A new audio session has triggered
                case enumCoreAudioEvents.CoreAudio_SESSIONS_CHANGED:
                    break;
            }

        }



        /// <summary>
        /// Order matters: the recording system is initialized before any other API call, the
        /// callback is registered before enumeration, and the delegate is kept in a field so it
        /// stays reachable for the garbage collector while the API holds it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            // initialize the audio recorder API
            m_audioRecorderAPI.InitRecordingSystem();

            addrCallbackForCoreAudioEvents = new CallbackForCoreAudioEvents(CoreAudioCallback);
            m_audioRecorderAPI.CallbackForCoreAudioEventsSet(addrCallbackForCoreAudioEvents);         // set the callback to react to events from the Core Audio subsystem

            // enumerate the devices
            bool bSuccess;
            // Enumeration also selects a default device in each list, which runs UpdateDevice for
            // both sides before the VU bars exist.
            bSuccess = EnumCoreAudioDevices();
            if (!bSuccess)
            {
                MessageBox.Show("This sample program can be run only on Windows Vista or higher versions of Windows: the sample program will now close");
                Close();
            }

            //create the handlers to the graphic VU-meter
            m_hWndVuMeterRenderLeft = CreateVuMeter(groupBox1, labelVuMeterRenderLeft, enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL);
            m_hWndVuMeterRenderRight = CreateVuMeter(groupBox1, labelVuMeterRenderRight, enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL);
            m_hWndVuMeterCaptureLeft = CreateVuMeter(groupBox2, labelVuMeterCaptureLeft, enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL);
            m_hWndVuMeterCaptureRight = CreateVuMeter(groupBox2, labelVuMeterCaptureRight, enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL);
            // Notifications are switched on only after all four bar handles exist, so VU events
            // never reach a bar still at IntPtr.Zero.
            m_audioRecorderAPI.CoreAudioDevices.VuMeterEnableNotifications(true);

        }

        /// <summary>
        /// Any change of selection, from the user or from EnumCoreAudioDevices, re-reads the whole
        /// render panel.
        /// </summary>
        private void comboBoxRenderDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDevice(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES);
        }

        private void comboBoxCaptureDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDevice(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES);
        }

        private void trackBarRenderMasterVolume_Scroll(object sender, EventArgs e)
        {
            // Scroll fires for user moves only, and the trackbar's 0 to 100 value is written as
            // the level on the direct linear scale.
            m_audioRecorderAPI.CoreAudioDevices.MasterVolumeSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, (short)comboBoxRenderDevices.SelectedIndex, enumVolumeScales.CoreAudio_DirectLinearScale, trackBarRenderMasterVolume.Value);
        }

        private void trackBarCaptureMasterVolume_Scroll(object sender, EventArgs e)
        {
            m_audioRecorderAPI.CoreAudioDevices.MasterVolumeSet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, (short)comboBoxCaptureDevices.SelectedIndex, enumVolumeScales.CoreAudio_DirectLinearScale, trackBarCaptureMasterVolume.Value);
        }

        private void checkBoxRenderMute_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for user clicks and also when UpdateDevice assigns Checked, writing the current
            // mute state back to the device.
            m_audioRecorderAPI.CoreAudioDevices.MuteSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, (short)comboBoxRenderDevices.SelectedIndex, checkBoxRenderMute.Checked);
        }

        private void checkBoxCaptureMute_CheckedChanged(object sender, EventArgs e)
        {
            m_audioRecorderAPI.CoreAudioDevices.MuteSet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, (short)comboBoxCaptureDevices.SelectedIndex, checkBoxCaptureMute.Checked);
        }

        private void timerEnumDevices_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each arming produce one tick; the modal MessageBox runs its
            // own message loop and the timer could otherwise tick again behind it.
            timerEnumDevices.Enabled = false;
            MessageBox.Show("The configuration of audio endpoint devices has changed. A new enumeration will be performed in order to have an update listing.");
            // Rebuilding clears both lists, so selections return to each flow's default device
            // rather than the one picked before.
            EnumCoreAudioDevices();
        }

        private void buttonCtlPanelRender_Click(object sender, EventArgs e)
        {
            // The render and capture buttons pass arguments that differ only in their final
            // character.
            m_audioRecorderAPI.CoreAudioDevices.DisplaySoundApplet(",,0");
        }

        private void buttonCtlPanelCapture_Click(object sender, EventArgs e)
        {
            m_audioRecorderAPI.CoreAudioDevices.DisplaySoundApplet(",,1");
        }

        private void buttonRenderDefaultSet_Click(object sender, EventArgs e)
        {
            // Sets the selected render device as default for the Console, Communications and
            // Multimedia roles, in that order.
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, enumCoreAudioRoles.CoreAudio_CONSOLE_ROLE, comboBoxRenderDevices.SelectedIndex);
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, enumCoreAudioRoles.CoreAudio_COMMUNICATIONS_ROLE, comboBoxRenderDevices.SelectedIndex);
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES, enumCoreAudioRoles.CoreAudio_MULTIMEDIA_ROLE, comboBoxRenderDevices.SelectedIndex);
        }

        private void buttonCaptureDefaultSet_Click(object sender, EventArgs e)
        {
            // Same three roles in the same order for the selected capture device.
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, enumCoreAudioRoles.CoreAudio_CONSOLE_ROLE, comboBoxCaptureDevices.SelectedIndex);
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, enumCoreAudioRoles.CoreAudio_COMMUNICATIONS_ROLE, comboBoxCaptureDevices.SelectedIndex);
            m_audioRecorderAPI.CoreAudioDevices.DefaultSet(enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES, enumCoreAudioRoles.CoreAudio_MULTIMEDIA_ROLE, comboBoxCaptureDevices.SelectedIndex);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // To cleanly close the recording system
            m_audioRecorderAPI.Dispose();
        }

        private void buttonRenderSubparts_Click(object sender, EventArgs e)
        {
            // The single FormSubParts instance is reused for both flows, so the shared API object,
            // the flow and the selected index are set on it each time before it is shown modally.
            m_frmSubParts.m_audioRecorderAPI = m_audioRecorderAPI;
            m_frmSubParts.m_nDataFlow = enumCoreAudioDataFlows.CoreAudio_RENDER_DEVICES;
            m_frmSubParts.m_nDevice = comboBoxRenderDevices.SelectedIndex;
            m_frmSubParts.ShowDialog();
        }

        private void buttonCaptureSubparts_Click(object sender, EventArgs e)
        {
            m_frmSubParts.m_audioRecorderAPI = m_audioRecorderAPI;
            m_frmSubParts.m_nDataFlow = enumCoreAudioDataFlows.CoreAudio_CAPTURE_DEVICES;
            m_frmSubParts.m_nDevice = comboBoxCaptureDevices.SelectedIndex;
            m_frmSubParts.ShowDialog();
        }

    }

}
