/*
 * Adds a new text-to-speech item to a sound composer session, or edits an existing one, through
 * the API object assigned to m_audioApi. The caller sets m_audioApi, m_nChannels and m_nUniqueId
 * before the form loads. Load fills the voice and channel lists from them and, when editing,
 * copies the item's stored settings into the controls. OK checks the amplitude and offset boxes,
 * then either adds a string or file item or writes every setting back to the existing item.
 * DialogResult becomes OK only when that work completes.
 */
#pragma warning disable 108

using AudioSoundEditorApi;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace SoundComposer
{	
	public class FormSpeech : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every session read and write goes through this object, so it must be assigned before
		/// Load runs.
		/// </summary>
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
		
		/// <summary>
		/// Load adds one channel entry per unit, e.g. 2 gives the entries "0" and "1"; the selected
		/// index is passed as the item's channel.
		/// </summary>
		public int m_nChannels;
		/// <summary>
		/// -1 means OK adds a new item; any other value is the id of the composer item being
		/// edited.
		/// </summary>
		public int m_nUniqueId = -1;
		/// <summary>
		/// Shown as the starting offset only when adding; editing shows the item's own offset
		/// instead.
		/// </summary>
		public int m_nSessionOffsetMs;
		/// <summary>
		/// ItemSpeechTextGet fills this at load, and OK uses it to pick the file or the string
		/// setter, so an edited item keeps its source kind.
		/// </summary>
		private bool m_bIsFile;
		
		public FormSpeech()
		{
			InitializeComponent();
		}

		private void FormSpeech_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			int nCount = 0;  int i = 0;
			
			// The voice list follows the API's voice order, so a combo index is also a voice
			// index.
			m_audioApi.SpeechVoicesNumGet(ref nCount);
			
			if (nCount > 0) {
				for (i = 0; i < nCount; i++) {
					ComboVoice.Items.Add(m_audioApi.SpeechVoiceAttributeGet(i, enumSapiVoiceAttributes.Description));					
				}
				ComboVoice.SelectedIndex = 0;
				CommandOK.Enabled = true;
			}
			else {
				MessageBox.Show("No Speech API voice is installed inside the system");
				// With no voice installed, OK stays disabled and nothing can be added or saved.
				CommandOK.Enabled = false;
			}
			
			for (i = 0; i < m_nChannels; i++) {
				ComboChannel.Items.Add(i.ToString());
			}
			ComboChannel.SelectedIndex = 0;
			
			if (m_nUniqueId == -1) 
				TextOffset.Text = m_nSessionOffsetMs.ToString();
			else {
				TextFriendlyName.Text = m_audioApi.SoundComposer.ItemFriendlyNameGet(m_nUniqueId);				
				string strSpeech = m_audioApi.SoundComposer.ItemSpeechTextGet(m_nUniqueId, ref m_bIsFile);
				// Only the box matching the item's source kind stays editable, which keeps the
				// string and the file from being mixed.
				if (m_bIsFile) {
					TextPathname.Text = strSpeech;
					TextSpeechString.Text = "";
					TextSpeechString.Enabled = false;
					CommandBrowse.Enabled = true;
				}
				else {
					TextPathname.Text = "";
					TextPathname.Enabled = false;
					TextSpeechString.Text = strSpeech;					
					CommandBrowse.Enabled = false;
				}				
				
				int voice = 0;
				m_audioApi.SoundComposer.ItemSpeechVoiceGet(m_nUniqueId, ref voice);
				// The stored voice number is used directly as a list index, relying on the same
				// voice order as the list filled above.
				ComboVoice.SelectedIndex = voice;
				
				float fAmpl = 0F;
				m_audioApi.SoundComposer.ItemAmplitudeGet(m_nUniqueId, ref fAmpl);
				// The stored factor is shown as a percentage, e.g. 0.5 appears as "50"; OK divides
				// by 100 again.
				TextAmplitude.Text = System.Convert.ToString(fAmpl * 100);
				
				int nChannel = 0;
				m_audioApi.SoundComposer.ItemChannelGet(m_nUniqueId, ref nChannel);
				ComboChannel.SelectedIndex = nChannel;
				
				int nSoundPosition = 0;
				m_audioApi.SoundComposer.ItemOffsetGet(m_nUniqueId, ref nSoundPosition);
				TextOffset.Text = System.Convert.ToString(nSoundPosition);
			}			
		}

		private void CommandBrowse_Click(System.Object eventSender, System.EventArgs eventArgs)
		{			
			openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			openFileDialog1.Title = "Load a text file to speech";
			
			var dlgResult = openFileDialog1.ShowDialog();
	
			if (dlgResult == DialogResult.Cancel) {
				return;
			}
			
			TextPathname.Text = openFileDialog1.FileName;
			// Clearing the string matters because, when adding, a non-empty string is used before
			// the pathname.
			TextSpeechString.Text = "";
		}

		private void CommandOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{			
			// The box holds a percentage and the API takes a factor, e.g. "50" becomes 0.5. Both
			// boxes must hold numbers, or the dialog stays open.
			float fAmpl;
			if (!float.TryParse(TextAmplitude.Text, out fAmpl)) {
				TextAmplitude.Focus();
				TextAmplitude.SelectAll();
				MessageBox.Show("Please, enter a valid amplitude in percentage");
				return;
			}
			fAmpl /= 100;
			int nOffset;
			if (!int.TryParse(TextOffset.Text, out nOffset)) {
				TextOffset.Focus();
				TextOffset.SelectAll();
				MessageBox.Show("Please, enter a valid offset in milliseconds");
				return;
			}
			int nSpeechStreamId = 0;
			
			if (m_nUniqueId == -1) {
				enumErrorCodes err = 0;
				
				// When both boxes hold text, the string is spoken and the pathname is ignored.
				if (TextSpeechString.Text.Length > 0) 					
					err = m_audioApi.SoundComposer.ItemSpeechFromStringAdd(TextFriendlyName.Text, 
						ComboChannel.SelectedIndex, TextSpeechString.Text, 
						ComboVoice.SelectedIndex, true, fAmpl, nOffset, ref nSpeechStreamId);
				else if (TextPathname.Text.Length > 0)
					err = m_audioApi.SoundComposer.ItemSpeechFromFileAdd(TextFriendlyName.Text, 
						ComboChannel.SelectedIndex, TextPathname.Text, 
						ComboVoice.SelectedIndex, true, fAmpl, nOffset, ref nSpeechStreamId);
				else {
					MessageBox.Show("Please enter a string of text to speech or a pathname");
					// CommandOK sets no DialogResult of its own, so returning keeps the dialog open
					// for the user to correct the input.
					return;
				}
				
				if (err == enumErrorCodes.ERROR_NOERROR)
					DialogResult = System.Windows.Forms.DialogResult.OK;
				else {
					MessageBox.Show("Cannot create the stream due to error " + err.ToString());					
					// Returning keeps the dialog open after a failed add.
					return;
				}
			}
			else {
				m_audioApi.SoundComposer.ItemFriendlyNameSet(
						m_nUniqueId, TextFriendlyName.Text);
				
				// A string item takes only the string box and a file item only the pathname box,
				// matching what Load enabled.
				if (!m_bIsFile) {
					if (TextSpeechString.Text.Length > 0)
						m_audioApi.SoundComposer.ItemSpeechStringSet(
							m_nUniqueId, TextSpeechString.Text);
					else {
						MessageBox.Show("Please enter a string of text to speech");
						// Returning keeps the dialog open until text is entered.
						return;
					}
																
				}
				else {
					if (TextPathname.Text.Length > 0)
						m_audioApi.SoundComposer.ItemSpeechFileSet(
							m_nUniqueId, TextPathname.Text);
					else {
						MessageBox.Show("Please enter a valid pathname");
						// Returning keeps the dialog open until a pathname is entered.
						return;
					}					
				}
				
				// These setters run only after the text or file was accepted, and they reuse the
				// amplitude and offset already parsed above.
				m_audioApi.SoundComposer.ItemSpeechVoiceSet(m_nUniqueId, 
					ComboVoice.SelectedIndex);				
					
				m_audioApi.SoundComposer.ItemAmplitudeSet(m_nUniqueId, fAmpl);
				
				m_audioApi.SoundComposer.ItemChannelSet(m_nUniqueId, 
					ComboChannel.SelectedIndex);
					
				m_audioApi.SoundComposer.ItemOffsetSet(m_nUniqueId, nOffset);
				
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}			
		}

		/// <summary>
		/// CommandCancel also carries DialogResult.Cancel, so the caller sees Cancel and no session
		/// setter has run.
		/// </summary>
		private void CommandCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}

        #region Autogenerated

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);			
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		public System.Windows.Forms.TextBox TextFriendlyName;
		public System.Windows.Forms.ComboBox ComboChannel;
		public System.Windows.Forms.TextBox TextSpeechString;
		public System.Windows.Forms.TextBox TextAmplitude;
		public System.Windows.Forms.ComboBox ComboVoice;
		public System.Windows.Forms.TextBox TextPathname;
		public System.Windows.Forms.Button CommandBrowse;
		public System.Windows.Forms.Button CommandOK;
		public System.Windows.Forms.Button CommandCancel;
		public System.Windows.Forms.Label Label5;
		public System.Windows.Forms.Label LabelDestChannel;
		public System.Windows.Forms.Label Label1;
		public System.Windows.Forms.Label Label3;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Label Label4;
		private IContainer components;
		private OpenFileDialog openFileDialog1;
		public System.Windows.Forms.TextBox TextOffset;
		public System.Windows.Forms.Label label6;
		private void InitializeComponent()
		{
			TextFriendlyName = new System.Windows.Forms.TextBox();
			ComboChannel = new System.Windows.Forms.ComboBox();
			TextSpeechString = new System.Windows.Forms.TextBox();
			TextAmplitude = new System.Windows.Forms.TextBox();
			ComboVoice = new System.Windows.Forms.ComboBox();
			TextPathname = new System.Windows.Forms.TextBox();
			CommandBrowse = new System.Windows.Forms.Button();
			CommandOK = new System.Windows.Forms.Button();
			CommandCancel = new System.Windows.Forms.Button();
			Label5 = new System.Windows.Forms.Label();
			LabelDestChannel = new System.Windows.Forms.Label();
			Label1 = new System.Windows.Forms.Label();
			Label3 = new System.Windows.Forms.Label();
			Label2 = new System.Windows.Forms.Label();
			Label4 = new System.Windows.Forms.Label();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			TextOffset = new System.Windows.Forms.TextBox();
			label6 = new System.Windows.Forms.Label();
			SuspendLayout();
			//
			//TextFriendlyName
			//
			TextFriendlyName.AcceptsReturn = true;
			TextFriendlyName.BackColor = System.Drawing.SystemColors.Window;
			TextFriendlyName.Cursor = System.Windows.Forms.Cursors.IBeam;
			TextFriendlyName.ForeColor = System.Drawing.SystemColors.WindowText;
			TextFriendlyName.Location = new System.Drawing.Point(196, 16);
			TextFriendlyName.MaxLength = 0;
			TextFriendlyName.Name = "TextFriendlyName";
			TextFriendlyName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TextFriendlyName.Size = new System.Drawing.Size(401, 20);
			TextFriendlyName.TabIndex = 1;
			//
			//ComboChannel
			//
			ComboChannel.BackColor = System.Drawing.SystemColors.Window;
			ComboChannel.Cursor = System.Windows.Forms.Cursors.Default;
			ComboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ComboChannel.ForeColor = System.Drawing.SystemColors.WindowText;
			ComboChannel.Location = new System.Drawing.Point(196, 200);
			ComboChannel.Name = "ComboChannel";
			ComboChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ComboChannel.Size = new System.Drawing.Size(201, 21);
			ComboChannel.TabIndex = 12;
			//
			//TextSpeechString
			//
			TextSpeechString.AcceptsReturn = true;
			TextSpeechString.BackColor = System.Drawing.SystemColors.Window;
			TextSpeechString.Cursor = System.Windows.Forms.Cursors.IBeam;
			TextSpeechString.ForeColor = System.Drawing.SystemColors.WindowText;
			TextSpeechString.Location = new System.Drawing.Point(196, 56);
			TextSpeechString.MaxLength = 0;
			TextSpeechString.Name = "TextSpeechString";
			TextSpeechString.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TextSpeechString.Size = new System.Drawing.Size(401, 20);
			TextSpeechString.TabIndex = 3;
			TextSpeechString.Text = "This is a simple text";
			//
			//TextAmplitude
			//
			TextAmplitude.AcceptsReturn = true;
			TextAmplitude.BackColor = System.Drawing.SystemColors.Window;
			TextAmplitude.Cursor = System.Windows.Forms.Cursors.IBeam;
			TextAmplitude.ForeColor = System.Drawing.SystemColors.WindowText;
			TextAmplitude.Location = new System.Drawing.Point(196, 165);
			TextAmplitude.MaxLength = 0;
			TextAmplitude.Name = "TextAmplitude";
			TextAmplitude.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TextAmplitude.Size = new System.Drawing.Size(201, 20);
			TextAmplitude.TabIndex = 10;
			TextAmplitude.Text = "100";
			//
			//ComboVoice
			//
			ComboVoice.BackColor = System.Drawing.SystemColors.Window;
			ComboVoice.Cursor = System.Windows.Forms.Cursors.Default;
			ComboVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ComboVoice.ForeColor = System.Drawing.SystemColors.WindowText;
			ComboVoice.Location = new System.Drawing.Point(196, 127);
			ComboVoice.Name = "ComboVoice";
			ComboVoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
			ComboVoice.Size = new System.Drawing.Size(201, 21);
			ComboVoice.TabIndex = 8;
			//
			//TextPathname
			//
			TextPathname.AcceptsReturn = true;
			TextPathname.BackColor = System.Drawing.SystemColors.Window;
			TextPathname.Cursor = System.Windows.Forms.Cursors.IBeam;
			TextPathname.ForeColor = System.Drawing.SystemColors.WindowText;
			TextPathname.Location = new System.Drawing.Point(196, 92);
			TextPathname.MaxLength = 0;
			TextPathname.Name = "TextPathname";
			TextPathname.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TextPathname.Size = new System.Drawing.Size(401, 20);
			TextPathname.TabIndex = 5;
			//
			//CommandBrowse
			//
			CommandBrowse.BackColor = System.Drawing.SystemColors.Control;
			CommandBrowse.Cursor = System.Windows.Forms.Cursors.Default;
			CommandBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
			CommandBrowse.Location = new System.Drawing.Point(603, 89);
			CommandBrowse.Name = "CommandBrowse";
			CommandBrowse.RightToLeft = System.Windows.Forms.RightToLeft.No;
			CommandBrowse.Size = new System.Drawing.Size(72, 26);
			CommandBrowse.TabIndex = 6;
			CommandBrowse.Text = "Browse...";
			CommandBrowse.UseVisualStyleBackColor = false;
			CommandBrowse.Click += new System.EventHandler(CommandBrowse_Click);
			//
			//CommandOK
			//
			CommandOK.BackColor = System.Drawing.SystemColors.Control;
			CommandOK.Cursor = System.Windows.Forms.Cursors.Default;
			CommandOK.ForeColor = System.Drawing.SystemColors.ControlText;
			CommandOK.Location = new System.Drawing.Point(219, 287);
			CommandOK.Name = "CommandOK";
			CommandOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			CommandOK.Size = new System.Drawing.Size(113, 33);
			CommandOK.TabIndex = 15;
			CommandOK.Text = "OK";
			CommandOK.UseVisualStyleBackColor = false;
			CommandOK.Click += new System.EventHandler(CommandOK_Click);
			//
			//CommandCancel
			//
			CommandCancel.BackColor = System.Drawing.SystemColors.Control;
			CommandCancel.Cursor = System.Windows.Forms.Cursors.Default;
			CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CommandCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			CommandCancel.Location = new System.Drawing.Point(363, 287);
			CommandCancel.Name = "CommandCancel";
			CommandCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			CommandCancel.Size = new System.Drawing.Size(113, 33);
			CommandCancel.TabIndex = 16;
			CommandCancel.Text = "Cancel";
			CommandCancel.UseVisualStyleBackColor = false;
			CommandCancel.Click += new System.EventHandler(CommandCancel_Click);
			//
			//Label5
			//
			Label5.BackColor = System.Drawing.SystemColors.Control;
			Label5.Cursor = System.Windows.Forms.Cursors.Default;
			Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			Label5.Location = new System.Drawing.Point(12, 17);
			Label5.Name = "Label5";
			Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label5.Size = new System.Drawing.Size(169, 17);
			Label5.TabIndex = 0;
			Label5.Text = "Friendly name";
			Label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//LabelDestChannel
			//
			LabelDestChannel.BackColor = System.Drawing.SystemColors.Control;
			LabelDestChannel.Cursor = System.Windows.Forms.Cursors.Default;
			LabelDestChannel.ForeColor = System.Drawing.SystemColors.ControlText;
			LabelDestChannel.Location = new System.Drawing.Point(12, 202);
			LabelDestChannel.Name = "LabelDestChannel";
			LabelDestChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			LabelDestChannel.Size = new System.Drawing.Size(169, 17);
			LabelDestChannel.TabIndex = 11;
			LabelDestChannel.Text = "Destination mono channel";
			LabelDestChannel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label1
			//
			Label1.BackColor = System.Drawing.SystemColors.Control;
			Label1.Cursor = System.Windows.Forms.Cursors.Default;
			Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			Label1.Location = new System.Drawing.Point(12, 57);
			Label1.Name = "Label1";
			Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label1.Size = new System.Drawing.Size(169, 17);
			Label1.TabIndex = 2;
			Label1.Text = "String of text to speech";
			Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label3
			//
			Label3.BackColor = System.Drawing.SystemColors.Control;
			Label3.Cursor = System.Windows.Forms.Cursors.Default;
			Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			Label3.Location = new System.Drawing.Point(12, 166);
			Label3.Name = "Label3";
			Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label3.Size = new System.Drawing.Size(169, 17);
			Label3.TabIndex = 9;
			Label3.Text = "Amplitude in percentage";
			Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label2
			//
			Label2.BackColor = System.Drawing.SystemColors.Control;
			Label2.Cursor = System.Windows.Forms.Cursors.Default;
			Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			Label2.Location = new System.Drawing.Point(12, 130);
			Label2.Name = "Label2";
			Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label2.Size = new System.Drawing.Size(169, 17);
			Label2.TabIndex = 7;
			Label2.Text = "Speaking voice";
			Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//Label4
			//
			Label4.BackColor = System.Drawing.SystemColors.Control;
			Label4.Cursor = System.Windows.Forms.Cursors.Default;
			Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			Label4.Location = new System.Drawing.Point(12, 89);
			Label4.Name = "Label4";
			Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			Label4.Size = new System.Drawing.Size(169, 17);
			Label4.TabIndex = 4;
			Label4.Text = "File of text to speech";
			Label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//openFileDialog1
			//
			openFileDialog1.FileName = "openFileDialog1";
			//
			//TextOffset
			//
			TextOffset.AcceptsReturn = true;
			TextOffset.BackColor = System.Drawing.SystemColors.Window;
			TextOffset.Cursor = System.Windows.Forms.Cursors.IBeam;
			TextOffset.ForeColor = System.Drawing.SystemColors.WindowText;
			TextOffset.Location = new System.Drawing.Point(196, 240);
			TextOffset.MaxLength = 0;
			TextOffset.Name = "TextOffset";
			TextOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TextOffset.Size = new System.Drawing.Size(201, 20);
			TextOffset.TabIndex = 14;
			TextOffset.Text = "0";
			//
			//label6
			//
			label6.BackColor = System.Drawing.SystemColors.Control;
			label6.Cursor = System.Windows.Forms.Cursors.Default;
			label6.ForeColor = System.Drawing.SystemColors.ControlText;
			label6.Location = new System.Drawing.Point(12, 241);
			label6.Name = "label6";
			label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			label6.Size = new System.Drawing.Size(169, 17);
			label6.TabIndex = 13;
			label6.Text = "Offset in milliseconds";
			label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			//FormSpeech
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(694, 332);
			ControlBox = false;
			Controls.Add(TextOffset);
			Controls.Add(label6);
			Controls.Add(TextFriendlyName);
			Controls.Add(ComboChannel);
			Controls.Add(TextSpeechString);
			Controls.Add(TextAmplitude);
			Controls.Add(ComboVoice);
			Controls.Add(TextPathname);
			Controls.Add(CommandBrowse);
			Controls.Add(CommandOK);
			Controls.Add(CommandCancel);
			Controls.Add(Label5);
			Controls.Add(LabelDestChannel);
			Controls.Add(Label1);
			Controls.Add(Label3);
			Controls.Add(Label2);
			Controls.Add(Label4);
			Name = "FormSpeech";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Add text to speech item to sound composer session";
			Load += new System.EventHandler(FormSpeech_Load);
			ResumeLayout(false);
			PerformLayout();
		}
        #endregion
    }
}
