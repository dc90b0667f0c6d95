using System;
using System.Windows.Forms;

namespace SoundComposer
{
	/// <summary>
	/// Main window: one editor object whose sound composer the dialogs edit, the composition's
	/// frequency and channels, and the list of its items (unique ids and friendly names).
	/// </summary>
	public class FormMain : Form
	{
		internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi = new AudioSoundEditorApi.AudioSoundEditorApi();
		public int m_nResampleFrequency = 44100;
		public short m_nResampleChannels = 2;
		public int m_nSessionOffsetMs = 0;

		public ListBox ListItems;
		public Button CommandAddSpeech;
		public Button CommandEditSpeech;
		public Button CommandExport;

		public FormMain()
		{
			InitializeComponent();
		}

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
			ListItems = new ListBox();
			ListItems.SetBounds(12, 12, 240, 140);
			Controls.Add(ListItems);
			CommandAddSpeech = NewButton("Add speech item...", 12, CommandAddSpeech_Click);
			CommandEditSpeech = NewButton("Edit selected item...", 46, CommandEditSpeech_Click);
			CommandExport = NewButton("Export...", 80, CommandExport_Click);
			ClientSize = new System.Drawing.Size(436, 164);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Sound composer";
			Load += new EventHandler(FormMain_Load);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			m_audioApi.InitEditor();
		}

		/// <summary>The unique id of the selected item, -1 when none is selected.</summary>
		private int SelectedId()
		{
			return ListItems.SelectedItem == null ? -1 : Convert.ToInt32(((string)ListItems.SelectedItem).Split(' ')[0]);
		}

		private void ShowSpeechForm(int nUniqueId)
		{
			FormSpeech form = new FormSpeech();
			form.m_audioApi = m_audioApi;
			form.m_nChannels = m_nResampleChannels;
			form.m_nUniqueId = nUniqueId;
			form.m_nSessionOffsetMs = m_nSessionOffsetMs;
			if (form.ShowDialog() == DialogResult.OK)
				ListComposerItems(nUniqueId == -1 ? -1 : ListItems.SelectedIndex);
		}

		/// <summary>Lists the composer's items and selects one, the newest when nSelected is -1.</summary>
		private void ListComposerItems(int nSelected)
		{
			int nCount = 0;
			m_audioApi.SoundComposer.ItemsCountGet(ref nCount);
			ListItems.Items.Clear();
			for (int i = 0; i < nCount; i++)
			{
				int nUniqueId = m_audioApi.SoundComposer.ItemUniqueIdGet(i);
				ListItems.Items.Add(nUniqueId + " " + m_audioApi.SoundComposer.ItemFriendlyNameGet(nUniqueId));
			}
			ListItems.SelectedIndex = nSelected >= 0 ? nSelected : nCount - 1;
		}

		private void CommandAddSpeech_Click(object sender, EventArgs e)
		{
			ShowSpeechForm(-1);
		}

		private void CommandEditSpeech_Click(object sender, EventArgs e)
		{
			if (SelectedId() != -1)
				ShowSpeechForm(SelectedId());
		}

		private void CommandExport_Click(object sender, EventArgs e)
		{
			FormExport form = new FormExport();
			form.m_audioApi = m_audioApi;
			form.m_nResampleFrequency = m_nResampleFrequency;
			form.m_nResampleChannels = m_nResampleChannels;
			form.ShowDialog();
			// The dialog leaves the pathname empty when cancelled, and may lower the channels to 2.
			if (form.m_strExportPathname.Length > 0)
				m_audioApi.SoundComposer.ExportToFile(form.m_nResampleFrequency, form.m_nResampleChannels, form.m_strExportPathname);
		}
	}
}
