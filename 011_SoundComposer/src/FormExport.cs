/*
 * Modal export dialog: on load it lists WAV, MP3, WMA and OGG and preselects WAV; on OK it maps
 * the choice to an encoding format, sets that format's encoder options on the shared editor
 * object, and builds m_strExportPathname as the user's Personal folder plus "\SoundComposer" and
 * the matching extension. m_audioApi must be assigned before OK is clicked, since CommandOK_Click
 * uses it directly.
 */
using System;

using System.Windows.Forms;

namespace SoundComposer
{
	public partial class FormExport : Form
	{
		internal AudioSoundEditorApi.AudioSoundEditorApi	m_audioApi;
		/// <summary>
		/// The frequency only picks the WMA bitrate; the channel count can be lowered to 2 by the
		/// MP3 path.
		/// </summary>
		public int		m_nResampleFrequency;
		public short	m_nResampleChannels;

		public String	m_strExportPathname = "";

		public
		FormExport()
		{
			InitializeComponent();
		}


		private void FormExport_Load(object sender, EventArgs e)
		{
			ComboFormats.Items.Add("Microsoft WAV");
			ComboFormats.Items.Add("MP3");
			ComboFormats.Items.Add("Windows Media Audio (WMA)");
			ComboFormats.Items.Add("OGG Vorbis");

			// The order of these items must match the index switch in CommandOK_Click; index 0
			// makes WAV the default.
			ComboFormats.SelectedIndex = 0;
		}

		private void CommandOK_Click(object sender, EventArgs e)
		{
			AudioSoundEditorApi.enumEncodingFormats	nEncodingFormat = default(AudioSoundEditorApi.enumEncodingFormats);
			DialogResult					dlgResult;


			switch (ComboFormats.SelectedIndex)
			{
			case 0: nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_WAV; break;
			case 1: nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_MP3; break;
			case 2: nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_WMA; break;
			case 3: nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_OGG; break;
			}

			// The pathname is rebuilt from scratch on each OK click, so a click that was refused
			// earlier leaves no leftover suffix.
			m_strExportPathname = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			m_strExportPathname += "\\SoundComposer";

			switch (nEncodingFormat)
			{
			case AudioSoundEditorApi.enumEncodingFormats.EF_WAV:
				m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
				m_audioApi.EncodeFormats.WAV.EncodeMode = AudioSoundEditorApi.enumWavEncodeModes.WEM_16_BITS;

				m_strExportPathname += ".wav";
				break;
			case AudioSoundEditorApi.enumEncodingFormats.EF_MP3:
				if (m_nResampleChannels > 2)
				{
					dlgResult = MessageBox.Show("MP3 format doesn't come with multichannel support: do you want to downmix the session to stereo during the exporting phase?", "Export", MessageBoxButtons.YesNo);
					if (dlgResult == DialogResult.No)
					{
						// Clearing DialogResult overrides the OK button's own DialogResult.OK, so
						// the modal dialog stays open and another format can be picked.
						DialogResult = DialogResult.None;
						return;
					}

					// For example, a 6-channel session is exported as stereo; the changed field
					// stays visible to whoever reads it afterwards.
					m_nResampleChannels = 2;
				}

				m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
				m_audioApi.EncodeFormats.MP3.EncodeMode = AudioSoundEditorApi.enumMp3EncodeModes.EM_CBR;
				m_audioApi.EncodeFormats.MP3.Preset = AudioSoundEditorApi.enumMp3EncodePresets.MEP_MEDIUM;
				m_strExportPathname += ".mp3";
				break;
			case AudioSoundEditorApi.enumEncodingFormats.EF_WMA:
				m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
				m_audioApi.EncodeFormats.WMA.EncodeMode = AudioSoundEditorApi.enumWmaEncodeModes.WEM_CBR;

				// 48000 and 44100 Hz get 128000 bps; any other rate, such as 22050, gets 32000.
				if (m_nResampleFrequency == 48000)
					m_audioApi.EncodeFormats.WMA.CBR = 128000;
				else if (m_nResampleFrequency == 44100)
					m_audioApi.EncodeFormats.WMA.CBR = 128000;
				else
					m_audioApi.EncodeFormats.WMA.CBR = 32000;

				m_strExportPathname += ".wma";
				break;
			case AudioSoundEditorApi.enumEncodingFormats.EF_OGG:
				m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
				m_audioApi.EncodeFormats.OGG.EncodeMode = AudioSoundEditorApi.enumOggEncodeModes.OEM_QUALITY;
				m_audioApi.EncodeFormats.OGG.Quality = 5.0f;

				m_strExportPathname += ".ogg";
				break;
			}

			Close();
		}

		private void CommandCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
    }
}
