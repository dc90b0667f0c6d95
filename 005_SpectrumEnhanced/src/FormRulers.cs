/*
 * Edits which rulers the enhanced spectrum display shows and whether levels read in dB. On Load
 * the three flags are read from m_audioApi into the check boxes. OK copies them into a new
 * structure, writes it back and closes, while Cancel closes without writing. m_audioApi must be
 * set before the form loads.
 */
using System;
using System.Windows.Forms;

using AudioSoundEditorApi;

namespace SpectrumEnhanced
{
    /// <summary>
    /// Rulers of the spectrum: which show and whether levels read in dB. The caller sets m_audioApi
    /// before showing the form; OK writes the edited settings back, Cancel does not.
    /// </summary>
    public class FormRulers : System.Windows.Forms.Form
    {
        public System.Windows.Forms.CheckBox CheckFrequencyRuler;
        public System.Windows.Forms.CheckBox CheckLevelRuler;
        public System.Windows.Forms.CheckBox CheckLevelInDb;
        public System.Windows.Forms.Button CommandOK;
        public System.Windows.Forms.Button CommandCancel;

        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;

        public FormRulers()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.CheckFrequencyRuler = new System.Windows.Forms.CheckBox();
            this.CheckLevelRuler = new System.Windows.Forms.CheckBox();
            this.CheckLevelInDb = new System.Windows.Forms.CheckBox();
            this.CommandOK = new System.Windows.Forms.Button();
            this.CommandCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.CheckFrequencyRuler.Location = new System.Drawing.Point(16, 16);
            this.CheckFrequencyRuler.Size = new System.Drawing.Size(200, 20);
            this.CheckFrequencyRuler.Text = "Show the frequency ruler";
            this.CheckLevelRuler.Location = new System.Drawing.Point(16, 44);
            this.CheckLevelRuler.Size = new System.Drawing.Size(200, 20);
            this.CheckLevelRuler.Text = "Show the level ruler";
            this.CheckLevelInDb.Location = new System.Drawing.Point(16, 72);
            this.CheckLevelInDb.Size = new System.Drawing.Size(200, 20);
            this.CheckLevelInDb.Text = "Levels in dB";
            this.CommandOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommandOK.Location = new System.Drawing.Point(16, 108);
            this.CommandOK.Size = new System.Drawing.Size(96, 28);
            this.CommandOK.Text = "OK";
            this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
            this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandCancel.Location = new System.Drawing.Point(120, 108);
            this.CommandCancel.Size = new System.Drawing.Size(96, 28);
            this.CommandCancel.Text = "Cancel";
            this.AcceptButton = this.CommandOK;
            this.CancelButton = this.CommandCancel;
            this.ClientSize = new System.Drawing.Size(232, 150);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.CheckFrequencyRuler, this.CheckLevelRuler, this.CheckLevelInDb, this.CommandOK, this.CommandCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rulers settings";
            this.Load += new System.EventHandler(this.FormRulers_Load);
            this.ResumeLayout(false);
        }

        private void FormRulers_Load(object sender, System.EventArgs e)
        {
            SPECTR_ENH_RULERS_SETTINGS settings = new SPECTR_ENH_RULERS_SETTINGS();
            // The structure is filled by reference, so it must be created before the call.
            m_audioApi.DisplaySpectrumEnh.SettingsRulersGet(ref settings);
            CheckFrequencyRuler.Checked = settings.bFrequencyRulerVisible;
            CheckLevelRuler.Checked = settings.bLevelRulerVisible;
            CheckLevelInDb.Checked = settings.bLevelInDb;
        }

        private void CommandOK_Click(object sender, System.EventArgs e)
        {
            // The structure is built fresh from the check boxes, so the values read on Load play
            // no part in what is written.
            SPECTR_ENH_RULERS_SETTINGS settings = new SPECTR_ENH_RULERS_SETTINGS();
            settings.bFrequencyRulerVisible = CheckFrequencyRuler.Checked;
            settings.bLevelRulerVisible = CheckLevelRuler.Checked;
            settings.bLevelInDb = CheckLevelInDb.Checked;
            m_audioApi.DisplaySpectrumEnh.SettingsRulersSet(settings);
            Close();
        }
    }
}
