/*
 * Runs a modal dialog that creates a new text-to-speech item, or edits an existing one, on the
 * tracks board of the AudioSoundEditorApi instance that the caller assigns to m_audioApi. The
 * caller sets m_nSessionTracks, m_nSessionOffsetMs and m_nUniqueId before showing the form. An
 * m_nUniqueId of -1 means a new item; any other value names an existing item whose settings Load
 * copies into the controls. OK checks the amplitude and offset text, then either adds the item
 * from a string or a file, or writes each setting back to the existing item. It sets DialogResult
 * to OK only after the add or update has been done. The speaker assignment is held in m_nSpeaker
 * and is changed through a nested FormSpeakers dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TracksBoard
{
    public class FormSpeech : System.Windows.Forms.Form
    {
        // Win32 constants
        const int GWL_STYLE = (-16);
        const int ES_NUMBER = 0x2000;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);

        /// <summary>
        /// Must be assigned by the caller before the form loads, because Load calls through it at
        /// once.
        /// </summary>
        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
        /// <summary>
        /// Load fills ComboTrack with the items 0 to m_nSessionTracks-1 and then selects index 0,
        /// so this must be at least 1.
        /// </summary>
        public int m_nSessionTracks;
    	/// <summary>
    	/// Shown as the starting offset only when a new item is being created.
    	/// </summary>
    	public int m_nSessionOffsetMs;
    	/// <summary>
    	/// -1 selects create mode. After a successful add, OK stores the new item's id here.
    	/// </summary>
    	public int m_nUniqueId;
        /// <summary>
        /// Set by ItemSpeechTextGet in Load. In edit mode it decides whether OK writes back a
        /// speech string or a file pathname.
        /// </summary>
        private bool m_bIsFile;
        /// <summary>
        /// Read from the item in edit mode and written back on OK. For a new item it keeps its
        /// default value unless the speakers dialog changes it.
        /// </summary>
        private AudioSoundEditorApi.enumSpeakers m_nSpeaker;
        private System.ComponentModel.IContainer components = null;

        public FormSpeech()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the voice and track lists, then either prefills the offset (new item) or loads
        /// every setting of the existing item.
        /// </summary>
        private void FormSpeech_Load(System.Object sender, System.EventArgs e)
        {
            int nNumVoices = 0;
            m_audioApi.SpeechVoicesNumGet(ref nNumVoices);
            int i = 0;
            string strVoice = "";

            if (nNumVoices > 0)
            {
                for (i = 0; i < nNumVoices; i++)
                {
                    strVoice = m_audioApi.SpeechVoiceAttributeGet(i, AudioSoundEditorApi.enumSapiVoiceAttributes.SapiVoiceAttributeName) + " (";
                    strVoice += m_audioApi.SpeechVoiceAttributeGet(i, AudioSoundEditorApi.enumSapiVoiceAttributes.SapiVoiceAttributeGender) + " - ";
                    strVoice += m_audioApi.SpeechVoiceAttributeGet(i, AudioSoundEditorApi.enumSapiVoiceAttributes.SapiVoiceAttributeAge) + " - Language: ";
                    strVoice += m_audioApi.SpeechVoiceAttributeGet(i, AudioSoundEditorApi.enumSapiVoiceAttributes.SapiVoiceAttributeLanguage) + ")";
                    // Only the voice name is listed, in voice order, so a combo index equals the
                    // API voice index and can be passed straight back as the voice number.
                    ComboVoice.Items.Add(m_audioApi.SpeechVoiceAttributeGet(i, AudioSoundEditorApi.enumSapiVoiceAttributes.SapiVoiceAttributeName));
                }
                ComboVoice.SelectedIndex = 0;
                CommandOK.Enabled = true;
            }
            else
            {
                // With no voices installed, OK stays disabled and the dialog can only be
                // cancelled.
                System.Windows.Forms.MessageBox.Show("No Speech API voice is installed inside the system");
                CommandOK.Enabled = false;
            }

            // Each entry's text is its zero-based index, so SelectedIndex is the track number
            // itself.
            for (i = 0; i < m_nSessionTracks; i++)
            {
                ComboTrack.Items.Add(i.ToString());
            }
            ComboTrack.SelectedIndex = 0;
            // In create mode the designer defaults stay in place (amplitude "100", the sample
            // text). The early return also skips the ES_NUMBER styling at the end, so the
            // digits-only limit applies only when editing.
            if (m_nUniqueId == -1)
            {
                TextOffset.Text = m_nSessionOffsetMs.ToString();
                return;
            }
            else
            {
                string strText;
                TextFriendlyName.Text = m_audioApi.DisplayTracksBoard.ItemFriendlyNameGet(m_nUniqueId);
                // The returned string is either the spoken text or a file pathname, and m_bIsFile
                // reports which. The unused input field is cleared and disabled, so an existing
                // item keeps its source kind.
                strText = m_audioApi.DisplayTracksBoard.ItemSpeechTextGet(m_nUniqueId, ref m_bIsFile);
                if (m_bIsFile)
                {
                    TextPathname.Text = strText;
                    TextSpeechString.Text = "";
                    TextSpeechString.Enabled = false;
                    CommandBrowse.Enabled = true;
                }
                else
                {
                    TextPathname.Text = "";
                    TextPathname.Enabled = false;
                    TextSpeechString.Text = strText;
                    CommandBrowse.Enabled = false;
                }
                int nVoice = 0;
                m_audioApi.DisplayTracksBoard.ItemSpeechVoiceGet(m_nUniqueId, ref nVoice);
                // The stored voice number is used directly as the combo index, following the
                // one-to-one fill above.
                ComboVoice.SelectedIndex = nVoice;
                float fltAmplitude = 0;
                m_audioApi.DisplayTracksBoard.ItemAmplitudeGet(m_nUniqueId, ref fltAmplitude);
                // Amplitude is kept as a fraction and shown as a percentage, e.g. 0.5 is shown as
                // "50". OK divides by 100 again.
                TextAmplitude.Text = System.Convert.ToString(fltAmplitude * 100);

                int nTrack = 0;
                m_audioApi.DisplayTracksBoard.ItemTrackGet(m_nUniqueId, ref nTrack);
                ComboTrack.SelectedIndex = nTrack;

                int nOffsetMs = 0;
                m_audioApi.DisplayTracksBoard.ItemOffsetGet(m_nUniqueId, ref nOffsetMs);
                TextOffset.Text = System.Convert.ToString(nOffsetMs);

                bool bIsMuted = false;
                m_audioApi.DisplayTracksBoard.ItemMuteStateGet(m_nUniqueId, ref bIsMuted);
                checkBoxMuted.Checked = bIsMuted;

                m_audioApi.DisplayTracksBoard.ItemSpeakerGet(m_nUniqueId, ref m_nSpeaker);
            }
            // ORs ES_NUMBER into the current style rather than replacing it, so the box's other
            // style bits are kept.
            int nStyle = GetWindowLong(TextOffset.Handle, GWL_STYLE);
            SetWindowLong(TextOffset.Handle, GWL_STYLE, nStyle | ES_NUMBER);

            nStyle = GetWindowLong(TextAmplitude.Handle, GWL_STYLE);
            SetWindowLong(TextAmplitude.Handle, GWL_STYLE, nStyle | ES_NUMBER);
        }
        private void CommandBrowse_Click(System.Object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.Title = "Load a text file to speech";
            System.Windows.Forms.DialogResult nRet = openFileDialog1.ShowDialog();
            // Cancelling leaves both the pathname and the text fields unchanged.
            if (nRet == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            TextPathname.Text = openFileDialog1.FileName;
            // Clearing the string matters in create mode: OK checks the string first, so a
            // leftover string would win over the chosen file.
            TextSpeechString.Text = "";
        }
        private void CommandOK_Click(System.Object sender, System.EventArgs e)
        {
            float fltAmplitude;
            // Parsed with the current culture. A decimal percentage is accepted, e.g. "75" or
            // "12.5".
            if (!float.TryParse(TextAmplitude.Text, out fltAmplitude))
            {
                TextAmplitude.Focus();
                TextAmplitude.SelectAll();
                MessageBox.Show("Please, enter a valid amplitude in percentage");
                return;
            }
            // Converts the percentage to a fraction, e.g. 75 becomes 0.75.
            fltAmplitude /= 100;
            // Empty or non-numeric text, or a value beyond the Int32 range, keeps the dialog open.
            int nOffsetMs;
            if (!int.TryParse(TextOffset.Text, out nOffsetMs))
            {
                TextOffset.Focus();
                TextOffset.SelectAll();
                MessageBox.Show("Please, enter a valid offset in milliseconds");
                return;
            }

            int nUniqueId = 0;
            string strFriendlyName = TextFriendlyName.Text;
            // Create mode: a non-empty string takes precedence over a pathname when both are
            // filled.
            if (m_nUniqueId == -1)
            {
                string strText = TextSpeechString.Text;
                string strPathname = TextPathname.Text;
                AudioSoundEditorApi.enumErrorCodes nRet = AudioSoundEditorApi.enumErrorCodes.ERROR_NOERROR;
                if (strText.Length > 0)
                {
                    if (strFriendlyName.Length == 0)
                    {
                        // Builds a default friendly name from the text, e.g. 45 characters become
                        // the first 30 plus "...". Text of exactly 30 characters also gets "...",
                        // while 29 characters are used as they are.
                        if (strText.Length >= 30)
                        {
                            strFriendlyName = TextSpeechString.Text.Substring(0, 30) + "...";
                        }
                        else
                        {
                            strFriendlyName = strText;
                        }
                    }
                    // Track and voice are passed as the zero-based combo indexes. The new item's
                    // id comes back in nUniqueId.
                    nRet = m_audioApi.DisplayTracksBoard.ItemSpeechFromStringAdd(strFriendlyName, ComboTrack.SelectedIndex,
                        strText, ComboVoice.SelectedIndex, true, nOffsetMs, ref nUniqueId);
                }
                else if (strPathname.Length > 0)
                {
                    // The file's name without its folder, whether browsed or typed.
                    if (TextFriendlyName.Text == "")
                    {
                        strFriendlyName = System.IO.Path.GetFileName(strPathname);
                    }
                    nRet = m_audioApi.DisplayTracksBoard.ItemSpeechFromFileAdd(strFriendlyName, ComboTrack.SelectedIndex,
                        strPathname, ComboVoice.SelectedIndex, true, nOffsetMs, ref nUniqueId);
                }
                else
                {
                    MessageBox.Show("Please enter a string of text to speech or a pathname");
                    // OK sets no DialogResult of its own, so returning keeps the dialog open for
                    // the user to correct the input.
                    return;
                }
                // Amplitude, mute state and speaker are applied only after a successful add,
                // because they need the new item's id.
                if (nRet == AudioSoundEditorApi.enumErrorCodes.ERROR_NOERROR)
                {
                    m_nUniqueId = nUniqueId;		//this public member will be read by the calling window
                    m_audioApi.DisplayTracksBoard.ItemAmplitudeSet(m_nUniqueId, fltAmplitude, false);
                    m_audioApi.DisplayTracksBoard.ItemMuteStateSet(m_nUniqueId, checkBoxMuted.Checked);
                    m_audioApi.DisplayTracksBoard.ItemSpeakerSet(m_nUniqueId, m_nSpeaker);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The dialog stays open and m_nUniqueId remains -1, so a later OK tries the
                    // add again.
                    MessageBox.Show("Cannot create the stream due to error " + nRet);
                }
            }
            else
            {
                // Edit mode: the friendly name is written before the text or pathname is checked,
                // so it is stored even when the check below returns early.
                string strText = TextSpeechString.Text;
                string strPathname = TextPathname.Text;
                m_audioApi.DisplayTracksBoard.ItemFriendlyNameSet(m_nUniqueId, strFriendlyName);
                // Which field is checked depends on the source kind found in Load, not on which
                // field the user filled.
                if (m_bIsFile == false)
                {
                    if (strText.Length > 0)
                    {
                        m_audioApi.DisplayTracksBoard.ItemSpeechStringSet(m_nUniqueId, strText);
                    }
                    else
                    {
                        MessageBox.Show("Please enter a string of text to speech");
                        return;
                    }
                }
                else
                {
                    if (strPathname.Length > 0)
                    {
                        m_audioApi.DisplayTracksBoard.ItemSpeechFileSet(m_nUniqueId, strPathname);
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid pathname");
                        return;
                    }
                }
                // The remaining settings are written one by one, and their return values are not
                // checked before OK is set.
                m_audioApi.DisplayTracksBoard.ItemSpeechVoiceSet(m_nUniqueId, ComboVoice.SelectedIndex);
                m_audioApi.DisplayTracksBoard.ItemAmplitudeSet(m_nUniqueId, fltAmplitude, false);
                m_audioApi.DisplayTracksBoard.ItemTrackSet(m_nUniqueId, ComboTrack.SelectedIndex);
                m_audioApi.DisplayTracksBoard.ItemOffsetSet(m_nUniqueId, nOffsetMs);
                m_audioApi.DisplayTracksBoard.ItemMuteStateSet(m_nUniqueId, checkBoxMuted.Checked);
                m_audioApi.DisplayTracksBoard.ItemSpeakerSet(m_nUniqueId, m_nSpeaker);
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// CommandCancel carries DialogResult.Cancel and is the form's CancelButton, so both the
        /// button and Escape end the dialog with Cancel.
        /// </summary>
        private void CommandCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Passes the current speaker to FormSpeakers and keeps its choice only when that dialog is
        /// not cancelled. The choice is applied to the item on OK.
        /// </summary>
        private void buttonSpeakers_Click(System.Object sender, System.EventArgs e)
        {
            FormSpeakers formSpeakers = new FormSpeakers();
            formSpeakers.m_audioApi = m_audioApi;
            formSpeakers.m_nSpeaker = m_nSpeaker;
            if (formSpeakers.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            m_nSpeaker = formSpeakers.m_nSpeaker;
        }
        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: it creates the controls, wires the Click handlers and Load, hides the
        /// control box and sets CommandCancel as CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextFriendlyName = new System.Windows.Forms.TextBox();
            this.ComboTrack = new System.Windows.Forms.ComboBox();
            this.TextSpeechString = new System.Windows.Forms.TextBox();
            this.TextAmplitude = new System.Windows.Forms.TextBox();
            this.ComboVoice = new System.Windows.Forms.ComboBox();
            this.TextPathname = new System.Windows.Forms.TextBox();
            this.CommandBrowse = new System.Windows.Forms.Button();
            this.CommandOK = new System.Windows.Forms.Button();
            this.CommandCancel = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.LabelDestTrack = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.TextOffset = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxMuted = new System.Windows.Forms.CheckBox();
            this.buttonSpeakers = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TextFriendlyName
            // 
            this.TextFriendlyName.AcceptsReturn = true;
            this.TextFriendlyName.BackColor = System.Drawing.SystemColors.Window;
            this.TextFriendlyName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextFriendlyName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextFriendlyName.Location = new System.Drawing.Point(196, 16);
            this.TextFriendlyName.MaxLength = 0;
            this.TextFriendlyName.Name = "TextFriendlyName";
            this.TextFriendlyName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextFriendlyName.Size = new System.Drawing.Size(401, 20);
            this.TextFriendlyName.TabIndex = 1;
            // 
            // ComboTrack
            // 
            this.ComboTrack.BackColor = System.Drawing.SystemColors.Window;
            this.ComboTrack.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboTrack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboTrack.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboTrack.Location = new System.Drawing.Point(196, 200);
            this.ComboTrack.Name = "ComboTrack";
            this.ComboTrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboTrack.Size = new System.Drawing.Size(201, 21);
            this.ComboTrack.TabIndex = 12;
            // 
            // TextSpeechString
            // 
            this.TextSpeechString.AcceptsReturn = true;
            this.TextSpeechString.BackColor = System.Drawing.SystemColors.Window;
            this.TextSpeechString.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextSpeechString.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextSpeechString.Location = new System.Drawing.Point(196, 56);
            this.TextSpeechString.MaxLength = 0;
            this.TextSpeechString.Name = "TextSpeechString";
            this.TextSpeechString.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextSpeechString.Size = new System.Drawing.Size(401, 20);
            this.TextSpeechString.TabIndex = 3;
            this.TextSpeechString.Text = "This is a simple text";
            // 
            // TextAmplitude
            // 
            this.TextAmplitude.AcceptsReturn = true;
            this.TextAmplitude.BackColor = System.Drawing.SystemColors.Window;
            this.TextAmplitude.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextAmplitude.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextAmplitude.Location = new System.Drawing.Point(196, 165);
            this.TextAmplitude.MaxLength = 0;
            this.TextAmplitude.Name = "TextAmplitude";
            this.TextAmplitude.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextAmplitude.Size = new System.Drawing.Size(201, 20);
            this.TextAmplitude.TabIndex = 10;
            this.TextAmplitude.Text = "100";
            // 
            // ComboVoice
            // 
            this.ComboVoice.BackColor = System.Drawing.SystemColors.Window;
            this.ComboVoice.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboVoice.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboVoice.Location = new System.Drawing.Point(196, 127);
            this.ComboVoice.Name = "ComboVoice";
            this.ComboVoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboVoice.Size = new System.Drawing.Size(201, 21);
            this.ComboVoice.TabIndex = 8;
            // 
            // TextPathname
            // 
            this.TextPathname.AcceptsReturn = true;
            this.TextPathname.BackColor = System.Drawing.SystemColors.Window;
            this.TextPathname.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextPathname.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextPathname.Location = new System.Drawing.Point(196, 92);
            this.TextPathname.MaxLength = 0;
            this.TextPathname.Name = "TextPathname";
            this.TextPathname.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextPathname.Size = new System.Drawing.Size(401, 20);
            this.TextPathname.TabIndex = 5;
            // 
            // CommandBrowse
            // 
            this.CommandBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.CommandBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandBrowse.Location = new System.Drawing.Point(603, 89);
            this.CommandBrowse.Name = "CommandBrowse";
            this.CommandBrowse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandBrowse.Size = new System.Drawing.Size(72, 26);
            this.CommandBrowse.TabIndex = 6;
            this.CommandBrowse.Text = "Browse...";
            this.CommandBrowse.UseVisualStyleBackColor = false;
            this.CommandBrowse.Click += new System.EventHandler(this.CommandBrowse_Click);
            // 
            // CommandOK
            // 
            this.CommandOK.BackColor = System.Drawing.SystemColors.Control;
            this.CommandOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandOK.Location = new System.Drawing.Point(219, 319);
            this.CommandOK.Name = "CommandOK";
            this.CommandOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandOK.Size = new System.Drawing.Size(113, 33);
            this.CommandOK.TabIndex = 15;
            this.CommandOK.Text = "OK";
            this.CommandOK.UseVisualStyleBackColor = false;
            this.CommandOK.Click += new System.EventHandler(this.CommandOK_Click);
            // 
            // CommandCancel
            // 
            this.CommandCancel.BackColor = System.Drawing.SystemColors.Control;
            this.CommandCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandCancel.Location = new System.Drawing.Point(363, 319);
            this.CommandCancel.Name = "CommandCancel";
            this.CommandCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandCancel.Size = new System.Drawing.Size(113, 33);
            this.CommandCancel.TabIndex = 16;
            this.CommandCancel.Text = "Cancel";
            this.CommandCancel.UseVisualStyleBackColor = false;
            this.CommandCancel.Click += new System.EventHandler(this.CommandCancel_Click);
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.SystemColors.Control;
            this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(12, 17);
            this.Label5.Name = "Label5";
            this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label5.Size = new System.Drawing.Size(169, 17);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "Friendly name";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LabelDestTrack
            // 
            this.LabelDestTrack.BackColor = System.Drawing.SystemColors.Control;
            this.LabelDestTrack.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelDestTrack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelDestTrack.Location = new System.Drawing.Point(12, 202);
            this.LabelDestTrack.Name = "LabelDestTrack";
            this.LabelDestTrack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelDestTrack.Size = new System.Drawing.Size(169, 17);
            this.LabelDestTrack.TabIndex = 11;
            this.LabelDestTrack.Text = "Destination track";
            this.LabelDestTrack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(12, 57);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(169, 17);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "String of text to speech";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 166);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(169, 17);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "Amplitude in percentage";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(12, 130);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(169, 17);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "Speaking voice";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(12, 89);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(169, 17);
            this.Label4.TabIndex = 4;
            this.Label4.Text = "File of text to speech";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TextOffset
            // 
            this.TextOffset.AcceptsReturn = true;
            this.TextOffset.BackColor = System.Drawing.SystemColors.Window;
            this.TextOffset.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextOffset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextOffset.Location = new System.Drawing.Point(196, 240);
            this.TextOffset.MaxLength = 0;
            this.TextOffset.Name = "TextOffset";
            this.TextOffset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextOffset.Size = new System.Drawing.Size(201, 20);
            this.TextOffset.TabIndex = 14;
            this.TextOffset.Text = "0";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(12, 241);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(169, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "Offset in milliseconds";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxMuted
            // 
            this.checkBoxMuted.AutoSize = true;
            this.checkBoxMuted.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxMuted.Location = new System.Drawing.Point(152, 278);
            this.checkBoxMuted.Name = "checkBoxMuted";
            this.checkBoxMuted.Size = new System.Drawing.Size(56, 17);
            this.checkBoxMuted.TabIndex = 69;
            this.checkBoxMuted.Text = "Muted";
            this.checkBoxMuted.UseVisualStyleBackColor = true;
            // 
            // buttonSpeakers
            // 
            this.buttonSpeakers.Location = new System.Drawing.Point(454, 195);
            this.buttonSpeakers.Name = "buttonSpeakers";
            this.buttonSpeakers.Size = new System.Drawing.Size(143, 29);
            this.buttonSpeakers.TabIndex = 72;
            this.buttonSpeakers.Text = "Speakers assignment...";
            this.buttonSpeakers.UseVisualStyleBackColor = true;
            this.buttonSpeakers.Click += new System.EventHandler(this.buttonSpeakers_Click);
            // 
            // FormSpeech
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CommandCancel;
            this.ClientSize = new System.Drawing.Size(694, 364);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSpeakers);
            this.Controls.Add(this.checkBoxMuted);
            this.Controls.Add(this.TextOffset);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TextFriendlyName);
            this.Controls.Add(this.ComboTrack);
            this.Controls.Add(this.TextSpeechString);
            this.Controls.Add(this.TextAmplitude);
            this.Controls.Add(this.ComboVoice);
            this.Controls.Add(this.TextPathname);
            this.Controls.Add(this.CommandBrowse);
            this.Controls.Add(this.CommandOK);
            this.Controls.Add(this.CommandCancel);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.LabelDestTrack);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label4);
            this.Name = "FormSpeech";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add text to speech item to sound composer session";
            this.Load += new System.EventHandler(this.FormSpeech_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Designer controls. The public ones can be read by the calling window after the dialog
        /// closes.
        /// </summary>
        public System.Windows.Forms.TextBox TextFriendlyName;
        public System.Windows.Forms.ComboBox ComboTrack;
        public System.Windows.Forms.TextBox TextSpeechString;
        public System.Windows.Forms.TextBox TextAmplitude;
        public System.Windows.Forms.ComboBox ComboVoice;
        public System.Windows.Forms.TextBox TextPathname;
        public System.Windows.Forms.Button CommandBrowse;
        public System.Windows.Forms.Button CommandOK;
        public System.Windows.Forms.Button CommandCancel;
        public System.Windows.Forms.Label Label5;
        public System.Windows.Forms.Label LabelDestTrack;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.Windows.Forms.TextBox TextOffset;
        public System.Windows.Forms.Label label6;
        private CheckBox checkBoxMuted;
        private Button buttonSpeakers;
    }
}
