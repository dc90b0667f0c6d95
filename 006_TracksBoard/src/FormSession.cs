/*
 * Shows a modal settings dialog that loads the track count and speaker count from m_audioApi's
 * DisplayTracksBoard into two drop-down lists when it opens. OK converts the chosen list positions
 * back into counts in the public fields, for the caller to read after the dialog closes. The track
 * list is filled and shown only when m_bNewSession is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TracksBoard
{
	public class FormSession : System.Windows.Forms.Form
	{
		#region Class defs and fields

		//---------------------------------------------------------------------
		//	creaters/destructers
		//---------------------------------------------------------------------

		public FormSession()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Must be assigned before the form loads, because FormSession_Load reads both counts
		/// through it.
		/// </summary>
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
		public int m_nSessionTracks;
		/// <summary>
		/// Must be set before showing the dialog; Load uses it to decide whether the track list is
		/// filled.
		/// </summary>
		public bool m_bNewSession;
		public int m_nSpeakers;
		#endregion



		//---------------------------------------------------------------------
		//	form handlers
		//---------------------------------------------------------------------

		#region Form handlers
		private void CommandOK_Click(System.Object sender, System.EventArgs e)
		{
			// Positions 0 to 14 map to 1 to 15 tracks. When the list is hidden and empty,
			// SelectedIndex is -1, so this gives 0.
			m_nSessionTracks = ComboTracks.SelectedIndex + 1;
			// Positions 0 to 3 map to 2, 4, 6 and 8 speakers; for example, position 2 gives 6.
			m_nSpeakers = (comboBoxSpeakers.SelectedIndex + 1) * 2;
			Close();
		}

		private void CommandCancel_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void FormSession_Load(System.Object sender, System.EventArgs e)
		{
			//
			//	content for combo track count box
			//
			if(m_bNewSession == true)
			{
				LabelTracks.Visible = true;
				ComboTracks.Visible = true;
				ComboTracks.Items.Add("1");
				ComboTracks.Items.Add("2");
				ComboTracks.Items.Add("3");
				ComboTracks.Items.Add("4");
				ComboTracks.Items.Add("5");
				ComboTracks.Items.Add("6");
				ComboTracks.Items.Add("7");
				ComboTracks.Items.Add("8");
				ComboTracks.Items.Add("9");
				ComboTracks.Items.Add("10");
				ComboTracks.Items.Add("11");
				ComboTracks.Items.Add("12");
				ComboTracks.Items.Add("13");
				ComboTracks.Items.Add("14");
				ComboTracks.Items.Add("15");

				m_audioApi.DisplayTracksBoard.TracksCountGet(ref m_nSessionTracks);
				// The stored count must be 1 to 15, or setting SelectedIndex throws.
				ComboTracks.SelectedIndex = m_nSessionTracks - 1;
			}
			else
			{
				LabelTracks.Visible = false;
				ComboTracks.Visible = false;
			}
						
			//
			//	content for combo speakers
			//
			comboBoxSpeakers.Items.Add("2");
			comboBoxSpeakers.Items.Add("4");
			comboBoxSpeakers.Items.Add("6");
			comboBoxSpeakers.Items.Add("8");

			m_audioApi.DisplayTracksBoard.SpeakersNumGet(ref m_nSpeakers);
			// Integer division inverts the OK mapping: 6 speakers gives (6-1)/2 = 2, the third
			// entry.
			comboBoxSpeakers.SelectedIndex = (m_nSpeakers - 1)/2;

		}
		#endregion
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.CommandCancel = new System.Windows.Forms.Button();
            this.CommandOK = new System.Windows.Forms.Button();
            this.comboBoxSpeakers = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboTracks = new System.Windows.Forms.ComboBox();
            this.LabelTracks = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CommandCancel
            // 
            this.CommandCancel.BackColor = System.Drawing.SystemColors.Control;
            this.CommandCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandCancel.Location = new System.Drawing.Point(201, 171);
            this.CommandCancel.Name = "CommandCancel";
            this.CommandCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandCancel.Size = new System.Drawing.Size(113, 33);
            this.CommandCancel.TabIndex = 9;
            this.CommandCancel.Text = "Cancel";
            this.CommandCancel.UseVisualStyleBackColor = false;
            this.CommandCancel.Click += new System.EventHandler(this.CommandCancel_Click);
            // 
            // CommandOK
            // 
            this.CommandOK.BackColor = System.Drawing.SystemColors.Control;
            this.CommandOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommandOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandOK.Location = new System.Drawing.Point(57, 171);
            this.CommandOK.Name = "CommandOK";
            this.CommandOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandOK.Size = new System.Drawing.Size(113, 33);
            this.CommandOK.TabIndex = 8;
            this.CommandOK.Text = "OK";
            this.CommandOK.UseVisualStyleBackColor = false;
            this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
            // 
            // comboBoxSpeakers
            // 
            this.comboBoxSpeakers.AllowDrop = true;
            this.comboBoxSpeakers.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSpeakers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpeakers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxSpeakers.Location = new System.Drawing.Point(66, 106);
            this.comboBoxSpeakers.Name = "comboBoxSpeakers";
            this.comboBoxSpeakers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxSpeakers.Size = new System.Drawing.Size(241, 21);
            this.comboBoxSpeakers.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(63, 86);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(233, 17);
            this.label2.TabIndex = 16;
            this.label2.Text = "Number of output speakers";
            // 
            // ComboTracks
            // 
            this.ComboTracks.AllowDrop = true;
            this.ComboTracks.BackColor = System.Drawing.SystemColors.Window;
            this.ComboTracks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTracks.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboTracks.Location = new System.Drawing.Point(66, 57);
            this.ComboTracks.Name = "ComboTracks";
            this.ComboTracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboTracks.Size = new System.Drawing.Size(241, 21);
            this.ComboTracks.TabIndex = 15;
            // 
            // LabelTracks
            // 
            this.LabelTracks.AllowDrop = true;
            this.LabelTracks.BackColor = System.Drawing.SystemColors.Control;
            this.LabelTracks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelTracks.Location = new System.Drawing.Point(63, 37);
            this.LabelTracks.Name = "LabelTracks";
            this.LabelTracks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelTracks.Size = new System.Drawing.Size(233, 17);
            this.LabelTracks.TabIndex = 14;
            this.LabelTracks.Text = "Number of initial tracks";
            // 
            // FormSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CommandCancel;
            this.ClientSize = new System.Drawing.Size(371, 216);
            this.ControlBox = false;
            this.Controls.Add(this.comboBoxSpeakers);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ComboTracks);
            this.Controls.Add(this.LabelTracks);
            this.Controls.Add(this.CommandCancel);
            this.Controls.Add(this.CommandOK);
            this.Name = "FormSession";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Session settings";
            this.Load += new System.EventHandler(this.FormSession_Load);
            this.ResumeLayout(false);

		}
		public Button CommandCancel;
		public Button CommandOK;
		public ComboBox comboBoxSpeakers;
		public Label label2;
		public ComboBox ComboTracks;
		public Label LabelTracks;
        private System.ComponentModel.IContainer components;
		#endregion
	}
}
