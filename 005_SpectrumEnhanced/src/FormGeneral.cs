/*
 * Edits the general settings of the enhanced spectrum display in a modal dialog. On Load the
 * combos are filled, then the current settings are read from m_audioApi and shown. OK builds a new
 * settings structure from the controls, writes it back and closes, while Cancel only closes.
 * m_audioApi must be set before the form loads.
 */
using System;
using System.Windows.Forms;

using AudioSoundEditorApi;

namespace SpectrumEnhanced
{
    /// <summary>
    /// General settings of the spectrum: graph type, resolution and background picture. The caller
    /// sets m_audioApi before showing the form; OK writes the edited settings back, Cancel does not.
    /// </summary>
    public class FormGeneral : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ComboBox ComboGraphType;
        public System.Windows.Forms.ComboBox ComboResolution;
        public System.Windows.Forms.CheckBox CheckBackBitmap;
        public System.Windows.Forms.Button CommandOK;
        public System.Windows.Forms.Button CommandCancel;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;

        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;

        // Resolutions offered, in the order of ComboResolution's items.
        private static readonly int[] m_nResolutions = { 512, 1024, 2048, 4096, 8192, 16384 };

        public FormGeneral()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.ComboGraphType = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.ComboResolution = new System.Windows.Forms.ComboBox();
            this.CheckBackBitmap = new System.Windows.Forms.CheckBox();
            this.CommandOK = new System.Windows.Forms.Button();
            this.CommandCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Label1.Location = new System.Drawing.Point(16, 16);
            this.Label1.Size = new System.Drawing.Size(120, 16);
            this.Label1.Text = "Graph type";
            this.ComboGraphType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboGraphType.Location = new System.Drawing.Point(16, 34);
            this.ComboGraphType.Size = new System.Drawing.Size(200, 21);
            this.Label2.Location = new System.Drawing.Point(16, 66);
            this.Label2.Size = new System.Drawing.Size(120, 16);
            this.Label2.Text = "Resolution";
            this.ComboResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboResolution.Location = new System.Drawing.Point(16, 84);
            this.ComboResolution.Size = new System.Drawing.Size(200, 21);
            this.CheckBackBitmap.Location = new System.Drawing.Point(16, 116);
            this.CheckBackBitmap.Size = new System.Drawing.Size(200, 20);
            this.CheckBackBitmap.Text = "Show the background picture";
            this.CommandOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommandOK.Location = new System.Drawing.Point(16, 150);
            this.CommandOK.Size = new System.Drawing.Size(96, 28);
            this.CommandOK.Text = "OK";
            this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
            this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandCancel.Location = new System.Drawing.Point(120, 150);
            this.CommandCancel.Size = new System.Drawing.Size(96, 28);
            this.CommandCancel.Text = "Cancel";
            this.AcceptButton = this.CommandOK;
            this.CancelButton = this.CommandCancel;
            this.ClientSize = new System.Drawing.Size(232, 192);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.Label1, this.ComboGraphType, this.Label2, this.ComboResolution, this.CheckBackBitmap, this.CommandOK, this.CommandCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "General settings";
            this.Load += new System.EventHandler(this.FormGeneral_Load);
            this.ResumeLayout(false);
        }

        private void FormGeneral_Load(object sender, System.EventArgs e)
        {
            // The items follow the order of enumSpectrumEnhTypes, so the index is the type.
            ComboGraphType.Items.Add("Spectrum");
            ComboGraphType.Items.Add("Spectrogram");
            ComboGraphType.Items.Add("Waveform");
            foreach (int nResolution in m_nResolutions)
                ComboResolution.Items.Add(nResolution.ToString());

            // The settings are read only after the items exist, because SelectedIndex can only
            // point at an item already in the combo.
            SPECTR_ENH_GENERAL_SETTINGS settings = new SPECTR_ENH_GENERAL_SETTINGS();
            m_audioApi.DisplaySpectrumEnh.SettingsGeneralGet(ref settings);
            ComboGraphType.SelectedIndex = (int)settings.nGraphType;
            // A resolution missing from the table falls back to the first item. 2048 selects index
            // 2, but 3000 gives IndexOf -1, which is raised to 0, so 512 is shown and OK would
            // write 512.
            ComboResolution.SelectedIndex = Math.Max(0, Array.IndexOf(m_nResolutions, settings.nResolution));
            CheckBackBitmap.Checked = settings.bBackBitmapVisible;
        }

        private void CommandOK_Click(object sender, System.EventArgs e)
        {
            SPECTR_ENH_GENERAL_SETTINGS settings = new SPECTR_ENH_GENERAL_SETTINGS();
            // Each combo index maps straight back: to the graph type, and to the resolution table,
            // where index 3 gives 4096.
            settings.nGraphType = (enumSpectrumEnhTypes)ComboGraphType.SelectedIndex;
            settings.nResolution = m_nResolutions[ComboResolution.SelectedIndex];
            settings.bBackBitmapVisible = CheckBackBitmap.Checked;
            m_audioApi.DisplaySpectrumEnh.SettingsGeneralSet(settings);
            Close();
        }
    }
}
