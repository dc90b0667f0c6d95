/*
 * Main window of a sound player built on an audio editor API object. On load it checks for an
 * output device, initializes the editor, registers the playback-done and VU-meter callbacks, and
 * creates two vertical VU meters over hidden placeholder boxes. It also creates an enhanced
 * spectrum display inside the spectrum PictureBox. Buttons load, play, pause or resume, and stop
 * the sound, and three buttons open modal settings dialogs that receive the same API object. A
 * timer polls the playback position every 80 ms, callbacks are marshalled to the UI thread with
 * Invoke, and m_bCanAccessSpectrum keeps resizing inactive until the spectrum exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using AudioSoundEditorApi;

namespace SpectrumEnhanced
{
    public class FormMain : System.Windows.Forms.Form
    {
		/// <summary>
		/// Owns timer1, so disposing this container in Dispose also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.PictureBox PictureSpectrum;
		/// <summary>
		/// The two channel boxes are never shown (Visible is false); only their position and size
		/// are read to place the VU meters created by the API.
		/// </summary>
		public System.Windows.Forms.PictureBox PictureLeftChan;
		public System.Windows.Forms.PictureBox PictureRightChan;
		public System.Windows.Forms.Button CommandWave;
        public System.Windows.Forms.Button CommandRulers;
		public System.Windows.Forms.Button CommandGeneral;
		public System.Windows.Forms.Button CommandStop;
		public System.Windows.Forms.Button CommandPause;
		public System.Windows.Forms.Button CommandPlay;
		public System.Windows.Forms.Button CommandLoad;
		public System.Windows.Forms.Label LabelSoundPosition;
		public System.Windows.Forms.Label LabelSoundDuration;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;


        // Editor object from the AudioSoundEditorApi assembly.

		private AudioSoundEditorApi.AudioSoundEditorApi m_audioApi = new AudioSoundEditorApi.AudioSoundEditorApi();

        // Background bitmap for the spectrum control. The image is contained in a PictureBox control and
        // its bitmap handle is passed to the spectrum control.

        private System.Drawing.Bitmap m_bmpBackImage;

        // Handles of the VU meter controls.

        private IntPtr m_hWndVuMeterLeft = IntPtr.Zero;
        /// <summary>
        /// Zero until FormMain_Load creates the meters; the callbacks, CommandStop_Click and
        /// FormMain_Resize all pass these handles to GraphicBarsManager.
        /// </summary>
        private IntPtr m_hWndVuMeterRight = IntPtr.Zero;

        // Avoid calling some functions if the spectrum is not yet created.

        private bool m_bCanAccessSpectrum;

        // Declare the callback delegates

        private CallbackSoundPlaybackDone addrCallbackSoundPlaybackDone;
        /// <summary>
        /// These delegates live in fields rather than locals, so the objects handed to the editor
        /// stay referenced as long as the form exists.
        /// </summary>
        private CallbackVuMeterValueChange addrCallbackVuMeterValueChange;

        /// <summary>
        /// Only the controls are built here; all editor setup waits for the Load event.
        /// </summary>
        public FormMain()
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
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.PictureSpectrum = new System.Windows.Forms.PictureBox();
			this.PictureLeftChan = new System.Windows.Forms.PictureBox();
			this.PictureRightChan = new System.Windows.Forms.PictureBox();
			this.CommandWave = new System.Windows.Forms.Button();
			this.CommandRulers = new System.Windows.Forms.Button();
			this.CommandGeneral = new System.Windows.Forms.Button();
			this.CommandStop = new System.Windows.Forms.Button();
			this.CommandPause = new System.Windows.Forms.Button();
			this.CommandPlay = new System.Windows.Forms.Button();
			this.CommandLoad = new System.Windows.Forms.Button();
			this.LabelSoundPosition = new System.Windows.Forms.Label();
			this.LabelSoundDuration = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.PictureSpectrum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureLeftChan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureRightChan)).BeginInit();
			this.SuspendLayout();
			// 
			// PictureSpectrum
			// 
			this.PictureSpectrum.BackColor = System.Drawing.Color.Black;
			this.PictureSpectrum.Cursor = System.Windows.Forms.Cursors.Default;
			this.PictureSpectrum.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PictureSpectrum.Image = ((System.Drawing.Image)(resources.GetObject("PictureSpectrum.Image")));
			this.PictureSpectrum.Location = new System.Drawing.Point(16, 148);
			this.PictureSpectrum.Name = "PictureSpectrum";
			this.PictureSpectrum.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.PictureSpectrum.Size = new System.Drawing.Size(635, 249);
			this.PictureSpectrum.TabIndex = 24;
			this.PictureSpectrum.TabStop = false;
			this.PictureSpectrum.Visible = true;
			// 
			// PictureLeftChan
			// 
			this.PictureLeftChan.BackColor = System.Drawing.Color.Black;
			this.PictureLeftChan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureLeftChan.Cursor = System.Windows.Forms.Cursors.Default;
			this.PictureLeftChan.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PictureLeftChan.Location = new System.Drawing.Point(0, 148);
			this.PictureLeftChan.Name = "PictureLeftChan";
			this.PictureLeftChan.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.PictureLeftChan.Size = new System.Drawing.Size(9, 249);
			this.PictureLeftChan.TabIndex = 22;
			this.PictureLeftChan.TabStop = false;
			this.PictureLeftChan.Visible = false;
			// 
			// PictureRightChan
			// 
			this.PictureRightChan.BackColor = System.Drawing.Color.Black;
			this.PictureRightChan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureRightChan.Cursor = System.Windows.Forms.Cursors.Default;
			this.PictureRightChan.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PictureRightChan.Location = new System.Drawing.Point(8, 148);
			this.PictureRightChan.Name = "PictureRightChan";
			this.PictureRightChan.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.PictureRightChan.Size = new System.Drawing.Size(9, 249);
			this.PictureRightChan.TabIndex = 21;
			this.PictureRightChan.TabStop = false;
			this.PictureRightChan.Visible = false;
			// 
			// CommandWave
			// 
			this.CommandWave.BackColor = System.Drawing.SystemColors.Control;
			this.CommandWave.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandWave.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandWave.Location = new System.Drawing.Point(425, 116);
			this.CommandWave.Name = "CommandWave";
			this.CommandWave.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandWave.Size = new System.Drawing.Size(169, 25);
			this.CommandWave.TabIndex = 20;
			this.CommandWave.Text = "Change wave settings...";
			this.CommandWave.UseVisualStyleBackColor = false;
			this.CommandWave.Click += new System.EventHandler(this.CommandWave_Click);
			// 
			// CommandRulers
			// 
			this.CommandRulers.BackColor = System.Drawing.SystemColors.Control;
			this.CommandRulers.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandRulers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandRulers.Location = new System.Drawing.Point(241, 116);
			this.CommandRulers.Name = "CommandRulers";
			this.CommandRulers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandRulers.Size = new System.Drawing.Size(169, 25);
			this.CommandRulers.TabIndex = 19;
			this.CommandRulers.Text = "Change rulers settings...";
			this.CommandRulers.UseVisualStyleBackColor = false;
			this.CommandRulers.Click += new System.EventHandler(this.CommandRulers_Click);
			// 
			// CommandGeneral
			// 
			this.CommandGeneral.BackColor = System.Drawing.SystemColors.Control;
			this.CommandGeneral.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandGeneral.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandGeneral.Location = new System.Drawing.Point(57, 116);
			this.CommandGeneral.Name = "CommandGeneral";
			this.CommandGeneral.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandGeneral.Size = new System.Drawing.Size(169, 25);
			this.CommandGeneral.TabIndex = 18;
			this.CommandGeneral.Text = "Change general settings...";
			this.CommandGeneral.UseVisualStyleBackColor = false;
			this.CommandGeneral.Click += new System.EventHandler(this.CommandGeneral_Click);
			// 
			// CommandStop
			// 
			this.CommandStop.BackColor = System.Drawing.SystemColors.Control;
			this.CommandStop.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandStop.Enabled = false;
			this.CommandStop.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandStop.Location = new System.Drawing.Point(419, 12);
			this.CommandStop.Name = "CommandStop";
			this.CommandStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandStop.Size = new System.Drawing.Size(81, 37);
			this.CommandStop.TabIndex = 16;
			this.CommandStop.Text = "Stop";
			this.CommandStop.UseVisualStyleBackColor = false;
			this.CommandStop.Click += new System.EventHandler(this.CommandStop_Click);
			// 
			// CommandPause
			// 
			this.CommandPause.BackColor = System.Drawing.SystemColors.Control;
			this.CommandPause.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandPause.Enabled = false;
			this.CommandPause.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandPause.Location = new System.Drawing.Point(329, 12);
			this.CommandPause.Name = "CommandPause";
			this.CommandPause.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandPause.Size = new System.Drawing.Size(81, 37);
			this.CommandPause.TabIndex = 15;
			this.CommandPause.Text = "Pause";
			this.CommandPause.UseVisualStyleBackColor = false;
			this.CommandPause.Click += new System.EventHandler(this.CommandPause_Click);
			// 
			// CommandPlay
			// 
			this.CommandPlay.BackColor = System.Drawing.SystemColors.Control;
			this.CommandPlay.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandPlay.Enabled = false;
			this.CommandPlay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandPlay.Location = new System.Drawing.Point(240, 12);
			this.CommandPlay.Name = "CommandPlay";
			this.CommandPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandPlay.Size = new System.Drawing.Size(81, 37);
			this.CommandPlay.TabIndex = 14;
			this.CommandPlay.Text = "Play";
			this.CommandPlay.UseVisualStyleBackColor = false;
			this.CommandPlay.Click += new System.EventHandler(this.CommandPlay_Click);
			// 
			// CommandLoad
			// 
			this.CommandLoad.BackColor = System.Drawing.SystemColors.Control;
			this.CommandLoad.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandLoad.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandLoad.Location = new System.Drawing.Point(151, 12);
			this.CommandLoad.Name = "CommandLoad";
			this.CommandLoad.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandLoad.Size = new System.Drawing.Size(81, 37);
			this.CommandLoad.TabIndex = 13;
			this.CommandLoad.Text = "Load sound...";
			this.CommandLoad.UseVisualStyleBackColor = false;
			this.CommandLoad.Click += new System.EventHandler(this.CommandLoad_Click);
			// 
			// LabelSoundPosition
			// 
			this.LabelSoundPosition.BackColor = System.Drawing.SystemColors.Control;
			this.LabelSoundPosition.Cursor = System.Windows.Forms.Cursors.Default;
			this.LabelSoundPosition.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LabelSoundPosition.Location = new System.Drawing.Point(207, 84);
			this.LabelSoundPosition.Name = "LabelSoundPosition";
			this.LabelSoundPosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LabelSoundPosition.Size = new System.Drawing.Size(237, 17);
			this.LabelSoundPosition.TabIndex = 23;
			this.LabelSoundPosition.Text = "Sound position: -";
			this.LabelSoundPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelSoundDuration
			// 
			this.LabelSoundDuration.BackColor = System.Drawing.SystemColors.Control;
			this.LabelSoundDuration.Cursor = System.Windows.Forms.Cursors.Default;
			this.LabelSoundDuration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LabelSoundDuration.Location = new System.Drawing.Point(207, 60);
			this.LabelSoundDuration.Name = "LabelSoundDuration";
			this.LabelSoundDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LabelSoundDuration.Size = new System.Drawing.Size(237, 17);
			this.LabelSoundDuration.TabIndex = 17;
			this.LabelSoundDuration.Text = "Sound duration: -";
			this.LabelSoundDuration.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 80;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(651, 397);
			this.Controls.Add(this.PictureSpectrum);
			this.Controls.Add(this.PictureLeftChan);
			this.Controls.Add(this.PictureRightChan);
			this.Controls.Add(this.CommandWave);
			this.Controls.Add(this.CommandRulers);
			this.Controls.Add(this.CommandGeneral);
			this.Controls.Add(this.CommandStop);
			this.Controls.Add(this.CommandPause);
			this.Controls.Add(this.CommandPlay);
			this.Controls.Add(this.CommandLoad);
			this.Controls.Add(this.LabelSoundPosition);
			this.Controls.Add(this.LabelSoundDuration);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Enhanced Spectrum sample";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.PictureSpectrum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureLeftChan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureRightChan)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion






        /// <summary>
        /// Parameterless signature matching SoundPlaybackDoneCallback, so the method can re-invoke
        /// itself through Control.Invoke.
        /// </summary>
        private delegate void SoundPlaybackDoneCallbackDelegate();

        // This callback is called by the editor when its internal playback is done

        private void SoundPlaybackDoneCallback()
        {
            // Important: direct interaction with other controls while
            // inside a callback could cause unknown results... so,
            // if you need to access any control from the callback, consider
            // to use delegates and Control.Invoke.

            if (InvokeRequired)
            {
                // Crossthread call...
                Invoke(new SoundPlaybackDoneCallbackDelegate(SoundPlaybackDoneCallback));
                // Returning here makes the body run once, during the marshalled call on the UI
                // thread, where InvokeRequired is false.
                return;
            }

            // Reset the VU meters

            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, 0);
            // Clears both meters so they do not keep showing the last peak after playback ends.
            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterRight, 0);
        }

        private delegate void VuMeterValueChangeCallbackDelegate(short nPeakLeft, short nPeakRight);

        /// <summary>
        /// Peaks are drawn against the 0 to 0x7FFF range set in CreateVuMeter; for example, a left
        /// peak of 16383 fills about half of the left meter's range.
        /// </summary>
        private void VuMeterValueChangeCallback(short nPeakLeft, short nPeakRight)
        {
            if (InvokeRequired)
            {
                // The two peaks are boxed into the argument array, and Invoke calls this same
                // method with them on the UI thread.
                Invoke(new VuMeterValueChangeCallbackDelegate(VuMeterValueChangeCallback),
                    new object[] { nPeakLeft, nPeakRight });
                return;
            }

            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, nPeakLeft);
            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterRight, nPeakRight);
        }

        // Callback predispositions

        private void PredisposeCallbacks()
        {
            // This code assume that all the callbacks will be active during
            // the entire execution, in case you want to handle them in a
            // different way make some changes as appropriate.

            addrCallbackSoundPlaybackDone = new CallbackSoundPlaybackDone(SoundPlaybackDoneCallback);
            // Registration happens once, after InitEditor, and the callbacks stay active for the
            // whole run.
            m_audioApi.CallbackSoundPlaybackDoneSet(addrCallbackSoundPlaybackDone);

            addrCallbackVuMeterValueChange = new CallbackVuMeterValueChange(VuMeterValueChangeCallback);
            m_audioApi.CallbackVuMeterValueChangeSet(addrCallbackVuMeterValueChange);
        }

        /// <summary>
        /// Creates a graphic bar as a child of the form's window, covering the placeholder
        /// PictureBox's rectangle and using the form's BackColor. It then sets the range and
        /// orientation and returns the new handle.
        /// </summary>
        private IntPtr CreateVuMeter(PictureBox ctrlPosition, enumGraphicBarOrientations nOrientation)
        {
            IntPtr hWnd = m_audioApi.GraphicBarsManager.Create(Handle, ctrlPosition.Left, ctrlPosition.Top, ctrlPosition.Width,
                ctrlPosition.Height, BackColor);

            // Now set the range of the VU meter by calling this API function

            m_audioApi.GraphicBarsManager.SetRange(hWnd, 0, 0x7FFF);
            
			// Set the orientation of the control (vertical or horizontal VU meters)

            GRAPHIC_BAR_SETTINGS gSettings = new GRAPHIC_BAR_SETTINGS();
            // Read-modify-write: the current settings are fetched first, so only the orientation
            // changes and every other field keeps its value.
            m_audioApi.GraphicBarsManager.GetGraphicalSettings(hWnd, ref gSettings);
            gSettings.nOrientation = nOrientation;
            m_audioApi.GraphicBarsManager.SetGraphicalSettings(hWnd, gSettings);

            return hWnd;
        }



        /// <summary>
        /// Order matters here: the device check comes first, then InitEditor, then callbacks,
        /// meters and spectrum. m_bCanAccessSpectrum is set only after the spectrum is fully
        /// configured.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // First check and see if an output audio device is present

            if (m_audioApi.OutputDeviceGetCount() == 0)
            {
                // With no output device the form closes, and the return skips every later
                // initialization step.
                MessageBox.Show("No output device detected and/or connected: the program will now " +
                    "close. If you are running under Windows Vista or higher, jack-sensing could " +
                    "disable an existing sound card if no speaker is physically connected so, if you " +
                    "are sure that a sound card is installed, try to plug a couple of speakers into " +
                    "the sound card before launching again this program.");
                Close();
                return;
            }

            // Now initialize the editor

            m_audioApi.InitEditor();

            // Define what to do when a sound playback is done and when 
            // the VU meters change their values

            PredisposeCallbacks();
			
			// Create the VU meters and set their range and orientation.

			m_hWndVuMeterLeft = CreateVuMeter(PictureLeftChan, enumGraphicBarOrientations.GRAPHIC_BAR_VERTICAL);

			// The right meter sits at x=8, overlapping the left meter's 9-pixel placeholder by one
			// pixel.
			m_hWndVuMeterRight = CreateVuMeter(PictureRightChan, enumGraphicBarOrientations.GRAPHIC_BAR_VERTICAL);

			// Create the spectrum control by calling Create and passing to it the handle of the PictureBox
			// that will contain the control. Show it by calling Show and then set its settings as convenient

            m_audioApi.DisplaySpectrumEnh.Create(PictureSpectrum.Handle);
			// Show is called after Create, because Create takes the handle of the PictureBox that
			// will contain the display.
			m_audioApi.DisplaySpectrumEnh.Show(true);

			// Same read-modify-write pattern as the VU meter settings: unchanged fields keep the
			// editor's defaults.
			SPECTR_ENH_GENERAL_SETTINGS settings = new SPECTR_ENH_GENERAL_SETTINGS();
			m_audioApi.DisplaySpectrumEnh.SettingsGeneralGet(ref settings);
			settings.nGraphType = enumSpectrumEnhTypes.SPECTR_ENH_SPECTRUM;
			settings.bBackBitmapVisible = false;
			// Resolution is set to 8192, and the API's own back bitmap is turned off while a
			// custom background picture is supplied below.
			settings.nResolution = 8192;
			m_audioApi.DisplaySpectrumEnh.SettingsGeneralSet(settings);

            // Set the background bitmap from the image stored in the PictureBox

            m_bmpBackImage = (System.Drawing.Bitmap)PictureSpectrum.Image;
            // GetHbitmap creates a GDI bitmap handle from the designer-loaded image, and that
            // handle is what the spectrum receives as its background.
            m_audioApi.DisplaySpectrumEnh.SetBackPictureFromHandle(m_bmpBackImage.GetHbitmap());

            // Mark the spectrum as available

            m_bCanAccessSpectrum = true;

			// Current sound position and length can be obtained via editor API

			LabelSoundDuration.Text = "Sound duration: " + m_audioApi.FromMsToFormattedTime(0, 
				true, true, ":", ".", 3);
			// Both labels start by showing zero milliseconds in the editor's formatted time style.
			LabelSoundPosition.Text = "Sound position: " + m_audioApi.FromMsToFormattedTime(0, 
				true, true, ":", ".", 3);
		}

        /// <summary>
        /// Resize also fires during form creation and minimizing, before or without a usable
        /// spectrum, which is why everything sits behind the flag.
        /// </summary>
        private void FormMain_Resize(object sender, System.EventArgs e)
        {
            // Avoid crash at form loading and when minimizing the window:
            // m_bCanAccessSpectrum becomes true only when the API is fully loaded
            // and the graphical display of the spectrum was fully created...

            if (m_bCanAccessSpectrum)
            {
                // Reframe on the space available right and below the spectrum's position

                int nWidth = ClientSize.Width-PictureSpectrum.Left;
                // Takes the space right of and below the spectrum's origin; for example, a 651x397
                // client area with the spectrum at (16,148) gives 635x249, which is the designer
                // size.
                int nHeight = ClientSize.Height-PictureSpectrum.Top;

				// Avoid total collapse of the spectrum...

				if ((nWidth <= 10) || (nHeight <= 10))
                {
                    // At 10 pixels or less in either direction the resize is skipped, so the
                    // previous layout stays.
                    return;
                }

				// Resize the background picture and the spectrum

				PictureSpectrum.Width = nWidth;
				PictureSpectrum.Height = nHeight;
				// Coordinates are relative to PictureSpectrum, because the spectrum was created
				// inside it, so the origin is always (0,0).
				m_audioApi.DisplaySpectrumEnh.Move(0, 0, nWidth, nHeight);

				// The two VU meters are present at the left of the spectrum...

				PictureLeftChan.Height = nHeight;
				// Only the meter heights follow the window; their left positions and widths stay
				// fixed.
				PictureRightChan.Height = nHeight;

				m_audioApi.GraphicBarsManager.Move(m_hWndVuMeterLeft, PictureLeftChan.Left, PictureLeftChan.Top, 
					PictureLeftChan.Width, PictureLeftChan.Height);

				m_audioApi.GraphicBarsManager.Move(m_hWndVuMeterRight, PictureRightChan.Left, PictureRightChan.Top, 
					PictureRightChan.Width, PictureRightChan.Height);
			}
        }
		/// <summary>
		/// Runs every 80 ms; when playback is stopped the position label keeps its last value.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Retrieve current sound playback position from the editor

			if (m_audioApi.GetPlaybackStatus() == enumPlaybackStatus.PLAYBACK_STATUS_STOPPED)
			{
				return;
			}

			long nPos = m_audioApi.GetPlaybackPosition();

			LabelSoundPosition.Text = "Sound position: " + m_audioApi.FromMsToFormattedTime(nPos, 
				true, true, ":", ".", 3);
		}

		/// <summary>
		/// Any load error reported by the editor is shown in a message box.
		/// </summary>
		private void CommandLoad_Click(object sender, System.EventArgs e)
		{
			// Open a dialog and load a sound directly. The editor API will report
			// an error if the file cannot be loaded or 
			// the file extension is not supported.

            openFileDialog1.Filter = 
			"Supported Sounds (*.mp3;*.mp2;*.wav;*.ogg;*.opus;*.aiff;*.wma;*.wmv;*.asx;*.asf;*.m4a;*.mp4;*.flac;*.aac;*.ac3;*.wv;*.au;*.aif;*.w64;*.voc;*.sf;*.paf;*.pvf;*.caf;*.svx ;*.it;*.xm;*.s3m;*.mod;*.mtm;*.mo3;*.cda)|*.mp3;*.mp2;*.wav;*.ogg;*.opus;*.aiff;*.wma;*.wmv;*.asx;*.asf;*.m4a;*.mp4;*.flac;*.aac;*.ac3;*.wv;*.au;*.aif;*.w64;*.voc;*.sf;*.paf;*.pvf;*.caf;*.svx ;*.it;*.xm;*.s3m;*.mod;*.mtm;*.mo3;*.cda|MP3 and MP2 sounds (*.mp3;*.mp2)|*.mp3;*.mp2|AAC and MP4 sounds (*.aac;*.mp4)|*.aac;*.mp4|WAV sounds (*.wav)|*.wav|OGG Vorbis sounds (*.ogg)|*.ogg|OPUS sounds (*.opus)|*.opus|AIFF sounds (*.aiff)|*.aiff|Windows Media sounds (*.wma;*.wmv;*.asx;*.asf)|*.wma;*.wmv;*.asx;*.asf|AC3 sounds (*.ac3)|*.ac3;|ALAC sounds (*.m4a)|*.m4a;|FLAC sounds (*.flac)|*.flac;|WavPack sounds (*.wv)|*.wv;|MOD music (*.it;*.xm;*.s3m;*.mod;*.mtm;*.mo3)|*.it;*.xm;*.s3m;*.mod;*.mtm;*.mo3|CD tracks (*.cda)|*.cda|All files (*.*)|*.*";

			DialogResult hRes = openFileDialog1.ShowDialog();
			// Only Cancel aborts; any other dialog result goes on to load the chosen file.
			if (hRes == DialogResult.Cancel)
			{
				return;
			}

			// The playback buttons are disabled and the duration reset before loading, so a failed
			// load leaves them disabled and the duration at zero.
			CommandPlay.Enabled = false;
			CommandPause.Enabled = false;
			CommandStop.Enabled = false;
			LabelSoundDuration.Text = "Sound duration: " + m_audioApi.FromMsToFormattedTime(0, 
				true, true, ":", ".", 3);

			if (m_audioApi.LoadSound(openFileDialog1.FileName) != enumErrorCodes.ERROR_NOERROR)
			{
				MessageBox.Show("Cannot load file " + openFileDialog1.FileName, "Enhanced Spectrum");
				return;
			}

			// The buttons are enabled only after LoadSound returns ERROR_NOERROR.
			CommandPlay.Enabled = true;
			CommandPause.Enabled = true;
			CommandStop.Enabled = true;
			
			// Retrieve loaded sound duration

			float nDuration = m_audioApi.GetSoundDuration();
			// The float duration from the editor goes straight to the same formatter as the
			// position values.
			LabelSoundDuration.Text = "Sound duration: " + m_audioApi.FromMsToFormattedTime(nDuration, 
				true, true, ":", ".", 3);
		}

		private void CommandPlay_Click(object sender, System.EventArgs e)
		{
			// Play the loaded sound

			m_audioApi.PlaySound();
			// Resets the toggle caption in case playback had been paused before Play was pressed.
			CommandPause.Text = "Pause";
		}

		/// <summary>
		/// Pause and resume share one button: a stopped state is ignored, a paused state resumes,
		/// and any other state pauses and relabels the button "Resume".
		/// </summary>
		private void CommandPause_Click(object sender, System.EventArgs e)
		{
			enumPlaybackStatus nCurrStat = m_audioApi.GetPlaybackStatus();
			if (nCurrStat == enumPlaybackStatus.PLAYBACK_STATUS_STOPPED)
			{
				return;
			}

			if (nCurrStat == enumPlaybackStatus.PLAYBACK_STATUS_PAUSED)
			{
				m_audioApi.ResumeSound();
				CommandPause.Text = "Pause";
				return;
			}

			m_audioApi.PauseSound();
			CommandPause.Text = "Resume";
		}

		private void CommandStop_Click(object sender, System.EventArgs e)
		{
			// Stop the playback

			m_audioApi.StopSound();
			// Stopping also resets the toggle caption and the meters, as the playback-done
			// callback does.
			CommandPause.Text = "Pause";

			// Reset VU meters values

            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterLeft, 0);
            m_audioApi.GraphicBarsManager.SetValue(m_hWndVuMeterRight, 0);
		}

		private void CommandGeneral_Click(object sender, System.EventArgs e)
		{
			// Change properties of the spectral data graph via API

			FormGeneral form = new FormGeneral();
			// Each dialog gets the same API instance, so its changes apply directly to this form's
			// spectrum; ShowDialog blocks until the dialog closes.
			form.m_audioApi = m_audioApi;
			form.ShowDialog();
		}

		private void CommandRulers_Click(object sender, System.EventArgs e)
		{
			// Change properties of the graph rulers via API

			FormRulers form = new FormRulers();
			form.m_audioApi = m_audioApi;
			form.ShowDialog();
		}

		private void CommandWave_Click(object sender, System.EventArgs e)
		{
			// Change properties of the waveform display via API

			FormWave form = new FormWave();
			form.m_audioApi = m_audioApi;
			form.ShowDialog();
		}
    }
}
