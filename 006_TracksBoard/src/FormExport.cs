/*
 * A dialog where the user picks one of eight output formats and, on OK, exports the whole session.
 * CommandOK_Click first reads the session's speaker count from the tracks board. It then turns the
 * list index into an encoding format, configures that format's encoder on m_audioApi, and calls
 * ExportToFile. The file is written as TracksBoard, with the format's extension, in the user's
 * documents folder. The owner must assign m_audioApi before OK is pressed. DialogResult becomes OK
 * only after ExportToFile returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TracksBoard
{
	public class FormExport : System.Windows.Forms.Form
	{

		#region Windows Form Designer generated code

		public System.Windows.Forms.Button CommandCancel;
		public System.Windows.Forms.Button CommandOK;
		public System.Windows.Forms.GroupBox Frame3;
		public System.Windows.Forms.ComboBox ComboFormats;
		/// <summary>
		/// Rebuilt from the documents folder on every OK click, so any value set before that is
		/// replaced. After an export it holds the full path with extension, for example
		/// ...\TracksBoard.mp3.
		/// </summary>
		public string m_strExportPathname = "";
		/// <summary>
		/// Not created in this class; the owner has to set it before CommandOK_Click dereferences
		/// it.
		/// </summary>
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
		public int m_nResampleFrequency;
		public short m_nResampleChannels;
		public FormExport() : base()
		{
			// Form_Load fills the format list. The handler only runs when the form loads, after
			// InitializeComponent has created ComboFormats.
			Load += new System.EventHandler(Form_Load);
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.CommandCancel = new System.Windows.Forms.Button();
			this.CommandOK = new System.Windows.Forms.Button();
			this.Frame3 = new System.Windows.Forms.GroupBox();
			this.ComboFormats = new System.Windows.Forms.ComboBox();
			this.Frame3.SuspendLayout();
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CommandCancel;
			this.ClientSize = new System.Drawing.Size(306, 216);
			this.ControlBox = false;
			this.Controls.Add(this.CommandCancel);
			this.Controls.Add(this.CommandOK);
			this.Controls.Add(this.Frame3);
			this.Name = "FormExport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Export session to file";
			this.CommandCancel.BackColor = System.Drawing.SystemColors.Control;
			this.CommandCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CommandCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandCancel.Location = new System.Drawing.Point(165, 161);
			this.CommandCancel.Name = "CommandCancel";
			this.CommandCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandCancel.Size = new System.Drawing.Size(113, 33);
			this.CommandCancel.TabIndex = 6;
			this.CommandCancel.Text = "Cancel";
			this.CommandCancel.UseVisualStyleBackColor = false;
			this.CommandCancel.Click += new System.EventHandler(this.CommandCancel_Click);
			this.CommandOK.BackColor = System.Drawing.SystemColors.Control;
			this.CommandOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandOK.Location = new System.Drawing.Point(30, 161);
			this.CommandOK.Name = "CommandOK";
			this.CommandOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandOK.Size = new System.Drawing.Size(113, 33);
			this.CommandOK.TabIndex = 5;
			this.CommandOK.Text = "OK";
			this.CommandOK.UseVisualStyleBackColor = false;
			this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
			this.Frame3.BackColor = System.Drawing.SystemColors.Control;
			this.Frame3.Controls.Add(this.ComboFormats);
			this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame3.Location = new System.Drawing.Point(37, 33);
			this.Frame3.Name = "Frame3";
			this.Frame3.Padding = new System.Windows.Forms.Padding(0);
			this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Frame3.Size = new System.Drawing.Size(233, 77);
			this.Frame3.TabIndex = 4;
			this.Frame3.TabStop = false;
			this.Frame3.Text = "Output format";
			this.ComboFormats.BackColor = System.Drawing.SystemColors.Window;
			this.ComboFormats.Cursor = System.Windows.Forms.Cursors.Default;
			this.ComboFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboFormats.ForeColor = System.Drawing.SystemColors.WindowText;
			this.ComboFormats.Location = new System.Drawing.Point(8, 24);
			this.ComboFormats.Name = "ComboFormats";
			this.ComboFormats.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ComboFormats.Size = new System.Drawing.Size(217, 21);
			this.ComboFormats.TabIndex = 1;
			this.Frame3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// The order of these items must match the case numbers of the first switch in
		/// CommandOK_Click. Inserting an entry here without renumbering there sends later entries
		/// to the wrong encoder. Selecting index 0 means SelectedIndex is not -1 when OK is first
		/// clicked.
		/// </summary>
		private void Form_Load(System.Object sender, System.EventArgs e)
		{
			this.ComboFormats.Items.Add("Microsoft WAV");
			this.ComboFormats.Items.Add("MP3");
			this.ComboFormats.Items.Add("Windows Media Audio (WMA)");
			this.ComboFormats.Items.Add("OGG Vorbis");
			this.ComboFormats.Items.Add("OPUS");
			this.ComboFormats.Items.Add("FLAC");
			this.ComboFormats.Items.Add("AAC");
			this.ComboFormats.Items.Add("AAC+");
			ComboFormats.SelectedIndex = 0;
		}

		private void CommandOK_Click(System.Object sender, System.EventArgs e)
		{
			int nChannelsNum = 0;
			// Fills nChannelsNum by reference. That value is the channel count handed to
			// ExportToFile unless a downmix prompt lowers it to 2.
			m_audioApi.DisplayTracksBoard.SpeakersNumGet(ref nChannelsNum);
			// Starts at enum value 0. Each list index from 0 to 7 overwrites it in the switch
			// below.
			AudioSoundEditorApi.enumEncodingFormats nEncodingFormat = 0;
			switch (this.ComboFormats.SelectedIndex)
			{
				case 0:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_WAV;
					break;
				case 1:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_MP3;
					break;
				case 2:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_WMA;
					break;
				case 3:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_OGG;
					break;
				case 4:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_OPUS;
					break;
				case 5:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_FLAC;
					break;
				case 6:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_AAC;
					break;
				case 7:
					nEncodingFormat = AudioSoundEditorApi.enumEncodingFormats.EF_AAC_PLUS;
					break;
			}
			// Base path without an extension; each case of the next switch appends its own.
			m_strExportPathname = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\TracksBoard";
			// Each case sets FormatToUse and then adjusts only the settings object of that same
			// format.
			switch (nEncodingFormat)
			{
				case AudioSoundEditorApi.enumEncodingFormats.EF_WAV:
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					// WAV output is written as 16-bit samples.
					m_audioApi.EncodeFormats.WAV.EncodeMode = AudioSoundEditorApi.enumWavEncodeModes.WEM_16_BITS;
					m_strExportPathname = m_strExportPathname + ".wav";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_MP3:
					// MP3, AAC and AAC+ share this check. Answering No returns before any encoder
					// setting is changed and before ExportToFile runs, so nothing is written and the
					// dialog stays open: OK sets no DialogResult of its own.
					if (nChannelsNum > 2)
					{
						var result = MessageBox.Show("MP3 format doesn't come with multichannel support: do you want to downmix the session to stereo during the exporting phase?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
						if (result == System.Windows.Forms.DialogResult.No)
							return;
						// The downmix is requested only by lowering the channel count given to
						// ExportToFile; for example, a 6-speaker session is exported with 2
						// channels.
						nChannelsNum = 2;
					}
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.MP3.EncodeMode = AudioSoundEditorApi.enumMp3EncodeModes.EM_ABR;
					m_audioApi.EncodeFormats.MP3.Preset = AudioSoundEditorApi.enumMp3EncodePresets.MEP_FM;
					m_strExportPathname = m_strExportPathname + ".mp3";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_WMA:
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.WMA.EncodeMode = AudioSoundEditorApi.enumWmaEncodeModes.WEM_96_KBPS;
					m_audioApi.EncodeFormats.WMA.CBR = 128000;
					m_strExportPathname = m_strExportPathname + ".wma";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_OGG:
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.OGG.EncodeMode = AudioSoundEditorApi.enumOggEncodeModes.OEM_QUALITY;
					// OGG uses quality mode at level 5.0 rather than a fixed bitrate.
					m_audioApi.EncodeFormats.OGG.Quality = 5.0f;
					m_strExportPathname = m_strExportPathname + ".ogg";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_OPUS:
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.OPUS.EncodeMode = AudioSoundEditorApi.enumOpusEncodeModes.OEM_CBR;
					m_audioApi.EncodeFormats.OPUS.Bitrate = 64000;
					m_strExportPathname = m_strExportPathname + ".opus";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_FLAC:
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.FLAC.EncodeMode = AudioSoundEditorApi.enumFLACEncodeModes.FEM_16_BITS;
					m_strExportPathname = m_strExportPathname + ".flac";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_AAC:
					if (nChannelsNum > 2)
					{
						var result = MessageBox.Show("AAC format doesn't come with multichannel support: do you want to downmix the session to stereo during the exporting phase?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
						if (result == System.Windows.Forms.DialogResult.No)
							return;
						nChannelsNum = 2;
					}
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.AAC.EncodeMode = AudioSoundEditorApi.enumAacEncodeModes.EM_CBR;
					m_audioApi.EncodeFormats.AAC.Quality = 100.0f;
					m_strExportPathname = m_strExportPathname + ".aac";
					break;
				case AudioSoundEditorApi.enumEncodingFormats.EF_AAC_PLUS:
					if (nChannelsNum > 2)
					{
						var result = MessageBox.Show("AAC+ format doesn't come with multichannel support: do you want to downmix the session to stereo during the exporting phase?", "Export", System.Windows.Forms.MessageBoxButtons.YesNo);
						if (result == System.Windows.Forms.DialogResult.No)
							return;
						nChannelsNum = 2;
					}
					m_audioApi.EncodeFormats.FormatToUse = nEncodingFormat;
					m_audioApi.EncodeFormats.AACPlus.EncodeMode = AudioSoundEditorApi.enumAacPlusEncodeModes.AEM_VBR_HE;
					m_audioApi.EncodeFormats.AACPlus.CBR = 128000;
					// AAC+ output gets the .m4a extension, while plain AAC gets .aac.
					m_strExportPathname = m_strExportPathname + ".m4a";
					break;
			}
			// The sample rate passed here is the literal 44100, whatever format was chosen.
			// Setting DialogResult afterwards is what closes a dialog shown with ShowDialog and
			// reports OK to the caller.
			m_audioApi.DisplayTracksBoard.ExportToFile(44100, nChannelsNum, m_strExportPathname);
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// The button's DialogResult is already Cancel. Close() also ends the form when it is shown
		/// modelessly.
		/// </summary>
		private void CommandCancel_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
