/*
 * Edits one buddy text item of the waveform analyzer, identified by m_nUniqueId, through
 * m_audioApi. On Load it asks the API for a text with that id. If one exists, the dialog switches
 * to modify mode and fills its controls from the returned text, font and parameter block;
 * otherwise it keeps the add caption and the designer defaults. OK validates the two numeric boxes
 * and packs the colors, widths, keep-visible flag and the checked alignment button into a
 * WANALYZER_BUDDY_TEXT. It sends that with the text and m_fontText in one set call, then closes.
 * Until OK, the font and color handlers change only the dialog's own controls and m_fontText.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WaveformAnalyzer
{
	public class FormText : Form
	{
		//The two imports below are necessary in order to filter the Textboxes
		//so we can accept number exclusively.
		[DllImport("User32.dll")]
		static public extern int SetWindowLong(IntPtr window,
												   int index,
												   int value);

		[DllImport("User32.dll")]
		static public extern int GetWindowLong(IntPtr window, int index);
		/// <summary>
		/// GWL_STYLE is the Win32 index of a window's style word, and ES_NUMBER is the edit-control
		/// style bit that stops non-digit keystrokes; Load ORs the bit into each numeric box's
		/// current style.
		/// </summary>
		const int GWL_STYLE = -16;
		const int ES_NUMBER = 0x2000;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxKeepVisible;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioButtonRB;
		private System.Windows.Forms.RadioButton radioButtonCB;
		private System.Windows.Forms.RadioButton radioButtonLB;
		private System.Windows.Forms.RadioButton radioButtonRM;
		private System.Windows.Forms.RadioButton radioButtonCM;
		private System.Windows.Forms.RadioButton radioButtonLM;
		private System.Windows.Forms.RadioButton radioButtonRT;
		private System.Windows.Forms.RadioButton radioButtonCT;
		private System.Windows.Forms.RadioButton radioButtonLT;
		private System.Windows.Forms.TextBox textBoxTranspFactor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Button buttonChangeFont;
		private System.Windows.Forms.Label labelTextSample;
		private System.Windows.Forms.TextBox textBoxBuddyText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTextColor;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelTextOutlineColor;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.TextBox textBoxOutlineWidth;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// The caller must set m_audioApi and m_nUniqueId before showing the form, because Load reads
		/// them at once.
		/// </summary>
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
		internal short m_nUniqueId;
		/// <summary>
		/// Shared by the sample label, the font dialog and both API calls, each of which takes it
		/// by ref, so any of them can replace it; it starts as Arial 10.
		/// </summary>
		public System.Drawing.Font m_fontText = new System.Drawing.Font("Arial", 10f);
		
		public FormText()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// The designer container is disposed only on an explicit dispose, not during finalization;
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxKeepVisible = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButtonRB = new System.Windows.Forms.RadioButton();
			this.radioButtonCB = new System.Windows.Forms.RadioButton();
			this.radioButtonLB = new System.Windows.Forms.RadioButton();
			this.radioButtonRM = new System.Windows.Forms.RadioButton();
			this.radioButtonCM = new System.Windows.Forms.RadioButton();
			this.radioButtonLM = new System.Windows.Forms.RadioButton();
			this.radioButtonRT = new System.Windows.Forms.RadioButton();
			this.radioButtonCT = new System.Windows.Forms.RadioButton();
			this.radioButtonLT = new System.Windows.Forms.RadioButton();
			this.textBoxTranspFactor = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.buttonChangeFont = new System.Windows.Forms.Button();
			this.labelTextSample = new System.Windows.Forms.Label();
			this.textBoxBuddyText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTextColor = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelTextOutlineColor = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.textBoxOutlineWidth = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxKeepVisible
			// 
			this.checkBoxKeepVisible.AutoSize = true;
			this.checkBoxKeepVisible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxKeepVisible.Checked = true;
			this.checkBoxKeepVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxKeepVisible.Location = new System.Drawing.Point(31, 142);
			this.checkBoxKeepVisible.Name = "checkBoxKeepVisible";
			this.checkBoxKeepVisible.Size = new System.Drawing.Size(201, 17);
			this.checkBoxKeepVisible.TabIndex = 191;
			this.checkBoxKeepVisible.Text = "Keep visible when going out of range";
			this.checkBoxKeepVisible.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioButtonRB);
			this.groupBox4.Controls.Add(this.radioButtonCB);
			this.groupBox4.Controls.Add(this.radioButtonLB);
			this.groupBox4.Controls.Add(this.radioButtonRM);
			this.groupBox4.Controls.Add(this.radioButtonCM);
			this.groupBox4.Controls.Add(this.radioButtonLM);
			this.groupBox4.Controls.Add(this.radioButtonRT);
			this.groupBox4.Controls.Add(this.radioButtonCT);
			this.groupBox4.Controls.Add(this.radioButtonLT);
			this.groupBox4.Location = new System.Drawing.Point(69, 167);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(266, 120);
			this.groupBox4.TabIndex = 190;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Change text alignment respect to given position";
			// 
			// radioButtonRB
			// 
			this.radioButtonRB.Location = new System.Drawing.Point(182, 86);
			this.radioButtonRB.Name = "radioButtonRB";
			this.radioButtonRB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRB.TabIndex = 8;
			// 
			// radioButtonCB
			// 
			this.radioButtonCB.Location = new System.Drawing.Point(118, 86);
			this.radioButtonCB.Name = "radioButtonCB";
			this.radioButtonCB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCB.TabIndex = 7;
			// 
			// radioButtonLB
			// 
			this.radioButtonLB.Location = new System.Drawing.Point(54, 86);
			this.radioButtonLB.Name = "radioButtonLB";
			this.radioButtonLB.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLB.TabIndex = 6;
			// 
			// radioButtonRM
			// 
			this.radioButtonRM.Location = new System.Drawing.Point(182, 62);
			this.radioButtonRM.Name = "radioButtonRM";
			this.radioButtonRM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRM.TabIndex = 5;
			// 
			// radioButtonCM
			// 
			this.radioButtonCM.Location = new System.Drawing.Point(118, 62);
			this.radioButtonCM.Name = "radioButtonCM";
			this.radioButtonCM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCM.TabIndex = 4;
			// 
			// radioButtonLM
			// 
			this.radioButtonLM.Location = new System.Drawing.Point(54, 62);
			this.radioButtonLM.Name = "radioButtonLM";
			this.radioButtonLM.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLM.TabIndex = 3;
			// 
			// radioButtonRT
			// 
			this.radioButtonRT.Location = new System.Drawing.Point(182, 38);
			this.radioButtonRT.Name = "radioButtonRT";
			this.radioButtonRT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonRT.TabIndex = 2;
			// 
			// radioButtonCT
			// 
			this.radioButtonCT.Location = new System.Drawing.Point(118, 38);
			this.radioButtonCT.Name = "radioButtonCT";
			this.radioButtonCT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonCT.TabIndex = 1;
			// 
			// radioButtonLT
			// 
			this.radioButtonLT.Checked = true;
			this.radioButtonLT.Location = new System.Drawing.Point(54, 38);
			this.radioButtonLT.Name = "radioButtonLT";
			this.radioButtonLT.Size = new System.Drawing.Size(16, 16);
			this.radioButtonLT.TabIndex = 0;
			this.radioButtonLT.TabStop = true;
			// 
			// textBoxTranspFactor
			// 
			this.textBoxTranspFactor.Location = new System.Drawing.Point(218, 116);
			this.textBoxTranspFactor.Name = "textBoxTranspFactor";
			this.textBoxTranspFactor.Size = new System.Drawing.Size(43, 20);
			this.textBoxTranspFactor.TabIndex = 189;
			this.textBoxTranspFactor.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(118, 119);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(94, 13);
			this.label15.TabIndex = 188;
			this.label15.Text = "Transparent factor";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(213, 382);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 32);
			this.buttonCancel.TabIndex = 185;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 382);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 32);
			this.buttonOK.TabIndex = 184;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonChangeFont
			// 
			this.buttonChangeFont.Location = new System.Drawing.Point(104, 332);
			this.buttonChangeFont.Name = "buttonChangeFont";
			this.buttonChangeFont.Size = new System.Drawing.Size(197, 27);
			this.buttonChangeFont.TabIndex = 192;
			this.buttonChangeFont.Text = "Change font ...";
			this.buttonChangeFont.UseVisualStyleBackColor = true;
			this.buttonChangeFont.Click += new System.EventHandler(this.buttonChangeFont_Click);
			// 
			// labelTextSample
			// 
			this.labelTextSample.Location = new System.Drawing.Point(133, 290);
			this.labelTextSample.Name = "labelTextSample";
			this.labelTextSample.Size = new System.Drawing.Size(138, 29);
			this.labelTextSample.TabIndex = 193;
			this.labelTextSample.Text = "Text sample";
			this.labelTextSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxBuddyText
			// 
			this.textBoxBuddyText.Location = new System.Drawing.Point(216, 23);
			this.textBoxBuddyText.Name = "textBoxBuddyText";
			this.textBoxBuddyText.Size = new System.Drawing.Size(149, 20);
			this.textBoxBuddyText.TabIndex = 194;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(184, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 195;
			this.label1.Text = "Text";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(74, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 14);
			this.label3.TabIndex = 197;
			this.label3.Text = "Text color";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTextColor
			// 
			this.labelTextColor.BackColor = System.Drawing.Color.White;
			this.labelTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTextColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTextColor.Location = new System.Drawing.Point(218, 48);
			this.labelTextColor.Name = "labelTextColor";
			this.labelTextColor.Size = new System.Drawing.Size(16, 16);
			this.labelTextColor.TabIndex = 196;
			this.labelTextColor.Click += new System.EventHandler(this.labelTextColor_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(74, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(138, 14);
			this.label2.TabIndex = 199;
			this.label2.Text = "Text outline color";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTextOutlineColor
			// 
			this.labelTextOutlineColor.BackColor = System.Drawing.Color.Black;
			this.labelTextOutlineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTextOutlineColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTextOutlineColor.Location = new System.Drawing.Point(218, 71);
			this.labelTextOutlineColor.Name = "labelTextOutlineColor";
			this.labelTextOutlineColor.Size = new System.Drawing.Size(16, 16);
			this.labelTextOutlineColor.TabIndex = 198;
			this.labelTextOutlineColor.Click += new System.EventHandler(this.labelTextOutlineColor_Click);
			// 
			// textBoxOutlineWidth
			// 
			this.textBoxOutlineWidth.Location = new System.Drawing.Point(218, 92);
			this.textBoxOutlineWidth.Name = "textBoxOutlineWidth";
			this.textBoxOutlineWidth.Size = new System.Drawing.Size(43, 20);
			this.textBoxOutlineWidth.TabIndex = 201;
			this.textBoxOutlineWidth.Text = "1";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(122, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 13);
			this.label4.TabIndex = 200;
			this.label4.Text = "Text outline width";
			// 
			// FormText
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(405, 422);
			this.ControlBox = false;
			this.Controls.Add(this.textBoxOutlineWidth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelTextOutlineColor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelTextColor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxBuddyText);
			this.Controls.Add(this.labelTextSample);
			this.Controls.Add(this.buttonChangeFont);
			this.Controls.Add(this.checkBoxKeepVisible);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.textBoxTranspFactor);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormText";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add a new buddy text";
			this.Load += new System.EventHandler(this.FormText_Load);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void FormText_Load(object sender, System.EventArgs e)
		{
			// Must hold a value before being passed by ref; on success the API replaces it with
			// the stored text.
			string strBuddyText = "";

			// This return code alone chooses the mode: ERROR_NOERROR means an item with this id
			// exists, so the dialog edits it rather than adding one.
			AudioSoundEditorApi.enumErrorCodes ret = m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyTextGet(m_nUniqueId, ref strBuddyText, ref m_fontText);
			if (ret == AudioSoundEditorApi.enumErrorCodes.ERROR_NOERROR)
			{
				this.Text = "Modify the buddy text";

				AudioSoundEditorApi.WANALYZER_BUDDY_TEXT textItem = new AudioSoundEditorApi.WANALYZER_BUDDY_TEXT();
				// Read only after the text lookup for the same id has succeeded; the return code
				// of this call is not looked at.
				m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyTextParamsGet(m_nUniqueId, ref textItem);

				textBoxBuddyText.Text = strBuddyText;
				labelTextColor.BackColor = textItem.colorText;
				labelTextOutlineColor.BackColor = textItem.colorTextOutline;
				textBoxTranspFactor.Text = textItem.nTranspFactor.ToString();
				checkBoxKeepVisible.Checked = textItem.bKeepVisible;
				textBoxOutlineWidth.Text = textItem.nOutlineWidth.ToString();

				// All nine buttons share groupBox4, so checking one unchecks the designer's
				// default radioButtonLT; a value matching no case leaves radioButtonLT checked.
				switch (textItem.nAlignment)
				{
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_TOP:
						radioButtonLT.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_TOP:
						radioButtonCT.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_TOP:
						radioButtonRT.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_MIDDLE:
						radioButtonLM.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_MIDDLE:
						radioButtonCM.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_MIDDLE:
						radioButtonRM.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_BOTTOM:
						radioButtonLB.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_BOTTOM:
						radioButtonCB.Checked = true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_BOTTOM:
						radioButtonRB.Checked = true;
						break;
				}

				// Only in modify mode does the sample take m_fontText; in add mode the sample
				// keeps the form's font until a font is picked.
				labelTextSample.Font = m_fontText;
			}
			else
			{
				this.Text = "Add a new buddy text";
			}

			//Filter the textBoxes so we can just accept numbers.
			int currStyle = GetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE);
			SetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE, currStyle | ES_NUMBER);
			currStyle = GetWindowLong(textBoxOutlineWidth.Handle, GWL_STYLE);
			SetWindowLong(textBoxOutlineWidth.Handle, GWL_STYLE, currStyle | ES_NUMBER);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			//Check if the chosen values are valid.
			short nOutlineWidth;
			// TryParse fails on empty text or anything beyond the short range, and "0" parses but
			// fails the < 1 test, so all three cases show the same message. Focusing and selecting
			// the box first lets the user retype at once, and returning leaves the dialog open.
			if (!Int16.TryParse(textBoxOutlineWidth.Text, out nOutlineWidth) || nOutlineWidth < 1)
			{
				textBoxOutlineWidth.Focus();
				textBoxOutlineWidth.SelectAll();

				MessageBox.Show("The specified outline width is not within the supported " +
								"range. Please, enter a number higher than 0");
				return;
			}
			short nTranspFactor;
			// Accepted range is 0 to 255 inclusive: "256" parses and is then rejected by the range
			// test, while "70000" already fails parsing.
			if (!Int16.TryParse(textBoxTranspFactor.Text, out nTranspFactor) || nTranspFactor < 0 || nTranspFactor > 255)
			{
				textBoxTranspFactor.Focus();
				textBoxTranspFactor.SelectAll();

				MessageBox.Show("The specified transparent factor is not within the supported " +
								"range. Please, enter a number between 0 and 255");
				return;
			}

			// Built fresh from the controls, so every field sent comes from the dialog and none
			// from the parameters read in Load.
			AudioSoundEditorApi.WANALYZER_BUDDY_TEXT textItem = new AudioSoundEditorApi.WANALYZER_BUDDY_TEXT();
			textItem.colorText = labelTextColor.BackColor;
			textItem.colorTextOutline = labelTextOutlineColor.BackColor;
			textItem.nOutlineWidth = nOutlineWidth;
			textItem.nTranspFactor = nTranspFactor;
			textItem.bKeepVisible = checkBoxKeepVisible.Checked;

			// The chain mirrors the switch in Load, one button per alignment. The final else
			// stands for radioButtonRB and is also taken if no button is checked.
			if (radioButtonLT.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_TOP;
			}
			else if (radioButtonCT.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_TOP;
			}
			else if (radioButtonRT.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_TOP;
			}
			else if (radioButtonLM.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_MIDDLE;
			}
			else if (radioButtonCM.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_MIDDLE;
			}
			else if (radioButtonRM.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_MIDDLE;
			}
			else if (radioButtonLB.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_BOTTOM;
			}
			else if (radioButtonCB.Checked)
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_BOTTOM;
			}
			else
			{
				textItem.nAlignment = AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_BOTTOM;
			}

			// The edited text, the packed parameters and the font go to the API in this one call.
			// The dialog closes afterwards whatever code the call returns.
			m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyTextSet(m_nUniqueId, textBoxBuddyText.Text, textItem, ref m_fontText);

			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// No set call is made, so the analyzer item is not updated, although m_fontText may
			// still hold a font picked in this session.
			Close();
		}

		private void buttonChangeFont_Click(object sender, System.EventArgs e)
		{
			// Seeds the dialog with the current font; a result other than OK leaves m_fontText and
			// the sample untouched.
			fontDialog1.Font = m_fontText;
			DialogResult resDlg = fontDialog1.ShowDialog(this);
			if (resDlg != DialogResult.OK)
				return;

			m_fontText = fontDialog1.Font;
			labelTextSample.Font = m_fontText;
		}

		private void labelTextColor_Click(object sender, System.EventArgs e)
		{
			// The swatch's BackColor is the only store of the chosen color, and OK reads it back;
			// the one colorDialog1 is reseeded from whichever swatch was clicked.
			colorDialog1.Color = labelTextColor.BackColor;
			DialogResult resDlg = colorDialog1.ShowDialog();
			if (resDlg != DialogResult.OK)
				return;
			labelTextColor.BackColor = colorDialog1.Color;
		}

		private void labelTextOutlineColor_Click(object sender, System.EventArgs e)
		{
			// Same flow as the text color swatch, for the outline color that OK copies into
			// colorTextOutline.
			colorDialog1.Color = labelTextOutlineColor.BackColor;
			DialogResult resDlg = colorDialog1.ShowDialog();
			if (resDlg != DialogResult.OK)
				return;
			labelTextOutlineColor.BackColor = colorDialog1.Color;
		}
	}
}
