/*
 * Dialog for adding or editing the buddy picture of one waveform analyzer graphic item, which is
 * named by m_nUniqueId and reached through m_audioApi. Load asks the API for the item's current
 * bitmap; if there is one, it fills the controls from the stored parameters, otherwise the dialog
 * stays in add mode. Browse loads a file for preview and sets the transparent colour and resize
 * fields from it. OK validates the fields, builds one parameter struct, and either sends the
 * chosen file with it or only updates the parameters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WaveformAnalyzer
{
	/// <summary>
	/// Summary description for Form.
	/// </summary>
	public class FormPictures : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 style accessors, used only in Load to give the transparency factor box the
		/// digit-only edit style.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SetWindowLong(IntPtr window, int index, int value);
		[DllImport("User32.dll")]
		public static extern int GetWindowLong(IntPtr window, int index);		

		/// <summary>
		/// Index passed to GetWindowLong/SetWindowLong to read or write a window's style bits.
		/// </summary>
		private const int GWL_STYLE=-16;
		/// <summary>
		/// Edit-control style bit that rejects typed non-digit characters.
		/// </summary>
		private const int ES_NUMBER=0x2000;

		private System.Windows.Forms.TextBox textBoxTranspFactor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelTranspColor;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonBrowse;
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
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox textBoxResizeWidth;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxResizeHeight;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.CheckBox checkBoxKeepVisible;

		/// <summary>
		/// Must be set by the caller before the form is shown, because Load and OK dereference it
		/// without a null check.
		/// </summary>
		internal AudioSoundEditorApi.AudioSoundEditorApi	m_audioApi;

		/// <summary>
		/// Both this id and m_audioApi must be set before the form loads, because Load reads the
		/// picture through them.
		/// </summary>
		internal short m_nUniqueId;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Stays empty until Browse loads a file successfully; OK uses its length to choose between
		/// sending a new picture file and updating the parameters only.
		/// </summary>
		internal string m_strPathname="";

		public FormPictures()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.textBoxTranspFactor = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelTranspColor = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.buttonBrowse = new System.Windows.Forms.Button();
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBoxResizeWidth = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxResizeHeight = new System.Windows.Forms.TextBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.checkBoxKeepVisible = new System.Windows.Forms.CheckBox();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxTranspFactor
			// 
			this.textBoxTranspFactor.Location = new System.Drawing.Point(256, 356);
			this.textBoxTranspFactor.Name = "textBoxTranspFactor";
			this.textBoxTranspFactor.Size = new System.Drawing.Size(43, 20);
			this.textBoxTranspFactor.TabIndex = 54;
			this.textBoxTranspFactor.Text = "0";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(156, 359);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(94, 13);
			this.label15.TabIndex = 53;
			this.label15.Text = "Transparent factor";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(112, 332);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 14);
			this.label3.TabIndex = 52;
			this.label3.Text = "Transparent color";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTranspColor
			// 
			this.labelTranspColor.BackColor = System.Drawing.Color.White;
			this.labelTranspColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelTranspColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelTranspColor.Location = new System.Drawing.Point(256, 332);
			this.labelTranspColor.Name = "labelTranspColor";
			this.labelTranspColor.Size = new System.Drawing.Size(16, 16);
			this.labelTranspColor.TabIndex = 51;
			this.labelTranspColor.Click += new System.EventHandler(this.labelTranspColor_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(249, 443);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 32);
			this.buttonCancel.TabIndex = 46;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(140, 443);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 32);
			this.buttonOK.TabIndex = 45;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(148, 12);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(175, 20);
			this.buttonBrowse.TabIndex = 63;
			this.buttonBrowse.Text = "Choose a picture file ...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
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
			this.groupBox4.Location = new System.Drawing.Point(102, 180);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(266, 120);
			this.groupBox4.TabIndex = 178;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Change picture alignment respect to given position";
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
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(200, 38);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 120);
			this.pictureBox1.TabIndex = 177;
			this.pictureBox1.TabStop = false;
			// 
			// textBoxResizeWidth
			// 
			this.textBoxResizeWidth.Location = new System.Drawing.Point(148, 54);
			this.textBoxResizeWidth.Name = "textBoxResizeWidth";
			this.textBoxResizeWidth.Size = new System.Drawing.Size(44, 20);
			this.textBoxResizeWidth.TabIndex = 179;
			this.textBoxResizeWidth.Text = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(148, 38);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 180;
			this.label7.Text = "Width";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(148, 79);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(38, 13);
			this.label8.TabIndex = 182;
			this.label8.Text = "Height";
			// 
			// textBoxResizeHeight
			// 
			this.textBoxResizeHeight.Location = new System.Drawing.Point(148, 95);
			this.textBoxResizeHeight.Name = "textBoxResizeHeight";
			this.textBoxResizeHeight.Size = new System.Drawing.Size(44, 20);
			this.textBoxResizeHeight.TabIndex = 181;
			this.textBoxResizeHeight.Text = "0";
			// 
			// checkBoxKeepVisible
			// 
			this.checkBoxKeepVisible.AutoSize = true;
			this.checkBoxKeepVisible.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxKeepVisible.Checked = true;
			this.checkBoxKeepVisible.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxKeepVisible.Location = new System.Drawing.Point(69, 306);
			this.checkBoxKeepVisible.Name = "checkBoxKeepVisible";
			this.checkBoxKeepVisible.Size = new System.Drawing.Size(201, 17);
			this.checkBoxKeepVisible.TabIndex = 183;
			this.checkBoxKeepVisible.Text = "Keep visible when going out of range";
			this.checkBoxKeepVisible.UseVisualStyleBackColor = true;
			// 
			// FormPictures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 485);
			this.ControlBox = false;
			this.Controls.Add(this.checkBoxKeepVisible);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxResizeHeight);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxResizeWidth);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.textBoxTranspFactor);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelTranspColor);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormPictures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add a new buddy picture";
			this.Load += new System.EventHandler(this.FormPictures_Load);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Decides between edit and add mode from whether the item already has a picture, and
		/// mirrors its stored parameters into the controls.
		/// </summary>
		private void FormPictures_Load(object sender, System.EventArgs e)
		{
			IntPtr hBitmap=IntPtr.Zero;
			
			// hBitmap starts at zero, so if the call leaves it unchanged the form stays in add
			// mode with the designer defaults.
			m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyPictureGet(m_nUniqueId, ref hBitmap);
			
			if (hBitmap!=IntPtr.Zero)
			{
				this.Text="Modify the buddy picture";

				// Builds a managed Bitmap from the GDI handle, with no palette, so the current
				// picture can be previewed.
				Image		image=Bitmap.FromHbitmap(hBitmap, IntPtr.Zero);
				pictureBox1.BackgroundImage=image;

				AudioSoundEditorApi.WANALYZER_BUDDY_PICTURE info=new AudioSoundEditorApi.WANALYZER_BUDDY_PICTURE();
				m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyPictureParamsGet(m_nUniqueId, ref info);
				textBoxTranspFactor.Text=info.nTranspFactor.ToString();
				labelTranspColor.BackColor=info.colorTransp;

				// Maps the stored alignment to one of the nine radio buttons laid out as a 3x3
				// grid; a value outside these cases leaves the designer default, left-top,
				// checked.
				switch (info.nAlignment)
				{
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_TOP :
						radioButtonLT.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_TOP :
						radioButtonCT.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_TOP :
						radioButtonRT.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_MIDDLE :
						radioButtonLM.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_MIDDLE :
						radioButtonCM.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_MIDDLE :
						radioButtonRM.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_BOTTOM :
						radioButtonLB.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_BOTTOM :
						radioButtonCB.Checked=true;
						break;
					case AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_BOTTOM :
						radioButtonRB.Checked=true;
						break;
				}
				
				textBoxResizeWidth.Text=info.nResizeWidth.ToString();
				textBoxResizeHeight.Text=info.nResizeHeight.ToString();
				checkBoxKeepVisible.Checked=info.bKeepVisible;
			}
			else
				this.Text="Add a new buddy picture";

			// Read-modify-write ORs in the digit-only bit and keeps the existing style bits. Typed
			// input can still exceed 255, for example 999, so OK checks the range again.
			int nWindowStyle = GetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE);
			// Sets new window style.
			SetWindowLong(textBoxTranspFactor.Handle, GWL_STYLE, nWindowStyle | ES_NUMBER);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// validate user input
			short	nTranspFactor;
			// Example: "300" parses as a short but fails the >255 test, and "abc" fails TryParse,
			// so both keep the dialog open with the text selected for correction.
			if (!Int16.TryParse(textBoxTranspFactor.Text, out nTranspFactor)||(nTranspFactor<0)||(nTranspFactor > 255))
			{
				textBoxTranspFactor.Focus();
				textBoxTranspFactor.SelectAll();
				MessageBox.Show("The specified transparent factor is not within the supported range. Please, enter " +
					"a number between 0 and 255");
				return;
			}

			// The resize fields must parse as shorts too: letters, an empty box or anything above
			// 32767 is refused.
			short	nResizeWidth, nResizeHeight;
			if (!Int16.TryParse(textBoxResizeWidth.Text, out nResizeWidth))
			{
				textBoxResizeWidth.Focus();
				textBoxResizeWidth.SelectAll();
				MessageBox.Show("The specified width is not valid. Please, enter a number up to 32767");
				return;
			}
			if (!Int16.TryParse(textBoxResizeHeight.Text, out nResizeHeight))
			{
				textBoxResizeHeight.Focus();
				textBoxResizeHeight.SelectAll();
				MessageBox.Show("The specified height is not valid. Please, enter a number up to 32767");
				return;
			}

			// info is a local struct that is never constructed, so C# requires every field to be
			// assigned below before it is passed to the API.
			AudioSoundEditorApi.WANALYZER_BUDDY_PICTURE info;
			info.nTranspFactor=nTranspFactor;
			info.colorTransp=labelTranspColor.BackColor;
			info.nResizeWidth=nResizeWidth;
			info.nResizeHeight=nResizeHeight;			
			
			// Reverses the Load switch; if no earlier button is checked, the final else picks
			// right-bottom.
			if (radioButtonLT.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_TOP;
			else if (radioButtonCT.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_TOP;
			else if (radioButtonRT.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_TOP;
			else if (radioButtonLM.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_MIDDLE;
			else if (radioButtonCM.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_MIDDLE;
			else if (radioButtonRM.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_MIDDLE;
			else if (radioButtonLB.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_LEFT_BOTTOM;
			else if (radioButtonCB.Checked)
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_CENTER_BOTTOM;
			else
				info.nAlignment=AudioSoundEditorApi.enumBuddyAlignment.BUDDY_ALIGN_RIGHT_BOTTOM;

			info.bKeepVisible=checkBoxKeepVisible.Checked;

			// With a newly chosen file, the picture and its parameters are sent together;
			// otherwise only the parameters of the item's existing picture are updated.
			if (m_strPathname.Length>0)
				m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyPictureSetFromFile(m_nUniqueId, m_strPathname, info);
			else
				m_audioApi.DisplayWaveformAnalyzer.GraphicItemBuddyPictureParamsSet(m_nUniqueId, info);

			// Closes the dialog without setting a DialogResult.
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// open the dialog
			openFileDialog1.FileName="";
			openFileDialog1.Filter="Supported graphic formats (*.bmp;*.gif;*.jpg;*.png;*.tif;*.ico)|*.bmp;*.gif;*.jpg;*.png;*.tif;*.tiff;*.ico|All files (*.*)|*.*";
			openFileDialog1.Title="Load a picture file";
			 
			DialogResult res=openFileDialog1.ShowDialog();
			// Any result other than Cancel continues, and on Cancel any earlier selection is kept.
			if (res==DialogResult.Cancel)
				return;

			// A file that is no picture is refused, and the previously chosen one is kept.
			Bitmap image;
			try
			{
				// The Bitmap constructor throws ArgumentException for content it cannot decode,
				// which is the case caught here.
				image=new Bitmap(openFileDialog1.FileName);
			}
			catch (ArgumentException)
			{
				MessageBox.Show("Cannot load the picture file " + openFileDialog1.FileName);
				return;
			}
			// The path is recorded only after the file decodes, so OK never submits a file that
			// failed to load.
			m_strPathname=openFileDialog1.FileName;

			// The picture shown before is released, with its file.
			if (pictureBox1.BackgroundImage!=null)
				pictureBox1.BackgroundImage.Dispose();
			pictureBox1.BackgroundImage=image;

			// Defaults the transparent colour to the top-left pixel, so a picture with a uniform
			// background gets that background as its colour.
			labelTranspColor.BackColor=image.GetPixel(0, 0);

			// Pre-fills the resize fields with the picture's own size, so a 64x48 file shows 64
			// and 48, and OK keeps that size unless the user edits it.
			textBoxResizeWidth.Text=image.Width.ToString();
			textBoxResizeHeight.Text=image.Height.ToString();
		}

		/// <summary>
		/// Opens the colour picker on the current transparent colour and applies the new colour
		/// only when the user confirms with OK.
		/// </summary>
		private void labelTranspColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color=labelTranspColor.BackColor;
			DialogResult res=colorDialog1.ShowDialog();
			if (res!=DialogResult.OK)
				return;

			labelTranspColor.BackColor=colorDialog1.Color;
		}

	}
}
