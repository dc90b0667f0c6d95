/*
 * Hosts a waveform analyzer and a waveform scroller of one editor object in one window. Load
 * initialises the editor, creates both displays inside the form and adds one graphic item. Each of
 * the three buttons passes m_audioApi, plus the scroller handle or the item id, to its dialog.
 */
using System;
using System.Windows.Forms;

namespace WaveformAnalyzer
{
	/// <summary>
	/// Main window: one editor object with a waveform analyzer holding one graphic item, and a
	/// waveform scroller, each edited through its dialog.
	/// </summary>
	public class FormMain : Form
	{
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi = new AudioSoundEditorApi.AudioSoundEditorApi();
		/// <summary>
		/// The handle that Create returns for the scroller, which the scroller settings dialog
		/// needs.
		/// </summary>
		internal IntPtr m_hWndWaveformScroller;
		internal short m_nUniqueId;

		public Button buttonScrollerSettings;
		public Button buttonBuddyPicture;
		public Button buttonBuddyText;

		public FormMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The buttons sit in one row at y 220, each 150 wide, with their left edges 158 pixels
		/// apart.
		/// </summary>
		private Button NewButton(string strText, int nLeft, EventHandler handler)
		{
			Button button = new Button();
			button.Text = strText;
			button.SetBounds(nLeft, 220, 150, 28);
			button.Click += handler;
			Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.buttonScrollerSettings = NewButton("Scroller settings...", 12, buttonScrollerSettings_Click);
			this.buttonBuddyPicture = NewButton("Buddy picture...", 170, buttonBuddyPicture_Click);
			this.buttonBuddyText = NewButton("Buddy text...", 328, buttonBuddyText_Click);
			this.ClientSize = new System.Drawing.Size(490, 260);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Waveform analyzer";
			this.Load += new EventHandler(this.FormMain_Load);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			m_audioApi.InitEditor();
			// The analyzer takes the upper part of the window and the scroller the band below it.
			m_audioApi.DisplayWaveformAnalyzer.Create(Handle, 12, 12, 466, 140);
			// The id of this single graphic item is what the picture and text dialogs edit.
			m_nUniqueId = m_audioApi.DisplayWaveformAnalyzer.GraphicItemAdd("Marker");
			m_hWndWaveformScroller = m_audioApi.DisplayWaveformScroller.Create(Handle, 12, 160, 466, 50);
		}

		private void buttonScrollerSettings_Click(object sender, EventArgs e)
		{
			FormScrollerSettings form = new FormScrollerSettings();
			form.m_audioApi = m_audioApi;
			form.m_hWndWaveformScroller = m_hWndWaveformScroller;
			form.ShowDialog();
		}

		private void buttonBuddyPicture_Click(object sender, EventArgs e)
		{
			FormPictures form = new FormPictures();
			form.m_audioApi = m_audioApi;
			form.m_nUniqueId = m_nUniqueId;
			form.ShowDialog();
		}

		private void buttonBuddyText_Click(object sender, EventArgs e)
		{
			FormText form = new FormText();
			form.m_audioApi = m_audioApi;
			form.m_nUniqueId = m_nUniqueId;
			form.ShowDialog();
		}
	}
}
