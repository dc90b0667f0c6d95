/*
 * Edits how the enhanced spectrum draws its waveform: line colour, line width and fill. On Load
 * the current settings are read from m_audioApi. Until OK, the colour lives only in
 * LabelLineColor's back colour. OK checks the width, writes all three settings back and closes,
 * while Cancel closes without writing.
 */
using System;
using System.Windows.Forms;

using AudioSoundEditorApi;

namespace SpectrumEnhanced
{
    /// <summary>
    /// How the waveform view is drawn: line colour and width, filled or not. The caller sets
    /// m_audioApi before showing the form; OK writes the edited settings back, Cancel does not.
    /// </summary>
    public class FormWave : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label LabelLineColor;
        public System.Windows.Forms.TextBox TextLineWidth;
        public System.Windows.Forms.CheckBox CheckFilled;
        public System.Windows.Forms.Button CommandOK;
        public System.Windows.Forms.Button CommandCancel;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.ColorDialog colorDialog1;

        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;

        public FormWave()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.LabelLineColor = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.TextLineWidth = new System.Windows.Forms.TextBox();
            this.CheckFilled = new System.Windows.Forms.CheckBox();
            this.CommandOK = new System.Windows.Forms.Button();
            this.CommandCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            this.Label1.Location = new System.Drawing.Point(16, 18);
            this.Label1.Size = new System.Drawing.Size(120, 16);
            this.Label1.Text = "Line colour (click)";
            this.LabelLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelLineColor.Location = new System.Drawing.Point(150, 16);
            this.LabelLineColor.Size = new System.Drawing.Size(40, 20);
            this.LabelLineColor.Click += new System.EventHandler(this.LabelLineColor_Click);
            this.Label2.Location = new System.Drawing.Point(16, 50);
            this.Label2.Size = new System.Drawing.Size(120, 16);
            this.Label2.Text = "Line width";
            this.TextLineWidth.Location = new System.Drawing.Point(150, 48);
            this.TextLineWidth.Size = new System.Drawing.Size(40, 20);
            this.CheckFilled.Location = new System.Drawing.Point(16, 80);
            this.CheckFilled.Size = new System.Drawing.Size(200, 20);
            this.CheckFilled.Text = "Filled waveform";
            this.CommandOK.Location = new System.Drawing.Point(16, 114);
            this.CommandOK.Size = new System.Drawing.Size(96, 28);
            this.CommandOK.Text = "OK";
            this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
            this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandCancel.Location = new System.Drawing.Point(120, 114);
            this.CommandCancel.Size = new System.Drawing.Size(96, 28);
            this.CommandCancel.Text = "Cancel";
            this.AcceptButton = this.CommandOK;
            this.CancelButton = this.CommandCancel;
            this.ClientSize = new System.Drawing.Size(232, 156);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.Label1, this.LabelLineColor, this.Label2, this.TextLineWidth, this.CheckFilled, this.CommandOK, this.CommandCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Waveform settings";
            this.Load += new System.EventHandler(this.FormWave_Load);
            this.ResumeLayout(false);
        }

        private void FormWave_Load(object sender, System.EventArgs e)
        {
            SPECTR_ENH_WAVE_SETTINGS settings = new SPECTR_ENH_WAVE_SETTINGS();
            m_audioApi.DisplaySpectrumEnh.SettingsWaveGet(ref settings);
            // The label's back colour holds the chosen colour: LabelLineColor_Click edits it and
            // CommandOK_Click reads it back.
            LabelLineColor.BackColor = settings.colorLine;
            TextLineWidth.Text = settings.nLineWidth.ToString();
            CheckFilled.Checked = settings.bFilled;
        }

        private void LabelLineColor_Click(object sender, System.EventArgs e)
        {
            // The colour dialog opens on the current colour, and a cancelled dialog leaves that
            // colour unchanged.
            colorDialog1.Color = LabelLineColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                LabelLineColor.BackColor = colorDialog1.Color;
        }

        private void CommandOK_Click(object sender, System.EventArgs e)
        {
            short nWidth;
            // The width must parse as a 16-bit value of at least 1. "3" passes, while "0", "-2",
            // "abc" or "40000" show the message and return before anything is written, so the form
            // stays open.
            if (!Int16.TryParse(TextLineWidth.Text, out nWidth) || nWidth < 1)
            {
                MessageBox.Show("Please, enter a line width higher than 0");
                return;
            }
            SPECTR_ENH_WAVE_SETTINGS settings = new SPECTR_ENH_WAVE_SETTINGS();
            settings.colorLine = LabelLineColor.BackColor;
            settings.nLineWidth = nWidth;
            settings.bFilled = CheckFilled.Checked;
            m_audioApi.DisplaySpectrumEnh.SettingsWaveSet(settings);
            Close();
        }
    }
}
