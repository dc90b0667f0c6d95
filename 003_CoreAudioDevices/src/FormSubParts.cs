using System;
using System.Windows.Forms;
using AudioSoundRecorderApi;

namespace CoreAudioDevices
{
    /// <summary>
    /// Lists the sub-parts of one audio endpoint. Form1 keeps a single instance and sets the API,
    /// flow and device before each ShowDialog, so the list is read every time the form shows.
    /// </summary>
    public partial class FormSubParts : Form
    {
        internal AudioSoundRecorderApiObj m_audioRecorderAPI;
        internal enumCoreAudioDataFlows m_nDataFlow;
        internal int m_nDevice;

        public FormSubParts()
        {
            InitializeComponent();
        }

        void FillPartsList()
        {
            int nParts = 0;
            listBoxParts.Items.Clear();
            m_audioRecorderAPI.CoreAudioDevices.PartsCountGet(m_nDataFlow, (short)m_nDevice, ref nParts);
            for (int nPart = 0; nPart < nParts; nPart++)
                listBoxParts.Items.Add(m_audioRecorderAPI.CoreAudioDevices.PartDescGet(m_nDataFlow, m_nDevice, nPart));
        }

        /// <summary>
        /// Called by Form1 on a topology change of any device: the list is read again only when the
        /// form is showing the device concerned.
        /// </summary>
        internal void UpdateValues(enumCoreAudioDataFlows nDataFlow, int nDevice, int nPart)
        {
            if (Visible && nDataFlow == m_nDataFlow && nDevice == m_nDevice)
                FillPartsList();
        }

        private void FormSubParts_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Text = "Sub-parts of " + m_audioRecorderAPI.CoreAudioDevices.DescGet(m_nDataFlow, (short)m_nDevice, enumCoreAudioDeviceNames.CoreAudio_DEVICE_NAME_FRIENDLY);
                FillPartsList();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
