/*
 * Shows and edits the display settings of one waveform scroller window through the audio API. Load
 * fills the controls from three reads: the WSCROLLER_SETTINGS structure, the playback-on-scroll
 * state and the mouse-wheel sensitivity. OK checks four numeric text boxes, reads the structure
 * again, overwrites it with the control values, and writes it back together with the other two
 * settings. Color choices live only in the BackColor of five small labels until OK copies them
 * into the structure. The caller reads m_bCancel after the form closes to see whether Cancel or OK
 * ended it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AudioSoundEditorApi;

namespace WaveformAnalyzer
{
    public class FormScrollerSettings : Form
    {
        /// <summary>
        /// Win32 style calls, used only in Load to add ES_NUMBER to the style of the numeric text
        /// boxes.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr window, int index);

        /// <summary>
        /// GWL_STYLE selects the window style word; ES_NUMBER is the edit-control style bit that
        /// allows only digits to be typed.
        /// </summary>
        const int GWL_STYLE = -16;
	    const int ES_NUMBER = 0x2000;

        /// <summary>
        /// m_audioApi and m_hWndWaveformScroller must be set before the form is shown, because Load
        /// reads the current settings through them.
        /// </summary>
        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox4;
        private TextBox textBoxPlayLineTransp;
        private Label label16;
        private ComboBox comboBoxPlaybackLineDashCap;
        private Label label5;
        private ComboBox comboBoxPlaybackLineLowCap;
        private Label label9;
        private ComboBox comboBoxPlaybackLineHighCap;
        private Label label12;
        private CheckBox checkBoxPlaybackLine;
        private TextBox textBoxPlayLineWidth;
        private Label label2;
        private ComboBox comboBoxPlaybackLineDashStyle;
        private Label label13;
        private Button buttonCancel;
        private Button buttonOK;
        private GroupBox groupBox1;
        private Label label4;
        private Label labelPlaybackLine;
        private CheckBox checkBoxAppearance3d;
        private Label label7;
        private Label labelBorder;
        private Label label1;
        private Label labelWaveformLineCenter;
        private Label label3;
        private Label label6;
        private Label labelWaveformLinePeaks;
        private Label labelWaveformBackground;
        private GroupBox groupBox2;
        private TextBox textBoxWaveIntensity;
        private Label label8;
        private ComboBox comboBoxStereoMode;
        private Label label10;
        private ComboBox comboBoxUpdateSpeed;
        private Label label11;
        private GroupBox groupBox3;
        private CheckBox checkBoxWaveRanges;
        private CheckBox checkBoxHorizontalLines;
        private CheckBox checkBoxVerticalLines;
        /// <summary>
        /// Handle of the scroller window, passed as the first argument of every
        /// DisplayWaveformScroller call in this form.
        /// </summary>
        internal IntPtr m_hWndWaveformScroller;
        /// <summary>
        /// Set to true by Cancel, and to false by OK only after all values are checked and applied;
        /// both buttons then close the form.
        /// </summary>
        public bool m_bCancel;
        private CheckBox checkBoxUseHalfColor;
        private ColorDialog colorDialog1;
        private GroupBox groupBox5;
        private TextBox textBoxSensitivity;
        private Label label14;
        private CheckBox checkBoxEnablePlayOnScroll;
        /// <summary>
        /// Range 100 to 5000. It starts hidden and is shown only while the mouse-wheel check box is
        /// checked.
        /// </summary>
        private TrackBar trackBarMouseWheelSensitivity;
        private Label labelMouseWheelSens;
        private CheckBox checkBoxEnableWheel;

        /// <summary>
        /// Builds the controls only; the current values are read in Load, once the two API fields
        /// have been set.
        /// </summary>
        public FormScrollerSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The component container is disposed only on an explicit Dispose, not when called
            // from the finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. Besides positions, it wires the Click handlers of OK, Cancel and the
        /// five color labels, CheckedChanged on the wheel check box, Scroll and ValueChanged on the
        /// track bar, and Load. The track bar and its label start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxPlayLineTransp = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxPlaybackLineDashCap = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPlaybackLineLowCap = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxPlaybackLineHighCap = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxPlaybackLine = new System.Windows.Forms.CheckBox();
            this.textBoxPlayLineWidth = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxPlaybackLineDashStyle = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxUseHalfColor = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.labelBorder = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWaveformLineCenter = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelWaveformLinePeaks = new System.Windows.Forms.Label();
            this.labelWaveformBackground = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelPlaybackLine = new System.Windows.Forms.Label();
            this.checkBoxAppearance3d = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxUpdateSpeed = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxWaveIntensity = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxStereoMode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxWaveRanges = new System.Windows.Forms.CheckBox();
            this.checkBoxHorizontalLines = new System.Windows.Forms.CheckBox();
            this.checkBoxVerticalLines = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableWheel = new System.Windows.Forms.CheckBox();
            this.textBoxSensitivity = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxEnablePlayOnScroll = new System.Windows.Forms.CheckBox();
            this.trackBarMouseWheelSensitivity = new System.Windows.Forms.TrackBar();
            this.labelMouseWheelSens = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseWheelSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxPlayLineTransp);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.comboBoxPlaybackLineDashCap);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.comboBoxPlaybackLineLowCap);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.comboBoxPlaybackLineHighCap);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.checkBoxPlaybackLine);
            this.groupBox4.Controls.Add(this.textBoxPlayLineWidth);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.comboBoxPlaybackLineDashStyle);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(18, 479);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox4.Size = new System.Drawing.Size(1215, 128);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Playback position line";
            // 
            // textBoxPlayLineTransp
            // 
            this.textBoxPlayLineTransp.Location = new System.Drawing.Point(834, 77);
            this.textBoxPlayLineTransp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxPlayLineTransp.Name = "textBoxPlayLineTransp";
            this.textBoxPlayLineTransp.Size = new System.Drawing.Size(62, 26);
            this.textBoxPlayLineTransp.TabIndex = 40;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(684, 82);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(140, 20);
            this.label16.TabIndex = 39;
            this.label16.Text = "Transparent factor";
            // 
            // comboBoxPlaybackLineDashCap
            // 
            this.comboBoxPlaybackLineDashCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaybackLineDashCap.FormattingEnabled = true;
            this.comboBoxPlaybackLineDashCap.Location = new System.Drawing.Point(506, 66);
            this.comboBoxPlaybackLineDashCap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPlaybackLineDashCap.Name = "comboBoxPlaybackLineDashCap";
            this.comboBoxPlaybackLineDashCap.Size = new System.Drawing.Size(148, 28);
            this.comboBoxPlaybackLineDashCap.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(506, 42);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.TabIndex = 37;
            this.label5.Text = "Type of dash cap";
            // 
            // comboBoxPlaybackLineLowCap
            // 
            this.comboBoxPlaybackLineLowCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaybackLineLowCap.FormattingEnabled = true;
            this.comboBoxPlaybackLineLowCap.Location = new System.Drawing.Point(346, 66);
            this.comboBoxPlaybackLineLowCap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPlaybackLineLowCap.Name = "comboBoxPlaybackLineLowCap";
            this.comboBoxPlaybackLineLowCap.Size = new System.Drawing.Size(148, 28);
            this.comboBoxPlaybackLineLowCap.TabIndex = 36;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(346, 42);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 20);
            this.label9.TabIndex = 35;
            this.label9.Text = "Type of low cap";
            // 
            // comboBoxPlaybackLineHighCap
            // 
            this.comboBoxPlaybackLineHighCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaybackLineHighCap.FormattingEnabled = true;
            this.comboBoxPlaybackLineHighCap.Location = new System.Drawing.Point(188, 66);
            this.comboBoxPlaybackLineHighCap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPlaybackLineHighCap.Name = "comboBoxPlaybackLineHighCap";
            this.comboBoxPlaybackLineHighCap.Size = new System.Drawing.Size(148, 28);
            this.comboBoxPlaybackLineHighCap.TabIndex = 34;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(188, 42);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 20);
            this.label12.TabIndex = 33;
            this.label12.Text = "Type of high cap";
            // 
            // checkBoxPlaybackLine
            // 
            this.checkBoxPlaybackLine.AutoSize = true;
            this.checkBoxPlaybackLine.Location = new System.Drawing.Point(176, 0);
            this.checkBoxPlaybackLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxPlaybackLine.Name = "checkBoxPlaybackLine";
            this.checkBoxPlaybackLine.Size = new System.Drawing.Size(81, 24);
            this.checkBoxPlaybackLine.TabIndex = 32;
            this.checkBoxPlaybackLine.Text = "Visible";
            this.checkBoxPlaybackLine.UseVisualStyleBackColor = true;
            // 
            // textBoxPlayLineWidth
            // 
            this.textBoxPlayLineWidth.Location = new System.Drawing.Point(834, 37);
            this.textBoxPlayLineWidth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxPlayLineWidth.Name = "textBoxPlayLineWidth";
            this.textBoxPlayLineWidth.Size = new System.Drawing.Size(62, 26);
            this.textBoxPlayLineWidth.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(772, 42);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.TabIndex = 30;
            this.label2.Text = "Width";
            // 
            // comboBoxPlaybackLineDashStyle
            // 
            this.comboBoxPlaybackLineDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlaybackLineDashStyle.FormattingEnabled = true;
            this.comboBoxPlaybackLineDashStyle.Location = new System.Drawing.Point(24, 66);
            this.comboBoxPlaybackLineDashStyle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxPlaybackLineDashStyle.Name = "comboBoxPlaybackLineDashStyle";
            this.comboBoxPlaybackLineDashStyle.Size = new System.Drawing.Size(148, 28);
            this.comboBoxPlaybackLineDashStyle.TabIndex = 29;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 42);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 20);
            this.label13.TabIndex = 28;
            this.label13.Text = "Type of dash style";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(637, 634);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(141, 38);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(469, 634);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(141, 38);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxUseHalfColor);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labelBorder);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelWaveformLineCenter);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labelWaveformLinePeaks);
            this.groupBox1.Controls.Add(this.labelWaveformBackground);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.labelPlaybackLine);
            this.groupBox1.Location = new System.Drawing.Point(18, 18);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(290, 431);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Colors (click color rectangle to edit)";
            // 
            // checkBoxUseHalfColor
            // 
            this.checkBoxUseHalfColor.AutoSize = true;
            this.checkBoxUseHalfColor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUseHalfColor.Location = new System.Drawing.Point(45, 262);
            this.checkBoxUseHalfColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxUseHalfColor.Name = "checkBoxUseHalfColor";
            this.checkBoxUseHalfColor.Size = new System.Drawing.Size(202, 24);
            this.checkBoxUseHalfColor.TabIndex = 31;
            this.checkBoxUseHalfColor.Text = "Use half color for peaks";
            this.checkBoxUseHalfColor.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(27, 43);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(186, 25);
            this.label7.TabIndex = 26;
            this.label7.Text = "Border";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBorder
            // 
            this.labelBorder.BackColor = System.Drawing.Color.White;
            this.labelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBorder.ForeColor = System.Drawing.Color.Black;
            this.labelBorder.Location = new System.Drawing.Point(230, 43);
            this.labelBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(23, 24);
            this.labelBorder.TabIndex = 25;
            this.labelBorder.Click += new System.EventHandler(this.labelBorder_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 172);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 25);
            this.label1.TabIndex = 24;
            this.label1.Text = "Waveform line center";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWaveformLineCenter
            // 
            this.labelWaveformLineCenter.BackColor = System.Drawing.Color.White;
            this.labelWaveformLineCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWaveformLineCenter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelWaveformLineCenter.Location = new System.Drawing.Point(230, 172);
            this.labelWaveformLineCenter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWaveformLineCenter.Name = "labelWaveformLineCenter";
            this.labelWaveformLineCenter.Size = new System.Drawing.Size(23, 24);
            this.labelWaveformLineCenter.TabIndex = 23;
            this.labelWaveformLineCenter.Click += new System.EventHandler(this.labelWaveformLineCenter_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(27, 215);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 25);
            this.label3.TabIndex = 22;
            this.label3.Text = "Waveform line peaks";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(27, 129);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(186, 25);
            this.label6.TabIndex = 21;
            this.label6.Text = "Waveform background";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelWaveformLinePeaks
            // 
            this.labelWaveformLinePeaks.BackColor = System.Drawing.Color.White;
            this.labelWaveformLinePeaks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWaveformLinePeaks.ForeColor = System.Drawing.Color.Black;
            this.labelWaveformLinePeaks.Location = new System.Drawing.Point(230, 215);
            this.labelWaveformLinePeaks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWaveformLinePeaks.Name = "labelWaveformLinePeaks";
            this.labelWaveformLinePeaks.Size = new System.Drawing.Size(23, 24);
            this.labelWaveformLinePeaks.TabIndex = 20;
            this.labelWaveformLinePeaks.Click += new System.EventHandler(this.labelWaveformLinePeaks_Click);
            // 
            // labelWaveformBackground
            // 
            this.labelWaveformBackground.BackColor = System.Drawing.Color.White;
            this.labelWaveformBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWaveformBackground.ForeColor = System.Drawing.Color.Black;
            this.labelWaveformBackground.Location = new System.Drawing.Point(230, 129);
            this.labelWaveformBackground.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWaveformBackground.Name = "labelWaveformBackground";
            this.labelWaveformBackground.Size = new System.Drawing.Size(23, 24);
            this.labelWaveformBackground.TabIndex = 19;
            this.labelWaveformBackground.Click += new System.EventHandler(this.labelWaveformBackground_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 86);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(186, 25);
            this.label4.TabIndex = 12;
            this.label4.Text = "Playback position line";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPlaybackLine
            // 
            this.labelPlaybackLine.BackColor = System.Drawing.Color.White;
            this.labelPlaybackLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPlaybackLine.ForeColor = System.Drawing.Color.Black;
            this.labelPlaybackLine.Location = new System.Drawing.Point(230, 86);
            this.labelPlaybackLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPlaybackLine.Name = "labelPlaybackLine";
            this.labelPlaybackLine.Size = new System.Drawing.Size(23, 24);
            this.labelPlaybackLine.TabIndex = 3;
            this.labelPlaybackLine.Click += new System.EventHandler(this.labelPlaybackLine_Click);
            // 
            // checkBoxAppearance3d
            // 
            this.checkBoxAppearance3d.AutoSize = true;
            this.checkBoxAppearance3d.Location = new System.Drawing.Point(28, 52);
            this.checkBoxAppearance3d.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxAppearance3d.Name = "checkBoxAppearance3d";
            this.checkBoxAppearance3d.Size = new System.Drawing.Size(147, 24);
            this.checkBoxAppearance3d.TabIndex = 12;
            this.checkBoxAppearance3d.Text = "Appearance 3D";
            this.checkBoxAppearance3d.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxUpdateSpeed);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.textBoxWaveIntensity);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBoxStereoMode);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(316, 18);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(417, 433);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Visualization";
            // 
            // comboBoxUpdateSpeed
            // 
            this.comboBoxUpdateSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpdateSpeed.FormattingEnabled = true;
            this.comboBoxUpdateSpeed.Location = new System.Drawing.Point(30, 154);
            this.comboBoxUpdateSpeed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxUpdateSpeed.Name = "comboBoxUpdateSpeed";
            this.comboBoxUpdateSpeed.Size = new System.Drawing.Size(362, 28);
            this.comboBoxUpdateSpeed.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 129);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.TabIndex = 13;
            this.label11.Text = "Update speed";
            // 
            // textBoxWaveIntensity
            // 
            this.textBoxWaveIntensity.Location = new System.Drawing.Point(330, 215);
            this.textBoxWaveIntensity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxWaveIntensity.Name = "textBoxWaveIntensity";
            this.textBoxWaveIntensity.Size = new System.Drawing.Size(62, 26);
            this.textBoxWaveIntensity.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 220);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(216, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = "Waveform line intensity factor";
            // 
            // comboBoxStereoMode
            // 
            this.comboBoxStereoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStereoMode.FormattingEnabled = true;
            this.comboBoxStereoMode.Location = new System.Drawing.Point(30, 74);
            this.comboBoxStereoMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxStereoMode.Name = "comboBoxStereoMode";
            this.comboBoxStereoMode.Size = new System.Drawing.Size(362, 28);
            this.comboBoxStereoMode.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 49);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 20);
            this.label10.TabIndex = 3;
            this.label10.Text = "Stereo visualization mode";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxWaveRanges);
            this.groupBox3.Controls.Add(this.checkBoxHorizontalLines);
            this.groupBox3.Controls.Add(this.checkBoxVerticalLines);
            this.groupBox3.Location = new System.Drawing.Point(742, 23);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox3.Size = new System.Drawing.Size(387, 168);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Graphic items on scroller";
            // 
            // checkBoxWaveRanges
            // 
            this.checkBoxWaveRanges.AutoSize = true;
            this.checkBoxWaveRanges.Location = new System.Drawing.Point(27, 126);
            this.checkBoxWaveRanges.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxWaveRanges.Name = "checkBoxWaveRanges";
            this.checkBoxWaveRanges.Size = new System.Drawing.Size(128, 24);
            this.checkBoxWaveRanges.TabIndex = 2;
            this.checkBoxWaveRanges.Text = "Wave ranges";
            this.checkBoxWaveRanges.UseVisualStyleBackColor = true;
            // 
            // checkBoxHorizontalLines
            // 
            this.checkBoxHorizontalLines.AutoSize = true;
            this.checkBoxHorizontalLines.Location = new System.Drawing.Point(27, 83);
            this.checkBoxHorizontalLines.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxHorizontalLines.Name = "checkBoxHorizontalLines";
            this.checkBoxHorizontalLines.Size = new System.Drawing.Size(143, 24);
            this.checkBoxHorizontalLines.TabIndex = 1;
            this.checkBoxHorizontalLines.Text = "Horizontal lines";
            this.checkBoxHorizontalLines.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerticalLines
            // 
            this.checkBoxVerticalLines.AutoSize = true;
            this.checkBoxVerticalLines.Location = new System.Drawing.Point(27, 37);
            this.checkBoxVerticalLines.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxVerticalLines.Name = "checkBoxVerticalLines";
            this.checkBoxVerticalLines.Size = new System.Drawing.Size(124, 24);
            this.checkBoxVerticalLines.TabIndex = 0;
            this.checkBoxVerticalLines.Text = "Vertical lines";
            this.checkBoxVerticalLines.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxEnableWheel);
            this.groupBox5.Controls.Add(this.textBoxSensitivity);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.checkBoxEnablePlayOnScroll);
            this.groupBox5.Location = new System.Drawing.Point(742, 214);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox5.Size = new System.Drawing.Size(491, 237);
            this.groupBox5.TabIndex = 40;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Playback during manual scrolling";
            // 
            // checkBoxEnableWheel
            // 
            this.checkBoxEnableWheel.AutoSize = true;
            this.checkBoxEnableWheel.Location = new System.Drawing.Point(27, 125);
            this.checkBoxEnableWheel.Name = "checkBoxEnableWheel";
            this.checkBoxEnableWheel.Size = new System.Drawing.Size(243, 24);
            this.checkBoxEnableWheel.TabIndex = 31;
            this.checkBoxEnableWheel.Text = "Enable mouse wheel scrolling";
            this.checkBoxEnableWheel.UseVisualStyleBackColor = true;
            this.checkBoxEnableWheel.CheckedChanged += new System.EventHandler(this.checkBoxEnableWheel_CheckedChanged);
            // 
            // textBoxSensitivity
            // 
            this.textBoxSensitivity.Location = new System.Drawing.Point(274, 71);
            this.textBoxSensitivity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxSensitivity.Name = "textBoxSensitivity";
            this.textBoxSensitivity.Size = new System.Drawing.Size(94, 26);
            this.textBoxSensitivity.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(28, 74);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(214, 20);
            this.label14.TabIndex = 1;
            this.label14.Text = "Scroll sensitivity (percentage)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxEnablePlayOnScroll
            // 
            this.checkBoxEnablePlayOnScroll.AutoSize = true;
            this.checkBoxEnablePlayOnScroll.Location = new System.Drawing.Point(27, 31);
            this.checkBoxEnablePlayOnScroll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxEnablePlayOnScroll.Name = "checkBoxEnablePlayOnScroll";
            this.checkBoxEnablePlayOnScroll.Size = new System.Drawing.Size(316, 24);
            this.checkBoxEnablePlayOnScroll.TabIndex = 0;
            this.checkBoxEnablePlayOnScroll.Text = "Enable playback during manual scrolling";
            this.checkBoxEnablePlayOnScroll.UseVisualStyleBackColor = true;
            // 
            // trackBarMouseWheelSensitivity
            // 
            this.trackBarMouseWheelSensitivity.AutoSize = false;
            this.trackBarMouseWheelSensitivity.Location = new System.Drawing.Point(769, 408);
            this.trackBarMouseWheelSensitivity.Maximum = 5000;
            this.trackBarMouseWheelSensitivity.Minimum = 100;
            this.trackBarMouseWheelSensitivity.Name = "trackBarMouseWheelSensitivity";
            this.trackBarMouseWheelSensitivity.Size = new System.Drawing.Size(397, 43);
            this.trackBarMouseWheelSensitivity.TabIndex = 35;
            this.trackBarMouseWheelSensitivity.TickFrequency = 200;
            this.trackBarMouseWheelSensitivity.Value = 100;
            this.trackBarMouseWheelSensitivity.Visible = false;
            this.trackBarMouseWheelSensitivity.Scroll += new System.EventHandler(this.trackBarMouseWheelSensitivity_Scroll);
            this.trackBarMouseWheelSensitivity.ValueChanged += new System.EventHandler(this.trackBarMouseWheelSensitivity_ValueChanged);
            // 
            // labelMouseWheelSens
            // 
            this.labelMouseWheelSens.AutoSize = true;
            this.labelMouseWheelSens.Location = new System.Drawing.Point(769, 375);
            this.labelMouseWheelSens.Name = "labelMouseWheelSens";
            this.labelMouseWheelSens.Size = new System.Drawing.Size(181, 20);
            this.labelMouseWheelSens.TabIndex = 34;
            this.labelMouseWheelSens.Text = "Mouse wheel sensitivity: ";
            this.labelMouseWheelSens.Visible = false;
            // 
            // FormScrollerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 690);
            this.ControlBox = false;
            this.Controls.Add(this.trackBarMouseWheelSensitivity);
            this.Controls.Add(this.labelMouseWheelSens);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxAppearance3d);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormScrollerSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Waveform scroller settings";
            this.Load += new System.EventHandler(this.FormScrollerSettings_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseWheelSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Item order in each list must match the numeric values of the matching API enum, because
        /// the code casts enum values to SelectedIndex here and casts SelectedIndex back in
        /// buttonOK_Click. For example, an nUpdateSpeed of 1 selects "30 milliseconds".
        /// </summary>
        private void FormScrollerSettings_Load(object sender, EventArgs e)
        {
            comboBoxStereoMode.Items.Add("Both channels");
            comboBoxStereoMode.Items.Add("Left channel");
            comboBoxStereoMode.Items.Add("Right channel");
            comboBoxStereoMode.Items.Add("Mixed channels");
            comboBoxUpdateSpeed.Items.Add("15 milliseconds");
            comboBoxUpdateSpeed.Items.Add("30 milliseconds");
            comboBoxUpdateSpeed.Items.Add("45 milliseconds");
            comboBoxUpdateSpeed.Items.Add("60 milliseconds");
            comboBoxUpdateSpeed.Items.Add("75 milliseconds");
            comboBoxUpdateSpeed.Items.Add("90 milliseconds");
            comboBoxUpdateSpeed.Items.Add("105 milliseconds");

            comboBoxPlaybackLineDashStyle.Items.Add("Solid");
            comboBoxPlaybackLineDashStyle.Items.Add("Dashed");
            comboBoxPlaybackLineDashStyle.Items.Add("Dotted");
            comboBoxPlaybackLineDashStyle.Items.Add("Dash-Dot");
            comboBoxPlaybackLineDashStyle.Items.Add("Dash-Dot-Dot");
            comboBoxPlaybackLineDashStyle.SelectedIndex = 0;

            comboBoxPlaybackLineHighCap.Items.Add("Flat");
            comboBoxPlaybackLineHighCap.Items.Add("Square");
            comboBoxPlaybackLineHighCap.Items.Add("Round");
            comboBoxPlaybackLineHighCap.Items.Add("Triangle");
            comboBoxPlaybackLineHighCap.Items.Add("No anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Square anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Round anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Diamond anchor");
            comboBoxPlaybackLineHighCap.Items.Add("Arrow anchor");

            comboBoxPlaybackLineLowCap.Items.Add("Flat");
            comboBoxPlaybackLineLowCap.Items.Add("Square");
            comboBoxPlaybackLineLowCap.Items.Add("Round");
            comboBoxPlaybackLineLowCap.Items.Add("Triangle");
            comboBoxPlaybackLineLowCap.Items.Add("No anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Square anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Round anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Diamond anchor");
            comboBoxPlaybackLineLowCap.Items.Add("Arrow anchor");

            comboBoxPlaybackLineDashCap.Items.Add("Flat");
            comboBoxPlaybackLineDashCap.Items.Add("Round");
            comboBoxPlaybackLineDashCap.Items.Add("Triangle");


            // This first read fills every control below from the scroller's current state.
            WSCROLLER_SETTINGS settings = new WSCROLLER_SETTINGS();
            m_audioApi.DisplayWaveformScroller.SettingsGet(m_hWndWaveformScroller, ref settings);

            checkBoxAppearance3d.Checked = settings.bAppearance3d;
            checkBoxUseHalfColor.Checked = settings.bUseHalfColorsForPeaks;
            labelBorder.BackColor = settings.colorBorder;
            labelPlaybackLine.BackColor = settings.colorPositionLine;
            labelWaveformBackground.BackColor = settings.colorWaveBackground;
            labelWaveformLineCenter.BackColor = settings.colorWaveLineCenter;
            labelWaveformLinePeaks.BackColor = settings.colorWaveLinePeak;
            checkBoxPlaybackLine.Checked = settings.bPositionLineShow;
            textBoxPlayLineWidth.Text = settings.nPositionLineWidth.ToString();
            textBoxPlayLineTransp.Text = settings.nPositionLineTranspFactor.ToString();
            // If an enum value falls outside its list, for example 5 for the three dash caps,
            // setting SelectedIndex throws ArgumentOutOfRangeException.
            comboBoxPlaybackLineDashStyle.SelectedIndex = (int)settings.nPositionLineDashStyle;
            comboBoxPlaybackLineHighCap.SelectedIndex = (int) settings.nPositionLineHighCap;
            comboBoxPlaybackLineLowCap.SelectedIndex = (int) settings.nPositionLineLowCap;
            comboBoxPlaybackLineDashCap.SelectedIndex = (int) settings.nPositionLineDashCap;
            comboBoxStereoMode.SelectedIndex = (int) settings.nStereoVisualizationMode;
            comboBoxUpdateSpeed.SelectedIndex = (int) settings.nUpdateSpeed;
            textBoxWaveIntensity.Text = settings.nWaveLineIntensityFactor.ToString();

            // Each set bit checks its box. Clear bits leave the boxes at their designer default,
            // which is unchecked.
            if ((settings.nGraphicItemsMask & enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_VERT) != 0) checkBoxVerticalLines.Checked = true;
            if ((settings.nGraphicItemsMask & enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_HOR) != 0) checkBoxHorizontalLines.Checked = true;
            if ((settings.nGraphicItemsMask & enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_WAVERAGE) != 0) checkBoxWaveRanges.Checked = true;

            int nTimeMs = 100;
            bool bEnable = false;
            // The two locals are passed by ref and receive the scroller's enable flag and the time
            // value in milliseconds.
            m_audioApi.DisplayWaveformScroller.PlaybackOnScrollInfoGet(m_hWndWaveformScroller, ref bEnable, ref nTimeMs);
            textBoxSensitivity.Text = nTimeMs.ToString();
            checkBoxEnablePlayOnScroll.Checked = bEnable;

            int nMouseSens = 0; int nMouseDir = 0; float nMouseFrPercent = 0;
            m_audioApi.DisplayWaveformScroller.MouseWheelSensitivityGet(m_hWndWaveformScroller, ref nMouseSens, ref nMouseDir, ref nMouseFrPercent);

            // A sensitivity and direction that are both 0 count as wheel scrolling turned off, the
            // same pair buttonOK_Click writes to disable it.
            if (nMouseSens == 0 && nMouseDir == 0)
                checkBoxEnableWheel.Checked = false;
            else
            {
                // Checking the box raises CheckedChanged, which shows the track bar and its label.
                checkBoxEnableWheel.Checked = true;
                // Setting Value raises ValueChanged and refreshes the label. A value outside 100
                // to 5000 makes TrackBar throw ArgumentOutOfRangeException.
                trackBarMouseWheelSensitivity.Value = nMouseSens;
            }
            // Sets the label text even when the wheel is off. In that case the track bar keeps its
            // designer value of 100, so the text reads "Mouse wheel sensitivity: 100 ms".
            labelMouseWheelSens.Text = "Mouse wheel sensitivity: " + trackBarMouseWheelSensitivity.Value + " ms";

            // Reading Handle creates the native edit control if needed. The current style is ORed
            // with ES_NUMBER so the other style bits stay in place, and a minus sign cannot be
            // typed. OK still checks each value, because ES_NUMBER only filters typed characters.
            int nStyle = GetWindowLong(this.textBoxPlayLineWidth.Handle, GWL_STYLE);
            SetWindowLong(this.textBoxPlayLineWidth.Handle, GWL_STYLE, nStyle | ES_NUMBER);

            nStyle = GetWindowLong(this.textBoxWaveIntensity.Handle, GWL_STYLE);
            SetWindowLong(this.textBoxWaveIntensity.Handle, GWL_STYLE, nStyle | ES_NUMBER);

            nStyle = GetWindowLong(this.textBoxPlayLineTransp.Handle, GWL_STYLE);
            SetWindowLong(this.textBoxPlayLineTransp.Handle, GWL_STYLE, nStyle | ES_NUMBER);

            nStyle = GetWindowLong(this.textBoxSensitivity.Handle, GWL_STYLE);
            SetWindowLong(this.textBoxSensitivity.Handle, GWL_STYLE, nStyle | ES_NUMBER);

        }

        /// <summary>
        /// Checks the fields in a fixed order. At the first bad value it focuses and selects that
        /// box, shows a message and returns, so nothing is applied and the form stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Int16 nValue;
            // TryParse fails on empty text and on numbers above 32767, so "40000" gets the same
            // message as "150".
            if (!Int16.TryParse(textBoxWaveIntensity.Text, out nValue) || nValue < 0 || nValue > 100)
            {
                textBoxWaveIntensity.Focus();
                textBoxWaveIntensity.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number between 0 and 100");
                return;
            }

            if (!Int16.TryParse(textBoxPlayLineTransp.Text, out nValue) || nValue < 0 || nValue > 255)
            {
                textBoxPlayLineTransp.Focus();
                textBoxPlayLineTransp.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number between 0 and 255");
                return;
            }

            // Width has no upper limit here other than the Int16 maximum of 32767.
            if (!Int16.TryParse(textBoxPlayLineWidth.Text, out nValue) || nValue < 1)
            {
                textBoxPlayLineWidth.Focus();
                textBoxPlayLineWidth.SelectAll();
                MessageBox.Show("The specified value is not within the supported range. Please, enter a number higher than 0");
                return;
            }
            int nMilli;
            // This field is parsed as Int32, unlike the three Int16 fields above.
            if (!Int32.TryParse(textBoxSensitivity.Text, out nMilli) || nMilli < 10)
            {
                textBoxSensitivity.Focus();
                textBoxSensitivity.SelectAll();
                MessageBox.Show("Please, enter a value higher than 10");
                return;
            }

            // The structure is read again so that any fields this form does not show keep their
            // current values when it is written back.
            WSCROLLER_SETTINGS settings = new WSCROLLER_SETTINGS();
            m_audioApi.DisplayWaveformScroller.SettingsGet(m_hWndWaveformScroller, ref settings);

            settings.bUseHalfColorsForPeaks = checkBoxUseHalfColor.Checked;
            settings.bAppearance3d = checkBoxAppearance3d.Checked;
            settings.colorBorder = labelBorder.BackColor;
            settings.colorPositionLine = labelPlaybackLine.BackColor;
            settings.colorWaveBackground = labelWaveformBackground.BackColor;
            settings.colorWaveLineCenter = labelWaveformLineCenter.BackColor;
            settings.colorWaveLinePeak = labelWaveformLinePeaks.BackColor;
            settings.bPositionLineShow = checkBoxPlaybackLine.Checked;
            // These conversions cannot fail, because the same text already passed Int16.TryParse
            // above.
            settings.nPositionLineWidth = Convert.ToInt16(textBoxPlayLineWidth.Text);
            settings.nPositionLineTranspFactor = Convert.ToInt16(textBoxPlayLineTransp.Text);
            // SelectedIndex is cast straight to the enum, relying on the item order set up in
            // Load.
            settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)comboBoxPlaybackLineDashStyle.SelectedIndex;
            settings.nPositionLineHighCap = (enumLineCaps)comboBoxPlaybackLineHighCap.SelectedIndex;
            settings.nPositionLineLowCap =  (enumLineCaps)comboBoxPlaybackLineLowCap.SelectedIndex;
            settings.nPositionLineDashCap = (enumLineDashCaps)comboBoxPlaybackLineDashCap.SelectedIndex;
            settings.nStereoVisualizationMode = (enumWaveformStereoModes)comboBoxStereoMode.SelectedIndex;
            settings.nUpdateSpeed = (enumWaveScrollerAutoUpdate)comboBoxUpdateSpeed.SelectedIndex;
            settings.nWaveLineIntensityFactor = Convert.ToInt16(textBoxWaveIntensity.Text);
            // The mask is rebuilt from zero, so an unchecked item clears its bit. For example,
            // Vertical lines plus Wave ranges gives LINE_VERT | WAVERAGE.
            settings.nGraphicItemsMask = 0;
            if (checkBoxVerticalLines.Checked) settings.nGraphicItemsMask |= enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_VERT;
            if (checkBoxHorizontalLines.Checked) settings.nGraphicItemsMask |= enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_HOR;
            if (checkBoxWaveRanges.Checked) settings.nGraphicItemsMask |= enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_WAVERAGE;

            // The structure is written first; the playback-on-scroll and wheel settings go through
            // separate calls that do not use it.
            m_audioApi.DisplayWaveformScroller.SettingsSet(m_hWndWaveformScroller, settings);

            m_audioApi.DisplayWaveformScroller.PlaybackOnScrollEnable(m_hWndWaveformScroller, checkBoxEnablePlayOnScroll.Checked, nMilli);

            // When the wheel is enabled, the track bar value in milliseconds is sent with
            // direction 0 and 10 as the last argument. When it is disabled, sensitivity and
            // direction are both 0 with -1 as the last argument, which is the pair Load treats as
            // turned off.
            if (checkBoxEnableWheel.Checked)
            {
                m_audioApi.DisplayWaveformScroller.MouseWheelSensitivitySet(m_hWndWaveformScroller,
                    trackBarMouseWheelSensitivity.Value, 0, 10);
            } 
            else
            {
                m_audioApi.DisplayWaveformScroller.MouseWheelSensitivitySet(m_hWndWaveformScroller, 0, 0, -1);
            }

            // Set only after every API call above has returned.
            m_bCancel = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            m_bCancel = true;
            Close();
        }

        /// <summary>
        /// Opens the shared ColorDialog with the label's current color. On any result other than OK
        /// the label keeps its old color. Only the label changes here; buttonOK_Click later copies
        /// the color into the scroller.
        /// </summary>
        private void labelBorder_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelBorder.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if(result != DialogResult.OK) return;
            labelBorder.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern as labelBorder_Click, for the playback position line color.
        /// </summary>
        private void labelPlaybackLine_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelPlaybackLine.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if(result != DialogResult.OK) return;
            labelPlaybackLine.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern as labelBorder_Click, for the waveform background color.
        /// </summary>
        private void labelWaveformBackground_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelWaveformBackground.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK) return;
            labelWaveformBackground.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern as labelBorder_Click, for the waveform center line color.
        /// </summary>
        private void labelWaveformLineCenter_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelWaveformLineCenter.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK) return;
            labelWaveformLineCenter.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern as labelBorder_Click, for the waveform peak line color.
        /// </summary>
        private void labelWaveformLinePeaks_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = labelWaveformLinePeaks.BackColor;
            DialogResult result = colorDialog1.ShowDialog();
            if (result != DialogResult.OK) return;
            labelWaveformLinePeaks.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// The track bar and its label are visible only while wheel scrolling is enabled. This
        /// keeps the controls in step with the value buttonOK_Click will send.
        /// </summary>
        private void checkBoxEnableWheel_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableWheel.Checked)
            {
                this.trackBarMouseWheelSensitivity.Visible = true;
                this.labelMouseWheelSens.Visible = true;
            }
            else
            {
                this.trackBarMouseWheelSensitivity.Visible = false;
                this.labelMouseWheelSens.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the label while the user drags the track bar.
        /// </summary>
        private void trackBarMouseWheelSensitivity_Scroll(object sender, EventArgs e)
        {
            this.labelMouseWheelSens.Text = "Mouse wheel sensitivity: " + this.trackBarMouseWheelSensitivity.Value + " ms";
        }

        /// <summary>
        /// Sends value changes, including the one Load makes in code, through the same label
        /// update.
        /// </summary>
        private void trackBarMouseWheelSensitivity_ValueChanged(object sender, EventArgs e)
        {
            trackBarMouseWheelSensitivity_Scroll(sender, e);
        }
    }
}
