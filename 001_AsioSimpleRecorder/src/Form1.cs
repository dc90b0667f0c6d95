/*
 * Builds a Windows Forms recorder that captures several channels from an ASIO input device through
 * AudioSoundRecorderApi and writes them to a file in the chosen output format. Form1_Load sets the
 * driver type, starts the recording engine and registers the callbacks. It then fills the device
 * and format combos and creates 18 native graphic bars (left, right and 16 per-channel meters)
 * before selecting the first device, because the selection handlers already use those bars.
 * Selecting a device restarts ASIO and rebuilds the channel combo and meter visibility, and
 * selecting a format rebuilds the encode mode list and output extension. Start copies the format
 * choices into the shared static recorder, checks the channel count against the per-format limit
 * and begins recording, while recorder and VU callbacks are re-run on the UI thread to update
 * buttons, labels and meters.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AsioSimpleRecorder
{
public class Form1 : System.Windows.Forms.Form
{
	/// <summary>
	/// Written only by SetOutputFormatAndEncodeMode (6 for AAC, 8 for every other format) and read
	/// by the start button to reject channel counts above it.
	/// </summary>
	private short m_nMaxChannels = 8; // Used to jail the maximum number of recording channels according to the format used (see the comobBoxChanged event)

	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.ComboBox comboBoxEncodeModes;
	private System.Windows.Forms.ComboBox comboBoxOutputFormats;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.ComboBox comboInputChannels;
	private System.Windows.Forms.ComboBox comboInputDevices;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Button buttonStopRecording;
	private System.Windows.Forms.Button buttonStartRecording;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label labelVuMeterRight;
	private System.Windows.Forms.Label labelVuMeterLeft;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TrackBar trackBarInputVolume;
	private System.Windows.Forms.Label labelDuration;
	private System.Windows.Forms.Label labelSize;
	private System.Windows.Forms.GroupBox groupBoxChans;
	private System.Windows.Forms.Label labelChan1;
	private System.Windows.Forms.Label labelChanVu1;
	private System.Windows.Forms.Label labelChanVu16;
	private System.Windows.Forms.Label labelChan16;
	private System.Windows.Forms.Label labelChanVu15;
	private System.Windows.Forms.Label labelChan15;
	private System.Windows.Forms.Label labelChanVu14;
	private System.Windows.Forms.Label labelChan14;
	private System.Windows.Forms.Label labelChanVu13;
	private System.Windows.Forms.Label labelChan13;
	private System.Windows.Forms.Label labelChanVu12;
	private System.Windows.Forms.Label labelChan12;
	private System.Windows.Forms.Label labelChanVu11;
	private System.Windows.Forms.Label labelChan11;
	private System.Windows.Forms.Label labelChanVu10;
	private System.Windows.Forms.Label labelChan10;
	private System.Windows.Forms.Label labelChanVu9;
	private System.Windows.Forms.Label labelChan9;
	private System.Windows.Forms.Label labelChanVu8;
	private System.Windows.Forms.Label labelChan8;
	private System.Windows.Forms.Label labelChanVu7;
	private System.Windows.Forms.Label labelChan7;
	private System.Windows.Forms.Label labelChanVu6;
	private System.Windows.Forms.Label labelChan6;
	private System.Windows.Forms.Label labelChanVu5;
	private System.Windows.Forms.Label labelChan5;
	private System.Windows.Forms.Label labelChanVu4;
	private System.Windows.Forms.Label labelChan4;
	private System.Windows.Forms.Label labelChanVu3;
	private System.Windows.Forms.Label labelChan3;
	private System.Windows.Forms.Label labelChanVu2;
    private System.Windows.Forms.Label labelChan2;

	/// <summary>
	/// Full output path built at start as the Personal folder plus "\SimpleRecord" plus
	/// m_strOutputExtension; shown in the success message when recording stops.
	/// </summary>
	private string m_strOutputPathname;
	/// <summary>
	/// Set by UpdateEncodeModes for the selected format, for example ".wav" or ".m4a"; it stays at
	/// its last value for formats that have no case there.
	/// </summary>
	private string m_strOutputExtension;
	/// <summary>
	/// Index of the input device whose channel count drives the channel combo and meter visibility;
	/// updated in comboInputDevices_SelectedIndexChanged before UpdateInputCombos reads it.
	/// </summary>
	private short m_nCurrInputDevice;
	/// <summary>
	/// Native bar handles returned by CreateVuMeter; the VU callback feeds them the left and right
	/// peaks, and they are zeroed when recording stops.
	/// </summary>
	private System.IntPtr m_hWndVuMeterLeft;
	private System.IntPtr m_hWndVuMeterRight;

	/// <summary>
	/// Both label arrays hold 16 entries in channel order, so index i in each array, and in
	/// m_hWndVuMeterChans, refers to the same input channel.
	/// </summary>
	private System.Windows.Forms.Label[] m_labelChans;
	private System.Windows.Forms.Label[] m_labelChanVu;
	/// <summary>
	/// One native bar handle per channel, created in Form1_Load from the matching m_labelChanVu
	/// label and shown or hidden by DisplayVuMeters.
	/// </summary>
	private System.IntPtr[] m_hWndVuMeterChans;
	private System.Windows.Forms.TextBox textBoxChannels;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TrackBar trackBarAmplifyFactor;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label labelAmplifierFactor;




	// The AudioSoundRecorderApi object to accomplish the multi-format capturing session
	private static AudioSoundRecorderApi.AudioSoundRecorderApiObj  m_audioRecorderAPI = new AudioSoundRecorderApi.AudioSoundRecorderApiObj();

	// Declare the event-handling functions (called by the AudioSoundRecorderApiDotNet ActiveX Control)
	private AudioSoundRecorderApi.CallbackForRecorderEvents addrRecorderCallback;
	/// <summary>
	/// Both delegates are kept in fields so they stay reachable for as long as the form does, while
	/// the recorder holds them after PredisposeCallbacks.
	/// </summary>
	private AudioSoundRecorderApi.CallbackVuMeterValueChange addrCallbackVuMeterValueChange;

	public Form1()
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
		// Only the designer components container is released here; the recorder itself is disposed
		// in Form1_Closing.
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.labelDuration = new System.Windows.Forms.Label();
        this.labelSize = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBoxEncodeModes = new System.Windows.Forms.ComboBox();
        this.comboBoxOutputFormats = new System.Windows.Forms.ComboBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.textBoxChannels = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.trackBarInputVolume = new System.Windows.Forms.TrackBar();
        this.comboInputChannels = new System.Windows.Forms.ComboBox();
        this.comboInputDevices = new System.Windows.Forms.ComboBox();
        this.label12 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.buttonStopRecording = new System.Windows.Forms.Button();
        this.buttonStartRecording = new System.Windows.Forms.Button();
        this.labelVuMeterRight = new System.Windows.Forms.Label();
        this.labelVuMeterLeft = new System.Windows.Forms.Label();
        this.groupBoxChans = new System.Windows.Forms.GroupBox();
        this.labelAmplifierFactor = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.trackBarAmplifyFactor = new System.Windows.Forms.TrackBar();
        this.labelChanVu16 = new System.Windows.Forms.Label();
        this.labelChan16 = new System.Windows.Forms.Label();
        this.labelChanVu15 = new System.Windows.Forms.Label();
        this.labelChan15 = new System.Windows.Forms.Label();
        this.labelChanVu14 = new System.Windows.Forms.Label();
        this.labelChan14 = new System.Windows.Forms.Label();
        this.labelChanVu13 = new System.Windows.Forms.Label();
        this.labelChan13 = new System.Windows.Forms.Label();
        this.labelChanVu12 = new System.Windows.Forms.Label();
        this.labelChan12 = new System.Windows.Forms.Label();
        this.labelChanVu11 = new System.Windows.Forms.Label();
        this.labelChan11 = new System.Windows.Forms.Label();
        this.labelChanVu10 = new System.Windows.Forms.Label();
        this.labelChan10 = new System.Windows.Forms.Label();
        this.labelChanVu9 = new System.Windows.Forms.Label();
        this.labelChan9 = new System.Windows.Forms.Label();
        this.labelChanVu8 = new System.Windows.Forms.Label();
        this.labelChan8 = new System.Windows.Forms.Label();
        this.labelChanVu7 = new System.Windows.Forms.Label();
        this.labelChan7 = new System.Windows.Forms.Label();
        this.labelChanVu6 = new System.Windows.Forms.Label();
        this.labelChan6 = new System.Windows.Forms.Label();
        this.labelChanVu5 = new System.Windows.Forms.Label();
        this.labelChan5 = new System.Windows.Forms.Label();
        this.labelChanVu4 = new System.Windows.Forms.Label();
        this.labelChan4 = new System.Windows.Forms.Label();
        this.labelChanVu3 = new System.Windows.Forms.Label();
        this.labelChan3 = new System.Windows.Forms.Label();
        this.labelChanVu2 = new System.Windows.Forms.Label();
        this.labelChan2 = new System.Windows.Forms.Label();
        this.labelChanVu1 = new System.Windows.Forms.Label();
        this.labelChan1 = new System.Windows.Forms.Label();
        this.groupBox3.SuspendLayout();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarInputVolume)).BeginInit();
        this.groupBoxChans.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarAmplifyFactor)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.labelDuration);
        this.groupBox3.Controls.Add(this.labelSize);
        this.groupBox3.Controls.Add(this.label2);
        this.groupBox3.Controls.Add(this.label1);
        this.groupBox3.Controls.Add(this.comboBoxEncodeModes);
        this.groupBox3.Controls.Add(this.comboBoxOutputFormats);
        this.groupBox3.Location = new System.Drawing.Point(344, 56);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(288, 186);
        this.groupBox3.TabIndex = 74;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Output format settings";
        // 
        // labelDuration
        // 
        this.labelDuration.Location = new System.Drawing.Point(64, 152);
        this.labelDuration.Name = "labelDuration";
        this.labelDuration.Size = new System.Drawing.Size(160, 16);
        this.labelDuration.TabIndex = 76;
        this.labelDuration.Text = "Duration: 00:00.000";
        this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelSize
        // 
        this.labelSize.Location = new System.Drawing.Point(24, 128);
        this.labelSize.Name = "labelSize";
        this.labelSize.Size = new System.Drawing.Size(240, 16);
        this.labelSize.TabIndex = 75;
        this.labelSize.Text = "Recording size in bytes: 0";
        this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(16, 72);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(184, 16);
        this.label2.TabIndex = 74;
        this.label2.Text = "Encode mode";
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(16, 24);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(136, 16);
        this.label1.TabIndex = 73;
        this.label1.Text = "Sound format";
        // 
        // comboBoxEncodeModes
        // 
        this.comboBoxEncodeModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxEncodeModes.Location = new System.Drawing.Point(16, 88);
        this.comboBoxEncodeModes.Name = "comboBoxEncodeModes";
        this.comboBoxEncodeModes.Size = new System.Drawing.Size(264, 21);
        this.comboBoxEncodeModes.TabIndex = 72;
        // 
        // comboBoxOutputFormats
        // 
        this.comboBoxOutputFormats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxOutputFormats.Location = new System.Drawing.Point(16, 40);
        this.comboBoxOutputFormats.Name = "comboBoxOutputFormats";
        this.comboBoxOutputFormats.Size = new System.Drawing.Size(264, 21);
        this.comboBoxOutputFormats.TabIndex = 71;
        this.comboBoxOutputFormats.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputFormats_SelectedIndexChanged);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBoxChannels);
        this.groupBox1.Controls.Add(this.label4);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Controls.Add(this.trackBarInputVolume);
        this.groupBox1.Controls.Add(this.comboInputChannels);
        this.groupBox1.Controls.Add(this.comboInputDevices);
        this.groupBox1.Controls.Add(this.label12);
        this.groupBox1.Controls.Add(this.label11);
        this.groupBox1.Location = new System.Drawing.Point(8, 56);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(288, 186);
        this.groupBox1.TabIndex = 70;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Input device settings";
        // 
        // textBoxChannels
        // 
        this.textBoxChannels.Location = new System.Drawing.Point(12, 145);
        this.textBoxChannels.Name = "textBoxChannels";
        this.textBoxChannels.Size = new System.Drawing.Size(219, 20);
        this.textBoxChannels.TabIndex = 7;
        this.textBoxChannels.Text = "6";
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(12, 124);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(204, 16);
        this.label4.TabIndex = 6;
        this.label4.Text = "Number of recording channels (Max 8)";
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(232, 24);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(48, 16);
        this.label3.TabIndex = 5;
        this.label3.Text = "Volume";
        this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // trackBarInputVolume
        // 
        this.trackBarInputVolume.Location = new System.Drawing.Point(234, 40);
        this.trackBarInputVolume.Maximum = 100;
        this.trackBarInputVolume.Name = "trackBarInputVolume";
        this.trackBarInputVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trackBarInputVolume.Size = new System.Drawing.Size(45, 128);
        this.trackBarInputVolume.TabIndex = 4;
        this.trackBarInputVolume.TickFrequency = 10;
        this.trackBarInputVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
        this.trackBarInputVolume.Scroll += new System.EventHandler(this.trackBarInputVolume_Scroll);
        // 
        // comboInputChannels
        // 
        this.comboInputChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboInputChannels.Location = new System.Drawing.Point(12, 88);
        this.comboInputChannels.Name = "comboInputChannels";
        this.comboInputChannels.Size = new System.Drawing.Size(220, 21);
        this.comboInputChannels.TabIndex = 3;
        this.comboInputChannels.SelectedIndexChanged += new System.EventHandler(this.comboInputChannels_SelectedIndexChanged);
        // 
        // comboInputDevices
        // 
        this.comboInputDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboInputDevices.Location = new System.Drawing.Point(12, 40);
        this.comboInputDevices.Name = "comboInputDevices";
        this.comboInputDevices.Size = new System.Drawing.Size(220, 21);
        this.comboInputDevices.TabIndex = 2;
        this.comboInputDevices.SelectedIndexChanged += new System.EventHandler(this.comboInputDevices_SelectedIndexChanged);
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(12, 72);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(204, 16);
        this.label12.TabIndex = 1;
        this.label12.Text = "Input channels for selected input device";
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(12, 24);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(196, 16);
        this.label11.TabIndex = 0;
        this.label11.Text = "Input devices";
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(38, 16);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(564, 32);
        this.label10.TabIndex = 69;
        this.label10.Text = "This sample demonstrates how to perform a recording session in various multi-chann" +
    "el formats up to 8 channels";
        this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // buttonStopRecording
        // 
        this.buttonStopRecording.Enabled = false;
        this.buttonStopRecording.Location = new System.Drawing.Point(328, 258);
        this.buttonStopRecording.Name = "buttonStopRecording";
        this.buttonStopRecording.Size = new System.Drawing.Size(120, 40);
        this.buttonStopRecording.TabIndex = 72;
        this.buttonStopRecording.Text = "Stop recording";
        this.buttonStopRecording.Click += new System.EventHandler(this.buttonStopRecording_Click);
        // 
        // buttonStartRecording
        // 
        this.buttonStartRecording.Location = new System.Drawing.Point(192, 258);
        this.buttonStartRecording.Name = "buttonStartRecording";
        this.buttonStartRecording.Size = new System.Drawing.Size(120, 40);
        this.buttonStartRecording.TabIndex = 71;
        this.buttonStartRecording.Text = "Start recording";
        this.buttonStartRecording.Click += new System.EventHandler(this.buttonStartRecording_Click);
        // 
        // labelVuMeterRight
        // 
        this.labelVuMeterRight.BackColor = System.Drawing.Color.Black;
        this.labelVuMeterRight.Location = new System.Drawing.Point(320, 59);
        this.labelVuMeterRight.Name = "labelVuMeterRight";
        this.labelVuMeterRight.Size = new System.Drawing.Size(16, 183);
        this.labelVuMeterRight.TabIndex = 82;
        this.labelVuMeterRight.Visible = false;
        // 
        // labelVuMeterLeft
        // 
        this.labelVuMeterLeft.BackColor = System.Drawing.Color.Black;
        this.labelVuMeterLeft.Location = new System.Drawing.Point(304, 59);
        this.labelVuMeterLeft.Name = "labelVuMeterLeft";
        this.labelVuMeterLeft.Size = new System.Drawing.Size(16, 183);
        this.labelVuMeterLeft.TabIndex = 81;
        this.labelVuMeterLeft.Visible = false;
        // 
        // groupBoxChans
        // 
        this.groupBoxChans.Controls.Add(this.labelAmplifierFactor);
        this.groupBoxChans.Controls.Add(this.label5);
        this.groupBoxChans.Controls.Add(this.trackBarAmplifyFactor);
        this.groupBoxChans.Controls.Add(this.labelChanVu16);
        this.groupBoxChans.Controls.Add(this.labelChan16);
        this.groupBoxChans.Controls.Add(this.labelChanVu15);
        this.groupBoxChans.Controls.Add(this.labelChan15);
        this.groupBoxChans.Controls.Add(this.labelChanVu14);
        this.groupBoxChans.Controls.Add(this.labelChan14);
        this.groupBoxChans.Controls.Add(this.labelChanVu13);
        this.groupBoxChans.Controls.Add(this.labelChan13);
        this.groupBoxChans.Controls.Add(this.labelChanVu12);
        this.groupBoxChans.Controls.Add(this.labelChan12);
        this.groupBoxChans.Controls.Add(this.labelChanVu11);
        this.groupBoxChans.Controls.Add(this.labelChan11);
        this.groupBoxChans.Controls.Add(this.labelChanVu10);
        this.groupBoxChans.Controls.Add(this.labelChan10);
        this.groupBoxChans.Controls.Add(this.labelChanVu9);
        this.groupBoxChans.Controls.Add(this.labelChan9);
        this.groupBoxChans.Controls.Add(this.labelChanVu8);
        this.groupBoxChans.Controls.Add(this.labelChan8);
        this.groupBoxChans.Controls.Add(this.labelChanVu7);
        this.groupBoxChans.Controls.Add(this.labelChan7);
        this.groupBoxChans.Controls.Add(this.labelChanVu6);
        this.groupBoxChans.Controls.Add(this.labelChan6);
        this.groupBoxChans.Controls.Add(this.labelChanVu5);
        this.groupBoxChans.Controls.Add(this.labelChan5);
        this.groupBoxChans.Controls.Add(this.labelChanVu4);
        this.groupBoxChans.Controls.Add(this.labelChan4);
        this.groupBoxChans.Controls.Add(this.labelChanVu3);
        this.groupBoxChans.Controls.Add(this.labelChan3);
        this.groupBoxChans.Controls.Add(this.labelChanVu2);
        this.groupBoxChans.Controls.Add(this.labelChan2);
        this.groupBoxChans.Controls.Add(this.labelChanVu1);
        this.groupBoxChans.Controls.Add(this.labelChan1);
        this.groupBoxChans.Location = new System.Drawing.Point(52, 327);
        this.groupBoxChans.Name = "groupBoxChans";
        this.groupBoxChans.Size = new System.Drawing.Size(537, 219);
        this.groupBoxChans.TabIndex = 83;
        this.groupBoxChans.TabStop = false;
        this.groupBoxChans.Text = "Input channels";
        // 
        // labelAmplifierFactor
        // 
        this.labelAmplifierFactor.Location = new System.Drawing.Point(461, 30);
        this.labelAmplifierFactor.Name = "labelAmplifierFactor";
        this.labelAmplifierFactor.Size = new System.Drawing.Size(52, 28);
        this.labelAmplifierFactor.TabIndex = 115;
        this.labelAmplifierFactor.Text = "1X";
        this.labelAmplifierFactor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(460, 16);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(55, 19);
        this.label5.TabIndex = 114;
        this.label5.Text = "Amplifier";
        this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // trackBarAmplifyFactor
        // 
        this.trackBarAmplifyFactor.Location = new System.Drawing.Point(465, 61);
        this.trackBarAmplifyFactor.Maximum = 30;
        this.trackBarAmplifyFactor.Minimum = 1;
        this.trackBarAmplifyFactor.Name = "trackBarAmplifyFactor";
        this.trackBarAmplifyFactor.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trackBarAmplifyFactor.Size = new System.Drawing.Size(45, 152);
        this.trackBarAmplifyFactor.TabIndex = 113;
        this.trackBarAmplifyFactor.TickFrequency = 2;
        this.trackBarAmplifyFactor.TickStyle = System.Windows.Forms.TickStyle.Both;
        this.trackBarAmplifyFactor.Value = 1;
        this.trackBarAmplifyFactor.Scroll += new System.EventHandler(this.trackBarAmplifyFactor_Scroll);
        // 
        // labelChanVu16
        // 
        this.labelChanVu16.BackColor = System.Drawing.Color.Black;
        this.labelChanVu16.Location = new System.Drawing.Point(404, 44);
        this.labelChanVu16.Name = "labelChanVu16";
        this.labelChanVu16.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu16.TabIndex = 112;
        this.labelChanVu16.Visible = false;
        // 
        // labelChan16
        // 
        this.labelChan16.Location = new System.Drawing.Point(398, 21);
        this.labelChan16.Name = "labelChan16";
        this.labelChan16.Size = new System.Drawing.Size(25, 23);
        this.labelChan16.TabIndex = 111;
        this.labelChan16.Text = "16";
        this.labelChan16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu15
        // 
        this.labelChanVu15.BackColor = System.Drawing.Color.Black;
        this.labelChanVu15.Location = new System.Drawing.Point(379, 44);
        this.labelChanVu15.Name = "labelChanVu15";
        this.labelChanVu15.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu15.TabIndex = 110;
        this.labelChanVu15.Visible = false;
        // 
        // labelChan15
        // 
        this.labelChan15.Location = new System.Drawing.Point(373, 21);
        this.labelChan15.Name = "labelChan15";
        this.labelChan15.Size = new System.Drawing.Size(25, 23);
        this.labelChan15.TabIndex = 109;
        this.labelChan15.Text = "15";
        this.labelChan15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu14
        // 
        this.labelChanVu14.BackColor = System.Drawing.Color.Black;
        this.labelChanVu14.Location = new System.Drawing.Point(354, 44);
        this.labelChanVu14.Name = "labelChanVu14";
        this.labelChanVu14.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu14.TabIndex = 108;
        this.labelChanVu14.Visible = false;
        // 
        // labelChan14
        // 
        this.labelChan14.Location = new System.Drawing.Point(348, 21);
        this.labelChan14.Name = "labelChan14";
        this.labelChan14.Size = new System.Drawing.Size(25, 23);
        this.labelChan14.TabIndex = 107;
        this.labelChan14.Text = "14";
        this.labelChan14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu13
        // 
        this.labelChanVu13.BackColor = System.Drawing.Color.Black;
        this.labelChanVu13.Location = new System.Drawing.Point(329, 44);
        this.labelChanVu13.Name = "labelChanVu13";
        this.labelChanVu13.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu13.TabIndex = 106;
        this.labelChanVu13.Visible = false;
        // 
        // labelChan13
        // 
        this.labelChan13.Location = new System.Drawing.Point(323, 21);
        this.labelChan13.Name = "labelChan13";
        this.labelChan13.Size = new System.Drawing.Size(25, 23);
        this.labelChan13.TabIndex = 105;
        this.labelChan13.Text = "13";
        this.labelChan13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu12
        // 
        this.labelChanVu12.BackColor = System.Drawing.Color.Black;
        this.labelChanVu12.Location = new System.Drawing.Point(304, 44);
        this.labelChanVu12.Name = "labelChanVu12";
        this.labelChanVu12.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu12.TabIndex = 104;
        this.labelChanVu12.Visible = false;
        // 
        // labelChan12
        // 
        this.labelChan12.Location = new System.Drawing.Point(298, 21);
        this.labelChan12.Name = "labelChan12";
        this.labelChan12.Size = new System.Drawing.Size(25, 23);
        this.labelChan12.TabIndex = 103;
        this.labelChan12.Text = "12";
        this.labelChan12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu11
        // 
        this.labelChanVu11.BackColor = System.Drawing.Color.Black;
        this.labelChanVu11.Location = new System.Drawing.Point(279, 44);
        this.labelChanVu11.Name = "labelChanVu11";
        this.labelChanVu11.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu11.TabIndex = 102;
        this.labelChanVu11.Visible = false;
        // 
        // labelChan11
        // 
        this.labelChan11.Location = new System.Drawing.Point(273, 21);
        this.labelChan11.Name = "labelChan11";
        this.labelChan11.Size = new System.Drawing.Size(25, 23);
        this.labelChan11.TabIndex = 101;
        this.labelChan11.Text = "11";
        this.labelChan11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu10
        // 
        this.labelChanVu10.BackColor = System.Drawing.Color.Black;
        this.labelChanVu10.Location = new System.Drawing.Point(254, 44);
        this.labelChanVu10.Name = "labelChanVu10";
        this.labelChanVu10.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu10.TabIndex = 100;
        this.labelChanVu10.Visible = false;
        // 
        // labelChan10
        // 
        this.labelChan10.Location = new System.Drawing.Point(248, 21);
        this.labelChan10.Name = "labelChan10";
        this.labelChan10.Size = new System.Drawing.Size(25, 23);
        this.labelChan10.TabIndex = 99;
        this.labelChan10.Text = "10";
        this.labelChan10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu9
        // 
        this.labelChanVu9.BackColor = System.Drawing.Color.Black;
        this.labelChanVu9.Location = new System.Drawing.Point(229, 44);
        this.labelChanVu9.Name = "labelChanVu9";
        this.labelChanVu9.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu9.TabIndex = 98;
        this.labelChanVu9.Visible = false;
        // 
        // labelChan9
        // 
        this.labelChan9.Location = new System.Drawing.Point(223, 21);
        this.labelChan9.Name = "labelChan9";
        this.labelChan9.Size = new System.Drawing.Size(25, 23);
        this.labelChan9.TabIndex = 97;
        this.labelChan9.Text = "9";
        this.labelChan9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu8
        // 
        this.labelChanVu8.BackColor = System.Drawing.Color.Black;
        this.labelChanVu8.Location = new System.Drawing.Point(204, 44);
        this.labelChanVu8.Name = "labelChanVu8";
        this.labelChanVu8.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu8.TabIndex = 96;
        this.labelChanVu8.Visible = false;
        // 
        // labelChan8
        // 
        this.labelChan8.Location = new System.Drawing.Point(198, 21);
        this.labelChan8.Name = "labelChan8";
        this.labelChan8.Size = new System.Drawing.Size(25, 23);
        this.labelChan8.TabIndex = 95;
        this.labelChan8.Text = "8";
        this.labelChan8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu7
        // 
        this.labelChanVu7.BackColor = System.Drawing.Color.Black;
        this.labelChanVu7.Location = new System.Drawing.Point(179, 44);
        this.labelChanVu7.Name = "labelChanVu7";
        this.labelChanVu7.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu7.TabIndex = 94;
        this.labelChanVu7.Visible = false;
        // 
        // labelChan7
        // 
        this.labelChan7.Location = new System.Drawing.Point(173, 21);
        this.labelChan7.Name = "labelChan7";
        this.labelChan7.Size = new System.Drawing.Size(25, 23);
        this.labelChan7.TabIndex = 93;
        this.labelChan7.Text = "7";
        this.labelChan7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu6
        // 
        this.labelChanVu6.BackColor = System.Drawing.Color.Black;
        this.labelChanVu6.Location = new System.Drawing.Point(154, 44);
        this.labelChanVu6.Name = "labelChanVu6";
        this.labelChanVu6.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu6.TabIndex = 92;
        this.labelChanVu6.Visible = false;
        // 
        // labelChan6
        // 
        this.labelChan6.Location = new System.Drawing.Point(148, 21);
        this.labelChan6.Name = "labelChan6";
        this.labelChan6.Size = new System.Drawing.Size(25, 23);
        this.labelChan6.TabIndex = 91;
        this.labelChan6.Text = "6";
        this.labelChan6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu5
        // 
        this.labelChanVu5.BackColor = System.Drawing.Color.Black;
        this.labelChanVu5.Location = new System.Drawing.Point(129, 44);
        this.labelChanVu5.Name = "labelChanVu5";
        this.labelChanVu5.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu5.TabIndex = 90;
        this.labelChanVu5.Visible = false;
        // 
        // labelChan5
        // 
        this.labelChan5.Location = new System.Drawing.Point(123, 21);
        this.labelChan5.Name = "labelChan5";
        this.labelChan5.Size = new System.Drawing.Size(25, 23);
        this.labelChan5.TabIndex = 89;
        this.labelChan5.Text = "5";
        this.labelChan5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu4
        // 
        this.labelChanVu4.BackColor = System.Drawing.Color.Black;
        this.labelChanVu4.Location = new System.Drawing.Point(104, 44);
        this.labelChanVu4.Name = "labelChanVu4";
        this.labelChanVu4.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu4.TabIndex = 88;
        this.labelChanVu4.Visible = false;
        // 
        // labelChan4
        // 
        this.labelChan4.Location = new System.Drawing.Point(98, 21);
        this.labelChan4.Name = "labelChan4";
        this.labelChan4.Size = new System.Drawing.Size(25, 23);
        this.labelChan4.TabIndex = 87;
        this.labelChan4.Text = "4";
        this.labelChan4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu3
        // 
        this.labelChanVu3.BackColor = System.Drawing.Color.Black;
        this.labelChanVu3.Location = new System.Drawing.Point(79, 44);
        this.labelChanVu3.Name = "labelChanVu3";
        this.labelChanVu3.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu3.TabIndex = 86;
        this.labelChanVu3.Visible = false;
        // 
        // labelChan3
        // 
        this.labelChan3.Location = new System.Drawing.Point(73, 21);
        this.labelChan3.Name = "labelChan3";
        this.labelChan3.Size = new System.Drawing.Size(25, 23);
        this.labelChan3.TabIndex = 85;
        this.labelChan3.Text = "3";
        this.labelChan3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu2
        // 
        this.labelChanVu2.BackColor = System.Drawing.Color.Black;
        this.labelChanVu2.Location = new System.Drawing.Point(54, 44);
        this.labelChanVu2.Name = "labelChanVu2";
        this.labelChanVu2.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu2.TabIndex = 84;
        this.labelChanVu2.Visible = false;
        // 
        // labelChan2
        // 
        this.labelChan2.Location = new System.Drawing.Point(48, 21);
        this.labelChan2.Name = "labelChan2";
        this.labelChan2.Size = new System.Drawing.Size(25, 23);
        this.labelChan2.TabIndex = 83;
        this.labelChan2.Text = "2";
        this.labelChan2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelChanVu1
        // 
        this.labelChanVu1.BackColor = System.Drawing.Color.Black;
        this.labelChanVu1.Location = new System.Drawing.Point(29, 44);
        this.labelChanVu1.Name = "labelChanVu1";
        this.labelChanVu1.Size = new System.Drawing.Size(12, 170);
        this.labelChanVu1.TabIndex = 82;
        this.labelChanVu1.Visible = false;
        // 
        // labelChan1
        // 
        this.labelChan1.Location = new System.Drawing.Point(23, 21);
        this.labelChan1.Name = "labelChan1";
        this.labelChan1.Size = new System.Drawing.Size(25, 23);
        this.labelChan1.TabIndex = 0;
        this.labelChan1.Text = "1";
        this.labelChan1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // Form1
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(640, 574);
        this.Controls.Add(this.groupBoxChans);
        this.Controls.Add(this.labelVuMeterRight);
        this.Controls.Add(this.labelVuMeterLeft);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.label10);
        this.Controls.Add(this.buttonStopRecording);
        this.Controls.Add(this.buttonStartRecording);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "Form1";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Simple multi-channel recorder with ASIO support";
        this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
        this.Load += new System.EventHandler(this.Form1_Load);
        this.groupBox3.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarInputVolume)).EndInit();
        this.groupBoxChans.ResumeLayout(false);
        this.groupBoxChans.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarAmplifyFactor)).EndInit();
        this.ResumeLayout(false);
    }
	#endregion

	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	[STAThread]
	static void Main() 
	{
		// Runs the message loop on this STA thread; Form1_Load does all recorder set-up once the
		// form is shown.
		Application.Run(new Form1());
	}

	// Called by the recorder when something occurs
	private delegate void RecorderCallbackDelegate(AudioSoundRecorderApi.enumRecorderEvents nEvent,int nData1,int nData2,int nDataHigh3,int nDataLow3,int nDataHigh4,int nDataLow4);
	/// <summary>
	/// Receives recorder events and turns them into UI changes; the meaning of nData1 and the split
	/// 64-bit values depends on nEvent.
	/// </summary>
	private void RecorderCallback(AudioSoundRecorderApi.enumRecorderEvents nEvent,int nData1,int nData2,int nDataHigh3,int nDataLow3,int nDataHigh4,int nDataLow4)
	{
		// The recorder may raise this from a thread other than the UI thread, and controls may
		// only be touched on the thread that created them.
		if (this.InvokeRequired)
		{
            // Re-enters this same method on the UI thread with the same arguments; Invoke blocks
            // the calling thread until the UI thread has handled the event.
            RecorderCallbackDelegate fnCallback = new RecorderCallbackDelegate(this.RecorderCallback);
            this.Invoke(fnCallback, new object[] { nEvent, nData1, nData2, nDataHigh3, nDataLow3, nDataHigh4, nDataLow4 });
		}
		else
		{
			switch (nEvent) 
			{
				case AudioSoundRecorderApi.enumRecorderEvents.EV_RECORDINGSTARTED:
					// Buttons flip only when the recorder reports that recording really started,
					// not when the start button is clicked.
					buttonStopRecording.Enabled = true;
					buttonStartRecording.Enabled = false;
					break;
				case AudioSoundRecorderApi.enumRecorderEvents.EV_RECORDINGSTOPPED:
					buttonStopRecording.Enabled = false;
					buttonStartRecording.Enabled = true;
					// Zeroes the left, right and all 16 channel bars so no peak stays frozen on
					// screen after recording ends.
					m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, 0);
					m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRight, 0);
					for (short i = 0; i < 16; i++)
					{
						m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterChans[i], 0);
					}
					// nData1 carries the outcome: 1 means the file was saved at
					// m_strOutputPathname, and any other value reports the recorder's LastError.
					if (nData1 == 1)
					{
						MessageBox.Show("Recording session saved into " + m_strOutputPathname);
					}
					else
					{
						MessageBox.Show("Recording session failed due to error " + m_audioRecorderAPI.LastError.ToString());
					}
					break;
				case AudioSoundRecorderApi.enumRecorderEvents.EV_RECORDSIZECHANGE:
				{
					// The 64-bit size is rebuilt from two 32-bit halves as high << 32 | low, the low
					// half taken unsigned; for example, high 1 and low 16 give 4294967312 bytes.
					long nSize = ((System.Convert.ToInt64(nDataHigh4)) << 32) | (System.Convert.ToInt64((uint)nDataLow4));
					labelSize.Text = "Recording size in bytes: " + nSize.ToString();
					break;
				}
				case AudioSoundRecorderApi.enumRecorderEvents.EV_RECORDDURATIONCHANGE:
					// nData1 is the elapsed time in milliseconds, formatted with ":" and "." as
					// separators and 3 as the final argument.
					labelDuration.Text = "Recording duration: " + m_audioRecorderAPI.FromMsToFormattedTime((double)nData1, false, true, ":", ".", 3);
					break;
				// Conversion progress and completion events are received but change nothing in
				// this form.
				case AudioSoundRecorderApi.enumRecorderEvents.EV_FILECONVERSIONPROGRESS:
					break;
				case AudioSoundRecorderApi.enumRecorderEvents.EV_FILECONVERSIONCOMPLETE:
					break;
			}
		}
	}

	// Called by the ASIO driver to give the input VU Meters new values to be displayed
	private delegate void VuMeterValueChangeDelegate(short nPeakLeft,short nPeakRight);
	/// <summary>
	/// Feeds the stereo peaks into the left and right bars and reads the per-channel peaks for the
	/// channel bars; like RecorderCallback it re-runs itself on the UI thread when called from
	/// another thread.
	/// </summary>
	private void VuMeterValueChangeCallback(short nPeakLeft,short nPeakRight)
	{
		if (this.InvokeRequired)
		{
            VuMeterValueChangeDelegate fnCallback = new VuMeterValueChangeDelegate(this.VuMeterValueChangeCallback);
            this.Invoke(fnCallback, new object[] { nPeakLeft, nPeakRight });
		}
		else
		{
			m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, nPeakLeft);
			m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRight, nPeakRight);

			// Display the VU Meters for each input channel if possible
			float[] arrPeakToDisplay = new float[16];
			// Fills a 16-slot array with the current per-channel peak levels of the stream.
			m_audioRecorderAPI.StreamPeakLevelsGet(arrPeakToDisplay, -1, false, false, AudioSoundRecorderApi.enumVolumeScales.VOLUMESCALE_INITIAL);
			// The channel chosen in the combo is treated as the first recorded channel, so peak i
			// is drawn on meter (first + i).
			int nFirstInputChanToDisplay = comboInputChannels.SelectedIndex;
			for (short i = 0; i < 16; i++)
			{
				int nIdxInArray = nFirstInputChanToDisplay + i;
				// Meters exist for 16 channels only, so entries that would land past index 15 are
				// dropped; with channel 3 selected, peaks 13 to 15 are not shown.
				if (nIdxInArray < 16)
				{
					// For example, a peak of 50 gives 50 * 32768 / 100 = 16384, about half of the
					// bar's 0 to 32767 range.
					float floatVuMeter = (arrPeakToDisplay[i] * 32768) / 100; // our graphical VU meter is in vertical and only displays shorts (-32768 - +32767)
					m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterChans[nIdxInArray], (int)floatVuMeter);
				}
			}
		}
	}

	// Declare the event-handling functions (called by the AudioSoundRecorderApiDotNet ActiveX Control)
	private delegate void SoundPlaybackDoneDelegate();
	private delegate void SoundPlaybackStatusChangedDelegate(AudioSoundRecorderApi.enumPlaybackStatus nStatus);
	

	/// <summary>
	/// Must run after InitRecordingSystem and before recording starts so that start, stop, size and
	/// duration events and VU updates reach this form.
	/// </summary>
	private void PredisposeCallbacks()
	{
		// Predispose the callback for the recording capturing events
		addrRecorderCallback = new AudioSoundRecorderApi.CallbackForRecorderEvents(RecorderCallback);
		m_audioRecorderAPI.CallbackForRecorderEventsSet(addrRecorderCallback);

		// Predispose the callback for the input VU meter values to be displayed (if used)
		addrCallbackVuMeterValueChange = new AudioSoundRecorderApi.CallbackVuMeterValueChange(VuMeterValueChangeCallback);
		m_audioRecorderAPI.CallbackVuMeterValueChangeSet(addrCallbackVuMeterValueChange);
	}

	// Create a vertical VU meter on the form at the position of the given label
	private System.IntPtr CreateVuMeter(System.Windows.Forms.Label ctrlPosition)
	{
		// Create a native graphic bar to display the VU Meter
		System.IntPtr hWndHandle = m_audioRecorderAPI.GraphicBarsManager.Create(this.Handle,
														  ctrlPosition.Left,
														  ctrlPosition.Top,
														  ctrlPosition.Width,
														  ctrlPosition.Height,
														  this.BackColor);

		// Initialize the graphic bar
		m_audioRecorderAPI.GraphicBarsManager.SetRange(hWndHandle, 0, 32767);

		// The current settings are read back first so that only the drop behaviour and orientation
		// change and the rest keep the bar's defaults.
		AudioSoundRecorderApi.GRAPHIC_BAR_SETTINGS settings=new AudioSoundRecorderApi.GRAPHIC_BAR_SETTINGS();

		m_audioRecorderAPI.GraphicBarsManager.GetGraphicalSettings(hWndHandle, ref settings);

		// With automatic drop turned off, the bar shows exactly the last value given to SetValue
		// until the next update.
		settings.bAutomaticDrop = false;
		settings.nOrientation = AudioSoundRecorderApi.enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL;
		m_audioRecorderAPI.GraphicBarsManager.SetGraphicalSettings(hWndHandle, settings);

		return hWndHandle;
	}

	/// <summary>
	/// Same as CreateVuMeter except the parent is groupBoxChans, whose client area is the one the
	/// channel labels' Left and Top are measured in.
	/// </summary>
	private System.IntPtr CreateVuMeterChan(System.Windows.Forms.Label ctrlPosition)
	{
		// Create a native graphic bar to display the VU Meter
		System.IntPtr hWndHandle = m_audioRecorderAPI.GraphicBarsManager.Create(this.groupBoxChans.Handle,
																	ctrlPosition.Left,
        															ctrlPosition.Top,
                                                                    ctrlPosition.Width,
															        ctrlPosition.Height,
															        this.BackColor);

		// Initialize the graphic bar
		m_audioRecorderAPI.GraphicBarsManager.SetRange(hWndHandle, 0, 32767);

		AudioSoundRecorderApi.GRAPHIC_BAR_SETTINGS settings = new AudioSoundRecorderApi.GRAPHIC_BAR_SETTINGS();

		m_audioRecorderAPI.GraphicBarsManager.GetGraphicalSettings(hWndHandle, ref settings);

		settings.bAutomaticDrop = false;
		settings.nOrientation = AudioSoundRecorderApi.enumGraphicBarOrientations.GRAPHIC_BAR_ORIENTATION_VERTICAL;
		m_audioRecorderAPI.GraphicBarsManager.SetGraphicalSettings(hWndHandle, settings);

		return hWndHandle;
	}



	// Create a VU meter for each input recording channel (eventually)
	private void DisplayVuMeters(int nStartChannel,int nChannels)
	{
		// Erase all the Vu Meters
		int i;
		// Every channel label and bar is hidden first, so a smaller channel count after a larger
		// one leaves no stale meters.
		for (i=0 ; i<16 ; i++)
		{
			m_labelChans[i].Visible = false;
			m_audioRecorderAPI.GraphicBarsManager.Show(m_hWndVuMeterChans[i], false);
		}

		// Display only for recording channels
		int nInputChannels = m_audioRecorderAPI.GetInputDeviceChannelsCount(m_nCurrInputDevice);
		if (nInputChannels > 16)
		{
			nInputChannels = 16; // this sample supports only 16 input channels
		}
		// Shows channels from nStartChannel up to the lower of nStartChannel + nChannels and the
		// device's count; start 2, channels 6 on a 4-input device shows only channels 2 and 3.
		for (i=nStartChannel ; i<(nStartChannel+nChannels) && i<nInputChannels ; i++)
		{
			m_labelChans[i].Visible = true;
			m_audioRecorderAPI.GraphicBarsManager.Show(m_hWndVuMeterChans[i], true);
		}
	}

		
	
	// Display all input devices into comboInputDevices and its available number of channels for the selected device
	// comboInputChannels
	private void UpdateInputCombos()
	{
		// Called after the selected device changes; it relies on m_nCurrInputDevice having been
		// set already.
		short nInputChannels = m_audioRecorderAPI.GetInputDeviceChannelsCount(m_nCurrInputDevice);

		// Clearing resets the selection, so the later SelectedIndex = 0 raises
		// comboInputChannels_SelectedIndexChanged, which reloads the volume track bar.
		comboInputChannels.Items.Clear();
		comboInputChannels.Enabled = true;
		buttonStartRecording.Enabled = true;

		// A device without inputs gets a single placeholder item, and both the combo and the start
		// button are disabled so no session can begin on it.
		if (nInputChannels == 0)
		{
		    comboInputChannels.Items.Add("No input channel detected");
		    comboInputChannels.SelectedIndex = 0;
		    comboInputChannels.Enabled = false;
		    buttonStartRecording.Enabled = false;
		}
		else
		{
		    for (short i = 0 ; i < nInputChannels ; ++i)
		    {
				// Descriptions are read using the combo's selected index, which matches
				// m_nCurrInputDevice once the device handler has run.
				string strDesc = m_audioRecorderAPI.GetInputDeviceChannelDesc((short)(comboInputDevices.SelectedIndex), i);
				comboInputChannels.Items.Add(strDesc);
		    }
		    comboInputChannels.SelectedIndex = 0;
		}

		// Display the VU meters if any and according to the available number of input channels
		DisplayVuMeters(0, nInputChannels);
	}





	// Return the output format selected in comboBoxOutputFormats
	private AudioSoundRecorderApi.enumEncodingFormats GetSelectedOutputFormat()
	{
        AudioSoundRecorderApi.enumEncodingFormats nOutputFormat;

	    // The case numbers follow the order in which Form1_Load adds the format names to the
	    // combo, so the two lists must be changed together.
	    switch (comboBoxOutputFormats.SelectedIndex) 
	    {
			case 0: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WAV; break;
			case 1: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WMA; break;
			case 2: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OGG; break;
			case 3: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AAC; break;
			case 4: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AACPLUS; break;
			case 5: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AIFF; break;
			case 6: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_W64; break;
			case 7: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OPUS; break;
			// Reached when nothing is selected (index -1), so WAV is the fallback.
			default: nOutputFormat = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WAV; break;
	    }

		return nOutputFormat;
	}





	// Select the output format from the UI. See the output formats in comboBoxOutputFormats
	private void UpdateEncodeModes()
	{
		// Also sets the extension used for the next output file, so it must run whenever the
		// format combo changes.
		AudioSoundRecorderApi.enumEncodingFormats nFormat = GetSelectedOutputFormat();

		// Reference this output format as the one used for the recording session
		m_audioRecorderAPI.EncodeFormats.ForRecording = nFormat;

		// Define the available encode modes according to the selected output format
		comboBoxEncodeModes.Items.Clear();
		// Only the eight formats returned by GetSelectedOutputFormat can reach this switch, so the
		// FLAC, AUTO and PCM cases below never fill the list.
		switch (nFormat)
		{
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WAV:
			// WAV Supports all encode modes
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.WAV.GetEncodeModesCount() ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.WAV.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".wav";
			break;
		// Combo item 0 here is library mode 3; SetOutputFormatAndEncodeMode adds 3 back when it
		// converts the selection to a WMA mode.
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WMA:
			// WMA doesn't support the first 3 first encode modes
			for (short i=3 ; i<m_audioRecorderAPI.EncodeFormats.WMA.GetEncodeModesCount() ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.WMA.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".wma";
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OGG:
			// OGG doesn't support the last encode modes
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.OGG.GetEncodeModesCount()-1 ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.OGG.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".ogg";
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AAC:
			// AAC doesn't support the last encode mode
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.AAC.GetEncodeModesCount()-1 ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.AAC.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".aac";
			break;
		// Lists all modes but the last two, so with 5 modes in the library only modes 0 to 2 are
		// offered.
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AACPLUS:
			// AACPLus doesn't support the last 2 encode modes
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.AACPlus.GetEncodeModesCount()-2 ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.AACPlus.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".m4a";
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AIFF:
			// AIFF supports all encode modes
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.AIFF.GetEncodeModesCount() ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.AIFF.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".aiff";
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_W64:
			// W64 supports all encode modes
			for (short i=0 ; i<m_audioRecorderAPI.EncodeFormats.W64.GetEncodeModesCount() ; ++i)
			{
				comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.W64.GetEncodeModeDesc(i));
			}
			m_strOutputExtension = ".w64";
			break;
        case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OPUS:
            // OPUS doesn't support the last encode mode
            for (short i = 0; i < m_audioRecorderAPI.EncodeFormats.OPUS.GetEncodeModesCount() - 1; ++i)
            {
                comboBoxEncodeModes.Items.Add(m_audioRecorderAPI.EncodeFormats.OPUS.GetEncodeModeDesc(i));
            }
            m_strOutputExtension = ".opus";
            break;
        case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_FLAC:
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AUTO:
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_PCM:
		default:
			break;
		}

		// Picks the first listed mode by default; for WMA that is library mode 3.
		comboBoxEncodeModes.SelectedIndex = 0;
	}









	// Set the output format description and encode mode
	private void SetOutputFormatAndEncodeMode()
	{
		// Set the output format
		AudioSoundRecorderApi.enumEncodingFormats nFormat = GetSelectedOutputFormat();
		// Assigned again here as well as in UpdateEncodeModes so the format matches the combo at
		// the moment recording starts.
		m_audioRecorderAPI.EncodeFormats.ForRecording = nFormat;

		// Set the selected encode mode according to the selected output format
		switch (nFormat)
		{
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WAV:
			// WAV supports all encode modes. By default, supports maximum 8 channels (check Sound Recorder API User Guide)
			m_audioRecorderAPI.EncodeFormats.WAV.EncodeMode = (AudioSoundRecorderApi.enumWavEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_WMA:
			m_audioRecorderAPI.EncodeFormats.WMA.EncodeMode = (AudioSoundRecorderApi.enumWmaEncodeModes)(comboBoxEncodeModes.SelectedIndex + 3);
			// Quality and CBR are looked up for 44100 Hz stereo, the same rate that the start
			// button later sets as the resample frequency.
			m_audioRecorderAPI.EncodeFormats.WMA.Quality = (float)m_audioRecorderAPI.EncodeFormats.WMA.GetEncodingVBRQualityEx(44100, 2, 0);
			m_audioRecorderAPI.EncodeFormats.WMA.CBR = (int)m_audioRecorderAPI.EncodeFormats.WMA.GetEncodingCBR(44100, 2, (AudioSoundRecorderApi.enumWmaEncodeModes)(comboBoxEncodeModes.SelectedIndex + 3), 0);
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OGG:
			m_audioRecorderAPI.EncodeFormats.OGG.EncodeMode = (AudioSoundRecorderApi.enumOggEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_audioRecorderAPI.EncodeFormats.OGG.Quality = 5;
			m_audioRecorderAPI.EncodeFormats.OGG.Bitrate = 128000; 
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AAC:
			m_audioRecorderAPI.EncodeFormats.AAC.EncodeMode = (AudioSoundRecorderApi.enumAacEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_audioRecorderAPI.EncodeFormats.AAC.Quality = 100;
			// AAC is the only format that lowers the channel limit, so entering 7 or 8 channels is
			// rejected while AAC is selected.
			m_nMaxChannels = 6;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AACPLUS:
			m_audioRecorderAPI.EncodeFormats.AACPlus.EncodeMode = (AudioSoundRecorderApi.enumAacPlusEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_audioRecorderAPI.EncodeFormats.AACPlus.CBR = 128000;
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AIFF:
			m_audioRecorderAPI.EncodeFormats.AIFF.EncodeMode = (AudioSoundRecorderApi.enumAIFFEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_W64:
			m_audioRecorderAPI.EncodeFormats.W64.EncodeMode = (AudioSoundRecorderApi.enumW64EncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_OPUS:
            m_audioRecorderAPI.EncodeFormats.OPUS.EncodeMode = (AudioSoundRecorderApi.enumOpusEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_nMaxChannels = 8;
			break;
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_FLAC:
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_AUTO:
		case AudioSoundRecorderApi.enumEncodingFormats.FORMAT_PCM:
		default:
			// Falls back to treating the selection as a WAV mode for any format not handled above.
			m_audioRecorderAPI.EncodeFormats.WAV.EncodeMode = (AudioSoundRecorderApi.enumWavEncodeModes)comboBoxEncodeModes.SelectedIndex;
			m_nMaxChannels = 8;
			break;
		}
	}








	// Display all available input devices of your computer
	private void Form1_Load(object sender, System.EventArgs e)
	{
		// Create the arrays for displayed input recording channels
		m_labelChans = new Label[]{labelChan1, labelChan2, labelChan3, labelChan4, labelChan5, labelChan6, labelChan7,
								   labelChan8, labelChan9, labelChan10, labelChan11, labelChan12, labelChan13, labelChan14,
								   labelChan15, labelChan16};
		// These labels are only position holders: their bounds are copied into native bars created
		// over them.
		m_labelChanVu = new Label[]{labelChanVu1, labelChanVu2, labelChanVu3, labelChanVu4, labelChanVu5, labelChanVu6, labelChanVu7,
								    labelChanVu8, labelChanVu9, labelChanVu10, labelChanVu11, labelChanVu12, labelChanVu13, labelChanVu14,
								    labelChanVu15, labelChanVu16};


		// Initialiaze the sound driver player library. Must be the first call performed in AudioSoundRecorderApi
		m_audioRecorderAPI.InitDriversType(AudioSoundRecorderApi.enumDriverTypes.DRIVER_ASIO);

		// Check if at least one ASIO device is installed on this computer
		short nASIODevicesCount;
		// With no ASIO device only a message is shown; initialisation carries on.
		nASIODevicesCount = m_audioRecorderAPI.ASIO.DeviceGetCount();
		if (nASIODevicesCount == 0)
		{
			MessageBox.Show("No ASIO device installed");
		}

		// Initialize the recording engine
		m_audioRecorderAPI.InitRecordingSystem();

		// Predispose the callbacks for the Sound Recorder events
		PredisposeCallbacks();

		// Get all input devices and display them as items in the comboInputDevices component
		short nDevicesCount = m_audioRecorderAPI.GetInputDevicesCount();
		// Combo item i is input device i, so later code passes the combo's SelectedIndex straight
		// back to the recorder as a device index.
		for (short i=0 ; i<nDevicesCount ; ++i)
		{
			string strDevice = m_audioRecorderAPI.GetInputDeviceDesc(i);
			comboInputDevices.Items.Add(strDevice);
		}

		// Predispose a native video output which all the Vu Meters will use
		m_audioRecorderAPI.DisplayVUMeter.Create(System.IntPtr.Zero);

		// Create VU Meter bars for the Vu meters
		m_hWndVuMeterLeft = CreateVuMeter(this.labelVuMeterLeft);
		// All bars are created before any device is selected because the selection handler calls
		// DisplayVuMeters, which uses these handles.
		m_hWndVuMeterRight = CreateVuMeter(this.labelVuMeterRight);
		m_hWndVuMeterChans = new System.IntPtr[16];
		// Bars exist for all 16 channels from the start; DisplayVuMeters only shows or hides them.
		for (short i=0 ; i<16 ; i++)
		{
			m_hWndVuMeterChans[i] = CreateVuMeterChan(m_labelChanVu[i]);
		}

		// Select by default the ASIO device
		m_nCurrInputDevice = 0;
		// Setting the index raises comboInputDevices_SelectedIndexChanged, which starts the ASIO
		// device and fills the channel combo.
		comboInputDevices.SelectedIndex = m_nCurrInputDevice;

		// Display all the available recording output formats
		comboBoxOutputFormats.Items.Add("Microsoft WAV (WAV)");
		comboBoxOutputFormats.Items.Add("Windows Media Audio (WMA)");
		comboBoxOutputFormats.Items.Add("OGG Vorbis (OGG)");
		comboBoxOutputFormats.Items.Add("AAC/MP4 (AAC)");
		comboBoxOutputFormats.Items.Add("AACPlus (AAC+)");
		comboBoxOutputFormats.Items.Add("Apple/SGI AIFF (AIFF)");
		comboBoxOutputFormats.Items.Add("Sonic Foundry's 64 bit RIFF/WAV (W64)");
		comboBoxOutputFormats.Items.Add("Opus (OPUS)");
		// This raises comboBoxOutputFormats_SelectedIndexChanged, which already runs
		// UpdateEncodeModes once before the explicit call below.
		comboBoxOutputFormats.SelectedIndex = 0;

		// Display the available encode modes according to the output format
		UpdateEncodeModes();
	}

	// When the window form closes
	private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Stop the ASIO device if still started
		short nDevicesCount = m_audioRecorderAPI.ASIO.DeviceGetCount();
		// Each ASIO device is checked separately, and only those reporting started are stopped
		// before the recorder is disposed.
		for (short i=0 ; i<nDevicesCount ; ++i)
		{
			if (m_audioRecorderAPI.ASIO.DeviceIsStarted(i) == true)
			{
				m_audioRecorderAPI.ASIO.DeviceStop(i);
			}
		}

		// Release the recorder
		m_audioRecorderAPI.Dispose();
	}

	// Select an input device from the list combo box
	private void comboInputDevices_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Stop the ASIO device if still started
		short nDevicesCount = m_audioRecorderAPI.ASIO.DeviceGetCount();
		// Any device left running from an earlier selection is stopped first, so only the newly
		// chosen device is started.
		for (short i=0 ; i<nDevicesCount ; ++i)
		{
			if (m_audioRecorderAPI.ASIO.DeviceIsStarted(i) == true)
			{
				m_audioRecorderAPI.ASIO.DeviceStop(i);
			}
		}
		// Start on the ASIO device of index i: 0, input start index: 0, channel mode: all channels, mono to stereo channel: not used
		m_audioRecorderAPI.ASIO.DeviceStart((short)(comboInputDevices.SelectedIndex), 0, AudioSoundRecorderApi.enumAsioChannelModes.ASIOCHANNELMODE_ALLINPUTCHANNELS,0);
		// Updated before UpdateInputCombos, which reads it to count the new device's channels.
		m_nCurrInputDevice = (short)(comboInputDevices.SelectedIndex);
		UpdateInputCombos();
	}

	// When selected input device and channels changed
	private void comboInputChannels_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		short index=(short)(comboInputDevices.SelectedIndex);
		// Translates the input device index into the ASIO device index that the master volume
		// calls expect.
		short asioIndex=m_audioRecorderAPI.ASIO.DeviceGetIndexFromInput(index);
		// Shows the device's current master volume on the 0 to 100 track bar whenever the channel
		// selection changes.
		trackBarInputVolume.Value=(int)(m_audioRecorderAPI.ASIO.DeviceMasterVolumeGet(asioIndex, true, AudioSoundRecorderApi.enumVolumeScales.VOLUMESCALE_INITIAL));
	}

	// When the Start recording button is pressed
	private void buttonStartRecording_Click(object sender, System.EventArgs e)
	{
		// Set the selected output format and encode mode
		SetOutputFormatAndEncodeMode();
		// Set the parameters to record from an ASIO device
		short nInputChans; // Number of channels to record
		if (!short.TryParse(textBoxChannels.Text, out nInputChans))
		{
			// Text that does not parse is treated as 0, so it fails the range check below just
			// like an out-of-range number.
			nInputChans = 0;
		}
		// For example, "10" with WAV is refused because the limit is 8, and "6" with AAC passes
		// because it is within AAC's limit of 6.
		if (nInputChans<1 || nInputChans>m_nMaxChannels)
		{
			textBoxChannels.Focus();
			textBoxChannels.SelectAll();
			MessageBox.Show("Please, enter a number between 1 and " + m_nMaxChannels.ToString());
			return;
		}
		
		// The recording is resampled to 44100 Hz with exactly the number of channels the user
		// entered.
		m_audioRecorderAPI.EncodeFormats.ResampleMode = AudioSoundRecorderApi.enumResampleModes.RESAMPLE_CUSTOM;
		m_audioRecorderAPI.EncodeFormats.ResampleCustomFrequency = 44100;
		m_audioRecorderAPI.EncodeFormats.ResampleCustomChannels = nInputChans;

		// Define a pathname for the output file
		string strPath=System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SimpleRecord";
		// The extension comes from UpdateEncodeModes, so with WAV selected the file is
		// SimpleRecord.wav in the Personal folder.
		m_strOutputPathname=strPath + m_strOutputExtension;

		// Set amplifier factor of 1X in case you have previously changed it
		trackBarAmplifyFactor_Scroll(sender, e);

		// Start the recording session
		// Setting also some asynchronous parameters to obtain a multi-channel recording
		m_audioRecorderAPI.ASIO.DeviceRecordParamsSet((short)(comboInputDevices.SelectedIndex), false, AudioSoundRecorderApi.enumAsioRecordMonoToStereoMode.ASIORECORDMODE_NORMAL);

		// Select the first VU Meter to use, and display as much VU meters as requested
		int nChanIndex = comboInputChannels.SelectedIndex;
		// Shows only the meters for the channels about to be recorded, starting at the channel
		// chosen in the combo.
		DisplayVuMeters(nChanIndex, nInputChans);

		// Display in 1 wave device as much vu meters as input channel requested
		AudioSoundRecorderApi.enumErrorCodes nRetCode = m_audioRecorderAPI.StartFromAsioDevice((short)(comboInputDevices.SelectedIndex), (short)nChanIndex, nInputChans, m_strOutputPathname);
		if (nRetCode != AudioSoundRecorderApi.enumErrorCodes.ERROR_NOERROR)
		{
			MessageBox.Show("Cannot start recording: probably a parameter is not compatible with the current resample format");
		}
	}

	// When the Stop button is pressed
	private void buttonStopRecording_Click(object sender, System.EventArgs e)
	{
		// Button states and the saved-file message are handled by the EV_RECORDINGSTOPPED event in
		// RecorderCallback rather than here.
		m_audioRecorderAPI.Stop();

		// Display again the right amount of VU meters
		short nInputChannels = m_audioRecorderAPI.GetInputDeviceChannelsCount(m_nCurrInputDevice);
		// Returns to showing every input channel of the current device, as in the idle state.
		DisplayVuMeters(0, nInputChannels);
	}

	// Update the encode mode combo when the output format has changed
	private void comboBoxOutputFormats_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		UpdateEncodeModes();
	}

	// Update the volume for the selected input channel from the track bar position
	private void trackBarInputVolume_Scroll(object sender, System.EventArgs e)
	{
		// ASIO devices take a master volume through their ASIO index; other drivers get the volume
		// on the channel selected in the combo.
		if (m_audioRecorderAPI.GetInputDeviceDriverType((short)comboInputDevices.SelectedIndex) == AudioSoundRecorderApi.enumDriverTypes.DRIVER_ASIO)
		{
			short asioIndex=m_audioRecorderAPI.ASIO.DeviceGetIndexFromInput((short)(comboInputDevices.SelectedIndex));
			m_audioRecorderAPI.ASIO.DeviceMasterVolumeSet(asioIndex, true, trackBarInputVolume.Value, AudioSoundRecorderApi.enumVolumeScales.VOLUMESCALE_INITIAL);
		}
		else
		{
			m_audioRecorderAPI.SetInputDeviceChannelVolume((short)(comboInputDevices.SelectedIndex), (short)(comboInputChannels.SelectedIndex), (short)(trackBarInputVolume.Value));
		}
	}

	/// <summary>
	/// Both handlers only zero the left and right bars.
	/// </summary>
	private void m_audioRecorderAPI_SoundPlaybackStopped(object sender, System.EventArgs e)
	{
		m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, 0);
		m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRight, 0);
	}

	private void m_audioRecorderAPI_SoundPlaybackDone(object sender, System.EventArgs e)
	{
		m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, 0);
		m_audioRecorderAPI.GraphicBarsManager.SetValue(m_hWndVuMeterRight, 0);
	}

	// Update the amplifier factor according to the track bar position
	private void trackBarAmplifyFactor_Scroll(object sender, System.EventArgs e)
	{
		// The factor from 1 to 30 is applied to every input channel of the selected device, and
		// the label shows it as, for example, "12X".
		short nInputChannels = m_audioRecorderAPI.GetInputDeviceChannelsCount((short)comboInputDevices.SelectedIndex);
		for (short i=0 ; i<nInputChannels ; ++i)
		{
			m_audioRecorderAPI.ASIO.DeviceChannelInputAmplyfierSet((short)comboInputDevices.SelectedIndex, i, trackBarAmplifyFactor.Value);
		}
		labelAmplifierFactor.Text = trackBarAmplifyFactor.Value.ToString() + "X";
	}
}
}
