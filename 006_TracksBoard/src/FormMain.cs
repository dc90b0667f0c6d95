/*
 * Drives the tracks board of one editor object from a window that lists the board's items. Load
 * initialises the editor and reads the track count. The buttons open dialogs that share m_audioApi
 * to start a session, add or edit speech items, set a volume point, add a RAW file and export.
 * Items are shown as "id name" lines, and SelectedId reads the id back from that text, so the two
 * formats must match.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TracksBoard
{
	/// <summary>
	/// Main window: one editor object whose tracks board the dialogs edit, and the list of the
	/// board's items (their unique ids and friendly names).
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi = new AudioSoundEditorApi.AudioSoundEditorApi();
		/// <summary>
		/// Read on Load and replaced when a new session is made; the speech dialogs receive it.
		/// </summary>
		public int m_nSessionTracks;
		public int m_nSessionOffsetMs = 0;

		public ListBox ListItems;
		public Button CommandSession;
		public Button CommandAddSpeech;
		public Button CommandEditSpeech;
		public Button CommandVolumePoint;
		public NumericUpDown NumericPointIndex;
		public Button CommandAddRaw;
		public Button CommandExport;
		private OpenFileDialog openFileDialog1;

		public FormMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The buttons stack in one column at x 264, each 160 by 28, with their tops 34 pixels
		/// apart.
		/// </summary>
		private Button NewButton(string strText, int nTop, EventHandler handler)
		{
			Button button = new Button();
			button.Text = strText;
			button.SetBounds(264, nTop, 160, 28);
			button.Click += handler;
			Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.ListItems = new ListBox();
			this.ListItems.SetBounds(12, 12, 240, 244);
			this.Controls.Add(this.ListItems);
			this.CommandSession = NewButton("New session...", 12, CommandSession_Click);
			this.CommandAddSpeech = NewButton("Add speech item...", 46, CommandAddSpeech_Click);
			this.CommandEditSpeech = NewButton("Edit selected item...", 80, CommandEditSpeech_Click);
			this.CommandVolumePoint = NewButton("Volume point...", 114, CommandVolumePoint_Click);
			this.NumericPointIndex = new NumericUpDown();
			this.NumericPointIndex.SetBounds(430, 118, 50, 20);
			this.Controls.Add(this.NumericPointIndex);
			this.CommandAddRaw = NewButton("Add RAW file...", 148, CommandAddRaw_Click);
			this.CommandExport = NewButton("Export session...", 182, CommandExport_Click);
			this.openFileDialog1 = new OpenFileDialog();
			this.ClientSize = new System.Drawing.Size(492, 268);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Tracks board";
			this.Load += new EventHandler(this.FormMain_Load);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			// The editor must be initialised before the tracks board is queried.
			m_audioApi.InitEditor();
			m_audioApi.DisplayTracksBoard.TracksCountGet(ref m_nSessionTracks);
		}

		/// <summary>The unique id of the selected item, -1 when none is selected.</summary>
		private int SelectedId()
		{
			// Parses the text before the first space, so "7 Voice" gives 7. This works because
			// ShowItem puts the id first.
			return ListItems.SelectedItem == null ? -1 : Convert.ToInt32(((string)ListItems.SelectedItem).Split(' ')[0]);
		}

		private void ShowItem(int nUniqueId, int nListIndex)
		{
			string strItem = nUniqueId + " " + m_audioApi.DisplayTracksBoard.ItemFriendlyNameGet(nUniqueId);
			// A negative index appends a new line, and any other index replaces the line there;
			// either way that line becomes selected.
			if (nListIndex < 0)
				nListIndex = ListItems.Items.Add(strItem);
			else
				ListItems.Items[nListIndex] = strItem;
			ListItems.SelectedIndex = nListIndex;
		}

		private void CommandSession_Click(object sender, EventArgs e)
		{
			FormSession form = new FormSession();
			form.m_audioApi = m_audioApi;
			form.m_bNewSession = true;
			if (form.ShowDialog() != DialogResult.OK)
				return;
			m_audioApi.DisplayTracksBoard.SessionNew(form.m_nSessionTracks, form.m_nSpeakers);
			m_nSessionTracks = form.m_nSessionTracks;
			// The listed items belong to the old session, so the list is emptied after SessionNew.
			ListItems.Items.Clear();
		}

		private void CommandAddSpeech_Click(object sender, EventArgs e)
		{
			FormSpeech form = new FormSpeech();
			form.m_audioApi = m_audioApi;
			form.m_nSessionTracks = m_nSessionTracks;
			form.m_nSessionOffsetMs = m_nSessionOffsetMs;
			// -1 asks the dialog for a new item; on OK, the dialog's m_nUniqueId is listed as the
			// item's id.
			form.m_nUniqueId = -1;
			if (form.ShowDialog() == DialogResult.OK)
				ShowItem(form.m_nUniqueId, -1);
		}

		private void CommandEditSpeech_Click(object sender, EventArgs e)
		{
			if (SelectedId() == -1)
				return;
			FormSpeech form = new FormSpeech();
			form.m_audioApi = m_audioApi;
			form.m_nSessionTracks = m_nSessionTracks;
			form.m_nSessionOffsetMs = m_nSessionOffsetMs;
			form.m_nUniqueId = SelectedId();
			if (form.ShowDialog() == DialogResult.OK)
				ShowItem(form.m_nUniqueId, ListItems.SelectedIndex);
		}

		private void CommandVolumePoint_Click(object sender, EventArgs e)
		{
			if (SelectedId() == -1)
				return;
			SoundEditor.FormVolumePoint form = new SoundEditor.FormVolumePoint();
			form.m_audioApi = m_audioApi;
			form.m_nUniqueId = SelectedId();
			form.m_nIndex = (int)NumericPointIndex.Value;
			form.ShowDialog();
		}

		private void CommandAddRaw_Click(object sender, EventArgs e)
		{
			FormRawCodecSettings form = new FormRawCodecSettings();
			form.m_audioApi = m_audioApi;
			if (form.ShowDialog() != DialogResult.OK)
				return;
			// The RAW format comes from the codec dialog first, and cancelling either dialog adds
			// nothing.
			openFileDialog1.Filter = "RAW files (*.raw;*.pcm)|*.raw;*.pcm|All files (*.*)|*.*";
			if (openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			int nUniqueId = 0;
			// The file name without its folder goes first, then the full path, the codec settings
			// and the session offset; nUniqueId receives the new item's id.
			AudioSoundEditorApi.enumErrorCodes nRet = m_audioApi.DisplayTracksBoard.ItemRawFileAdd(Path.GetFileName(openFileDialog1.FileName), 0,
				openFileDialog1.FileName, form.m_nRawEncodeMode, form.m_nRawSamplerate, form.m_nRawChannels, form.m_bRawIsBigEndian, m_nSessionOffsetMs, ref nUniqueId);
			if (nRet == AudioSoundEditorApi.enumErrorCodes.ERROR_NOERROR)
				ShowItem(nUniqueId, -1);
			else
				MessageBox.Show("Cannot add the RAW file due to error " + nRet);
		}

		private void CommandExport_Click(object sender, EventArgs e)
		{
			FormExport form = new FormExport();
			form.m_audioApi = m_audioApi;
			form.ShowDialog();
		}
	}
}
