/*
 * Lists CD drives and their tracks, fetches album details and cover art from CDDB, and rips the
 * selected tracks to MP3 with optional normalization. All library work goes through one static
 * recorder object. Results come back asynchronously as events to RecorderCallback, which moves
 * them onto the UI thread and updates labels, the track list and button states. Form1_Load sets
 * the start-up order: initialize the recording system, register the callback, fill the drive list,
 * then request the CDDB servers list, whose arrival enables album lookup. Each rip runs in stages:
 * set the encoding, init the automation, add each track, set normalization, then execute.
 */
using System;

namespace CdRipperAutomation {
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    using AudioSoundRecorderApi;


    public class Form1 : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button buttonCloseDoor;
        private System.Windows.Forms.Button buttonOpenDoor;
        private System.Windows.Forms.ComboBox comboBoxCDPlayers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listCdTracks;
        private System.Windows.Forms.ColumnHeader columnIndex1;
        private System.Windows.Forms.ColumnHeader columnDuration1;
        private System.Windows.Forms.ColumnHeader columnTitle1;
        private System.Windows.Forms.Button buttonFillTracksList;
        private System.Windows.Forms.Button buttonGetCddbInfo;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.Label labelAlbum;
        private System.Windows.Forms.Label labelGenre;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button buttonRipCdTrack;
        private System.Windows.Forms.Button buttonCancelRipping;
        /// <summary>
        /// Set true only when album info for the selected drive arrives, and cleared when the drive
        /// selection changes; while true, ripped files are named from the artist, album and track
        /// titles and CDDB tags are requested.
        /// </summary>
        private bool m_bCddbInfoAvailable = false;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonMultiple;
        private System.Windows.Forms.RadioButton radioButtonSingle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSilence;
        private System.Windows.Forms.Label labelTrackProgress;
        private System.Windows.Forms.Label labelAutomationProgress;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxNormalizeAbove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxNormalizeBelow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxNormalizeTarget;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxApplyNormalization;

        // global audio recorder instance (main object)
        private static AudioSoundRecorderApi.AudioSoundRecorderApiObj m_audioRecorderAPI =
                    new AudioSoundRecorderApi.AudioSoundRecorderApiObj();

        // callbacks variables
        private AudioSoundRecorderApi.CallbackForRecorderEvents
                      addrRecorderCallback;

        /// <summary>
        /// Destination folder for ripped files, empty until the user first picks one; once set, it
        /// ends with a backslash so file names can be appended directly, and it is never asked for
        /// again.
        /// </summary>
        private string m_strPath = "";

        public Form1()
		{
            InitializeComponent();
		}

        /// <summary>
        /// Releases only the designer-created components; the static recorder object is disposed
        /// separately in Form1_FormClosing.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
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
            this.buttonCloseDoor = new System.Windows.Forms.Button();
            this.buttonOpenDoor = new System.Windows.Forms.Button();
            this.comboBoxCDPlayers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listCdTracks = new System.Windows.Forms.ListView();
            this.columnIndex1 = new System.Windows.Forms.ColumnHeader();
            this.columnDuration1 = new System.Windows.Forms.ColumnHeader();
            this.columnTitle1 = new System.Windows.Forms.ColumnHeader();
            this.buttonFillTracksList = new System.Windows.Forms.Button();
            this.buttonGetCddbInfo = new System.Windows.Forms.Button();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelAlbum = new System.Windows.Forms.Label();
            this.labelGenre = new System.Windows.Forms.Label();
            this.labelYear = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonRipCdTrack = new System.Windows.Forms.Button();
            this.labelTrackProgress = new System.Windows.Forms.Label();
            this.labelAutomationProgress = new System.Windows.Forms.Label();
            this.buttonCancelRipping = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxSilence = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonSingle = new System.Windows.Forms.RadioButton();
            this.radioButtonMultiple = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxNormalizeAbove = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNormalizeBelow = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxNormalizeTarget = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxApplyNormalization = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCloseDoor
            // 
            this.buttonCloseDoor.Location = new System.Drawing.Point(152, 64);
            this.buttonCloseDoor.Name = "buttonCloseDoor";
            this.buttonCloseDoor.Size = new System.Drawing.Size(104, 40);
            this.buttonCloseDoor.TabIndex = 99;
            this.buttonCloseDoor.Text = "Close door";
            this.buttonCloseDoor.Click += new System.EventHandler(this.buttonCloseDoor_Click);
            // 
            // buttonOpenDoor
            // 
            this.buttonOpenDoor.Location = new System.Drawing.Point(48, 64);
            this.buttonOpenDoor.Name = "buttonOpenDoor";
            this.buttonOpenDoor.Size = new System.Drawing.Size(96, 40);
            this.buttonOpenDoor.TabIndex = 98;
            this.buttonOpenDoor.Text = "Open door";
            this.buttonOpenDoor.Click += new System.EventHandler(this.buttonOpenDoor_Click);
            // 
            // comboBoxCDPlayers
            // 
            this.comboBoxCDPlayers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCDPlayers.Location = new System.Drawing.Point(8, 32);
            this.comboBoxCDPlayers.Name = "comboBoxCDPlayers";
            this.comboBoxCDPlayers.Size = new System.Drawing.Size(280, 21);
            this.comboBoxCDPlayers.TabIndex = 97;
            this.comboBoxCDPlayers.SelectedIndexChanged += new System.EventHandler(this.comboBoxCDPlayers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 16);
            this.label1.TabIndex = 96;
            this.label1.Text = "Select the CD drive";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 16);
            this.label2.TabIndex = 102;
            this.label2.Text = "Select the track you want to rip";
            // 
            // listCdTracks
            // 
            this.listCdTracks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex1,
            this.columnDuration1,
            this.columnTitle1});
            this.listCdTracks.FullRowSelect = true;
            this.listCdTracks.GridLines = true;
            this.listCdTracks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listCdTracks.HideSelection = false;
            this.listCdTracks.Location = new System.Drawing.Point(8, 144);
            this.listCdTracks.Name = "listCdTracks";
            this.listCdTracks.Size = new System.Drawing.Size(384, 168);
            this.listCdTracks.TabIndex = 101;
            this.listCdTracks.UseCompatibleStateImageBehavior = false;
            this.listCdTracks.View = System.Windows.Forms.View.Details;
            // 
            // columnIndex1
            // 
            this.columnIndex1.Text = "Index";
            this.columnIndex1.Width = 42;
            // 
            // columnDuration1
            // 
            this.columnDuration1.Text = "Duration";
            this.columnDuration1.Width = 54;
            // 
            // columnTitle1
            // 
            this.columnTitle1.Text = "Title";
            this.columnTitle1.Width = 263;
            // 
            // buttonFillTracksList
            // 
            this.buttonFillTracksList.Location = new System.Drawing.Point(400, 160);
            this.buttonFillTracksList.Name = "buttonFillTracksList";
            this.buttonFillTracksList.Size = new System.Drawing.Size(80, 64);
            this.buttonFillTracksList.TabIndex = 103;
            this.buttonFillTracksList.Text = "Refresh tracks list";
            this.buttonFillTracksList.Click += new System.EventHandler(this.buttonFillTracksList_Click);
            // 
            // buttonGetCddbInfo
            // 
            this.buttonGetCddbInfo.Enabled = false;
            this.buttonGetCddbInfo.Location = new System.Drawing.Point(400, 232);
            this.buttonGetCddbInfo.Name = "buttonGetCddbInfo";
            this.buttonGetCddbInfo.Size = new System.Drawing.Size(80, 64);
            this.buttonGetCddbInfo.TabIndex = 104;
            this.buttonGetCddbInfo.Text = "Retrieve album info from CDDB server";
            this.buttonGetCddbInfo.Click += new System.EventHandler(this.buttonGetCddbInfo_Click);
            // 
            // labelAuthor
            // 
            this.labelAuthor.Location = new System.Drawing.Point(376, 8);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(272, 16);
            this.labelAuthor.TabIndex = 105;
            this.labelAuthor.Text = "Author: -";
            // 
            // labelAlbum
            // 
            this.labelAlbum.Location = new System.Drawing.Point(376, 32);
            this.labelAlbum.Name = "labelAlbum";
            this.labelAlbum.Size = new System.Drawing.Size(272, 40);
            this.labelAlbum.TabIndex = 106;
            this.labelAlbum.Text = "Album: -";
            // 
            // labelGenre
            // 
            this.labelGenre.Location = new System.Drawing.Point(376, 72);
            this.labelGenre.Name = "labelGenre";
            this.labelGenre.Size = new System.Drawing.Size(272, 16);
            this.labelGenre.TabIndex = 107;
            this.labelGenre.Text = "Genre: -";
            // 
            // labelYear
            // 
            this.labelYear.Location = new System.Drawing.Point(376, 96);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(272, 16);
            this.labelYear.TabIndex = 108;
            this.labelYear.Text = "Year: -";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(488, 160);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 152);
            this.pictureBox1.TabIndex = 109;
            this.pictureBox1.TabStop = false;
            // 
            // buttonRipCdTrack
            // 
            this.buttonRipCdTrack.Location = new System.Drawing.Point(128, 432);
            this.buttonRipCdTrack.Name = "buttonRipCdTrack";
            this.buttonRipCdTrack.Size = new System.Drawing.Size(136, 40);
            this.buttonRipCdTrack.TabIndex = 110;
            this.buttonRipCdTrack.Text = "Start ripping automation";
            this.buttonRipCdTrack.Click += new System.EventHandler(this.buttonRipCdTrack_Click);
            // 
            // labelTrackProgress
            // 
            this.labelTrackProgress.Location = new System.Drawing.Point(36, 480);
            this.labelTrackProgress.Name = "labelTrackProgress";
            this.labelTrackProgress.Size = new System.Drawing.Size(320, 16);
            this.labelTrackProgress.TabIndex = 111;
            this.labelTrackProgress.Text = "Track advancement: 0%";
            this.labelTrackProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelTrackProgress.Visible = false;
            // 
            // labelAutomationProgress
            // 
            this.labelAutomationProgress.Location = new System.Drawing.Point(92, 504);
            this.labelAutomationProgress.Name = "labelAutomationProgress";
            this.labelAutomationProgress.Size = new System.Drawing.Size(208, 16);
            this.labelAutomationProgress.TabIndex = 112;
            this.labelAutomationProgress.Text = "Automation advancement: 0%";
            this.labelAutomationProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelAutomationProgress.Visible = false;
            // 
            // buttonCancelRipping
            // 
            this.buttonCancelRipping.Location = new System.Drawing.Point(128, 528);
            this.buttonCancelRipping.Name = "buttonCancelRipping";
            this.buttonCancelRipping.Size = new System.Drawing.Size(136, 40);
            this.buttonCancelRipping.TabIndex = 113;
            this.buttonCancelRipping.Text = "Cancel ripping";
            this.buttonCancelRipping.Visible = false;
            this.buttonCancelRipping.Click += new System.EventHandler(this.buttonCancelRipping_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxSilence);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.radioButtonSingle);
            this.groupBox1.Controls.Add(this.radioButtonMultiple);
            this.groupBox1.Location = new System.Drawing.Point(8, 320);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 104);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Automation options";
            // 
            // textBoxSilence
            // 
            this.textBoxSilence.Enabled = false;
            this.textBoxSilence.Location = new System.Drawing.Point(320, 70);
            this.textBoxSilence.Name = "textBoxSilence";
            this.textBoxSilence.Size = new System.Drawing.Size(56, 20);
            this.textBoxSilence.TabIndex = 3;
            this.textBoxSilence.Text = "1000";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(296, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Amount of silence between ripped tracks (in milliseconds)";
            // 
            // radioButtonSingle
            // 
            this.radioButtonSingle.Location = new System.Drawing.Point(16, 48);
            this.radioButtonSingle.Name = "radioButtonSingle";
            this.radioButtonSingle.Size = new System.Drawing.Size(352, 16);
            this.radioButtonSingle.TabIndex = 1;
            this.radioButtonSingle.Text = "Generate a single output file containing all of the selected tracks";
            this.radioButtonSingle.CheckedChanged += new System.EventHandler(this.radioButtonSingle_CheckedChanged);
            // 
            // radioButtonMultiple
            // 
            this.radioButtonMultiple.Checked = true;
            this.radioButtonMultiple.Location = new System.Drawing.Point(16, 24);
            this.radioButtonMultiple.Name = "radioButtonMultiple";
            this.radioButtonMultiple.Size = new System.Drawing.Size(312, 16);
            this.radioButtonMultiple.TabIndex = 0;
            this.radioButtonMultiple.TabStop = true;
            this.radioButtonMultiple.Text = "Generate a separate output file for each track";
            this.radioButtonMultiple.CheckedChanged += new System.EventHandler(this.radioButtonMultiple_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBoxNormalizeAbove);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxNormalizeBelow);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBoxNormalizeTarget);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.checkBoxApplyNormalization);
            this.groupBox2.Location = new System.Drawing.Point(400, 320);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 144);
            this.groupBox2.TabIndex = 115;
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 126;
            this.label6.Text = "%";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNormalizeAbove
            // 
            this.textBoxNormalizeAbove.Location = new System.Drawing.Point(136, 112);
            this.textBoxNormalizeAbove.Name = "textBoxNormalizeAbove";
            this.textBoxNormalizeAbove.Size = new System.Drawing.Size(48, 20);
            this.textBoxNormalizeAbove.TabIndex = 125;
            this.textBoxNormalizeAbove.Text = "99";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(80, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 124;
            this.label7.Text = "or above";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(184, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 16);
            this.label4.TabIndex = 123;
            this.label4.Text = "%";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNormalizeBelow
            // 
            this.textBoxNormalizeBelow.Location = new System.Drawing.Point(136, 88);
            this.textBoxNormalizeBelow.Name = "textBoxNormalizeBelow";
            this.textBoxNormalizeBelow.Size = new System.Drawing.Size(48, 20);
            this.textBoxNormalizeBelow.TabIndex = 122;
            this.textBoxNormalizeBelow.Text = "85";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(80, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 16);
            this.label5.TabIndex = 121;
            this.label5.Text = "below";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(48, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 120;
            this.label8.Text = "only if Peak Level is";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(184, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 119;
            this.label9.Text = "%";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNormalizeTarget
            // 
            this.textBoxNormalizeTarget.Location = new System.Drawing.Point(136, 40);
            this.textBoxNormalizeTarget.Name = "textBoxNormalizeTarget";
            this.textBoxNormalizeTarget.Size = new System.Drawing.Size(48, 20);
            this.textBoxNormalizeTarget.TabIndex = 118;
            this.textBoxNormalizeTarget.Text = "98";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(48, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 16);
            this.label10.TabIndex = 117;
            this.label10.Text = "Normalize to";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxApplyNormalization
            // 
            this.checkBoxApplyNormalization.Location = new System.Drawing.Point(8, 8);
            this.checkBoxApplyNormalization.Name = "checkBoxApplyNormalization";
            this.checkBoxApplyNormalization.Size = new System.Drawing.Size(152, 16);
            this.checkBoxApplyNormalization.TabIndex = 116;
            this.checkBoxApplyNormalization.Text = "Apply normalization";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 582);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancelRipping);
            this.Controls.Add(this.labelAutomationProgress);
            this.Controls.Add(this.labelTrackProgress);
            this.Controls.Add(this.buttonRipCdTrack);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelYear);
            this.Controls.Add(this.labelGenre);
            this.Controls.Add(this.labelAlbum);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.buttonGetCddbInfo);
            this.Controls.Add(this.buttonFillTracksList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listCdTracks);
            this.Controls.Add(this.buttonCloseDoor);
            this.Controls.Add(this.buttonOpenDoor);
            this.Controls.Add(this.comboBoxCDPlayers);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CD ripping automation sample (output in MP3 format)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
        static void Main() 
		{
			Application.Run(new Form1());
		}

        /// <summary>
        /// Has the same parameters as RecorderCallback, so a call arriving on another thread can be
        /// re-sent to the UI thread through Control.Invoke.
        /// </summary>
        private delegate void RecorderCallbackDelegate(AudioSoundRecorderApi.enumRecorderEvents nEvent,
                                                   Int32 nData1, Int32 nData2, Int32 nDataHigh3, Int32 nDataLow3, Int32 nDataHigh4, Int32 nDataLow4);

        private void RecorderCallback(AudioSoundRecorderApi.enumRecorderEvents nEvent,
                                           Int32 nData1, Int32 nData2,
	                                       Int32 nDataHigh3, Int32 nDataLow3,
	                                       Int32 nDataHigh4, Int32 nDataLow4)
        {
            // Library events may arrive off the UI thread, and controls must only be touched on
            // the thread that created them. Invoke runs this same method again on the UI thread
            // and blocks until it finishes; the early return stops the handling from running
            // twice.
            if (this.InvokeRequired == true) {
                this.Invoke(new RecorderCallbackDelegate(RecorderCallback),
                            new object[] { nEvent, nData1, nData2, nDataHigh3, nDataLow3, nDataHigh4, nDataLow4 } );
                return;
            }

            string tempString;
            Bitmap bitmapCover;

            // Event kinds not listed in this switch fall through and do nothing.
            switch (nEvent) {
		        case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDCOVER_AVAILABLE:
                    // nData1 is the drive index. Events for any other drive are dropped; the CDDB
                    // flag, which a drive switch clears, stays as the current drive set it.
                    if (nData1 != comboBoxCDPlayers.SelectedIndex) {
                        return;		// not related to current CD
                    }

                    // retrieve the cd cover as a temporary bitmap file
                    tempString = m_audioRecorderAPI.GetCdCoverPictureFile(nData1,
                                                AudioSoundRecorderApi.enumCdCoverSizes.CDCOVERSIZE_BIG);

                    // load the temporary file
                    bitmapCover = new Bitmap(tempString);
		            // The cover is read from the temporary file path the library returns and shown
		            // at the big size requested.
		            pictureBox1.Image = bitmapCover;
                    break;

		        case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDDBALBUMINFO_RECEIVED:
                    // Album info for any other drive is dropped, as with the cover event. A zero
                    // nData2 means the lookup produced nothing, so the user is told and the labels
                    // and track list stay as they were.
                    if (nData1 != comboBoxCDPlayers.SelectedIndex) {
                        return;		// not related to current CD
                    }

                    // retrieve the album author
                    if (nData2 == 0) {
			            MessageBox.Show("Cannot actually retrieve CDDB info or CDDB info not available for this specific CD");
			            return;		// sorry no information...
                    }

                    labelAuthor.Text = "Author: " +
                            m_audioRecorderAPI.CddbGetAlbumInfo(nData1, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMARTIST);

                    // retrieve the album title
                    labelAlbum.Text = "Album: " +
                            m_audioRecorderAPI.CddbGetAlbumInfo(nData1, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMTITLE);

                    // retrieve the album genre
                    labelGenre.Text = "Genre: " +
                            m_audioRecorderAPI.CddbGetAlbumInfo(nData1, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_GENRE);

                    // retrieve the album year
                    tempString = m_audioRecorderAPI.CddbGetAlbumInfo(nData1, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_YEAR);
                    // A year of "0" is shown as "Not available" rather than as a number.
                    if (tempString == "0") {
                        tempString = "Not available";
                    }

                    labelYear.Text = "Year: " + tempString;

                    // refresh the list of audio tracks with titles info
                    FillNamedTracksList(nData1);

                    // now album title, author, genre and CD cover are available!
                    m_bCddbInfoAvailable = true;
                    // The flag is set only after the labels and titled track list are filled, so a
                    // rip started afterwards names its files from the same CDDB data.
                    break;

                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDDBSERVERSLIST_RECEIVED:
                    // A zero nData2 means the servers list could not be fetched; the album info
                    // button then stays disabled, because it is enabled only here.
                    if (nData2 == 0) {
			            MessageBox.Show("Cannot actually retrieve CDDB servers");
			            return;		// sorry...
                    }

                    // servers list retrieved succesfully
                    buttonGetCddbInfo.Enabled = true;
                    break;

                /* all kind of events during recording */

                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS:
                    // notification of ripping and encoding progress of CD track
                    labelTrackProgress.Text = "CD track " + nData2 +
                                              " ripping and encoding to MP3 advancement: " +
                                              nDataLow3.ToString() + "%";
                    break;
                // In this and the neighbouring per-track progress cases, nData2 is the track
                // number and nDataLow3 the percentage; only the stage wording differs. For
                // example, nData2 = 3 and nDataLow3 = 40 shows "CD track 3 extraction advancement:
                // 40%".
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS2:
                    // notification of extraction progress of CD track
                    labelTrackProgress.Text = "CD track " + nData2 +
                                              " extraction advancement: " +
                                              nDataLow3.ToString() + "%";
                    break;
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS3:
                    // notification of normalization progress of CD track
                    labelTrackProgress.Text = "CD track " + nData2 +
                                              " normalization advancement: " +
                                              nDataLow3.ToString() + "%";
                    break;
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS4:
                    // notification of encode progress of CD track
                    labelTrackProgress.Text = "CD track " + nData2 +
                                              " encoding to MP3 advancement: " +
                                              nDataLow3.ToString() + "%";
                    break;

                // Overall progress across all queued tracks, also taken from nDataLow3.
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGPROGRESS_SUM:
                    // notification of ripping and encoding progress of automation of selected CD tracks
                    labelAutomationProgress.Text = "Automation advancement: " +
                                                   nDataLow3.ToString() + "%";
                    break;

                // The progress labels and cancel button appear, and the start button is disabled,
                // only once the library reports the rip has started, not when the button is
                // clicked.
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGSTARTED:
                    // ripping and encoding process

                    // disable some GUI controls
                    labelTrackProgress.Visible = true;
                    labelAutomationProgress.Visible = true;
                    buttonCancelRipping.Visible = true;
                    buttonRipCdTrack.Enabled = false;
                    break;

                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_CDRIPPINGSTOPPED:
                    // finished ripping and encoding of whole automation

                    // activate/deactivate some GUI controls
                    buttonCancelRipping.Visible = false;
                    buttonRipCdTrack.Enabled = true;

                    // A zero nDataLow3 is reported as an interrupted run; any other value counts
                    // as completion.
                    if (nDataLow3 == 0) {
                        labelTrackProgress.Text = "Ripping automation stopped";
                    } else {
                        labelTrackProgress.Text = "Ripping automation completed";
                    }

                    labelAutomationProgress.Visible = false;
                    break;
   
                // these events are of no interest in this automation sample
		        case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_MP3ENCODINGPROGRESS:
                // These events are named so it is plain they are received but need no handling
                // here.
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_WMAENCODINGPROGRESS:
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_WAVENCODINGPROGRESS:
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_USERACTION:
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_WAVFROMCDPROGRESS:
                case AudioSoundRecorderApi.enumRecorderEvents.RECEVENT_WAVTRACKADDINGPROGRESS:
                    break;
            }
        }


        /// <summary>
        /// The delegate is kept in a field so the form holds a reference to it as long as it lives;
        /// Form1_Load calls this only after InitRecordingSystem.
        /// </summary>
        private void PredisposeCallbacks()
        {
            // predispose callback funciton pointers
            addrRecorderCallback = new AudioSoundRecorderApi.CallbackForRecorderEvents(this.RecorderCallback);

            // actually register callbacks to audio recorder objects
            m_audioRecorderAPI.CallbackForRecorderEventsSet(addrRecorderCallback);    // general events
        }

        /// <summary>
        /// Items are removed from the last index down, so each removal leaves the indices still to
        /// be removed unchanged; an empty list is left untouched.
        /// </summary>
        private void EmptyTracksList()
        {
  	        // empty tracks list
            int iNumItems = listCdTracks.Items.Count;
	        if (iNumItems > 0) {
     		    for (int i = (iNumItems - 1); i >= 0; i--) {
			        listCdTracks.Items.RemoveAt(i);
		        }
	        }
        }

        private void FillTracksList()
        {
            EmptyTracksList();

            // one item for each detected audio CD track
	        short iNumTracks = m_audioRecorderAPI.GetCdNumTracks(comboBoxCDPlayers.SelectedIndex);
	        // A zero or negative count leaves the list empty. Only the result -36 gets the "not
	        // ready" message; other non-positive results return silently.
	        if (iNumTracks <= 0) {
     		    // something weird (e.g. drive not ready)
                if (iNumTracks == -36) {
			        MessageBox.Show("CD drive not ready");
                }
                return;
	        }

	        // Track numbers are 1-based, so row i-1 of the list holds track i;
	        // buttonRipCdTrack_Click relies on this when it adds one to a selected row index.
	        for (short i = 1; i <= iNumTracks; i++) {
                // column 1: track
		        string trackIndex = i.ToString();

                // column 2: track duration
		        int iTotalMs = m_audioRecorderAPI.GetCdTrackDuration(comboBoxCDPlayers.SelectedIndex, i);
                // The duration value is scaled by 1000 before being given to the millisecond
                // formatter; for example, 245 becomes 245000.
                iTotalMs *= 1000;
		        string stringTime = m_audioRecorderAPI.FromMsToFormattedTime(iTotalMs, false, false, ":", ".", 3);

		        // column 3: track title (file name, for now)
                string trackTitle = m_audioRecorderAPI.GetCdTrackPathname(comboBoxCDPlayers.SelectedIndex, i);

                string[] subItemsArray = { trackIndex, stringTime, trackTitle };
                ListViewItem item1 = new ListViewItem(subItemsArray);

   		        listCdTracks.Items.Add(item1);
	        }

	        // Reached only when at least one track was added, so row 0 exists.
	        listCdTracks.Items[0].Selected = true;	// turns first track as blue
	        listCdTracks.Select();				    // forced focus
        }

        /// <summary>
        /// Same list filling as FillTracksList, but the drive index comes from the CDDB event and
        /// titles come from CddbGetTrackTitle instead of track path names.
        /// </summary>
        private void FillNamedTracksList(int nCdDriveIndex)
        {
            EmptyTracksList();

            // one item for each detected audio CD track
	        short iNumTracks = m_audioRecorderAPI.GetCdNumTracks(nCdDriveIndex);
	        if (iNumTracks <= 0) {
     		    // something weird (e.g. drive not ready)
                if (iNumTracks == -36) {
			        MessageBox.Show("CD drive not ready");
                }
                return;
	        }

	        for (short i = 1; i <= iNumTracks; i++) {
                // column 1: track
		        string trackIndex = i.ToString();

                // column 2: track duration
		        int iTotalMs = m_audioRecorderAPI.GetCdTrackDuration(nCdDriveIndex, i);
                iTotalMs *= 1000;
		        string stringTime = m_audioRecorderAPI.FromMsToFormattedTime(iTotalMs, false, false, ":", ".", 3);

		        // column 3: track title
                string trackTitle = m_audioRecorderAPI.CddbGetTrackTitle(nCdDriveIndex, i);

                string[] subItemsArray = { trackIndex, stringTime, trackTitle };
                ListViewItem item1 = new ListViewItem(subItemsArray);

    		    listCdTracks.Items.Add(item1);
	        }

	        listCdTracks.Items[0].Selected = true;	// turns first track as blue
	        listCdTracks.Select();				    // forced focus
        }

        /// <summary>
        /// Switching drives refreshes the tracks and resets the album labels, cover and CDDB flag,
        /// so data from the previous disc is never used for naming.
        /// </summary>
        private void comboBoxCDPlayers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FillTracksList();

            labelAuthor.Text = "Author: -";
            labelAlbum.Text = "Album: -";
            labelGenre.Text = "Genre: -";
            labelYear.Text = "Year: -";
            pictureBox1.Image = null;

            m_bCddbInfoAvailable = false;
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
	        // initialize audio recorder object
	        m_audioRecorderAPI.InitRecordingSystem();

	        // register all callbacks
	        PredisposeCallbacks();

	        // fill CD detected drives list
	        short nCdDrives = m_audioRecorderAPI.GetCdDriveCount();
	        // With no drive the form closes at once, before the servers list is requested.
	        if (nCdDrives <= 0) {
		        MessageBox.Show("No CD drive available, cannot continue");
		        this.Close();
		        return;
	        }
	
	        // fill combo box with all available CD drives
	        for (short i = 0; i < nCdDrives; i++) {
		        // Drives are added in index order, so a combo index equals the library's drive
		        // index; every call that passes SelectedIndex as a drive relies on this.
		        comboBoxCDPlayers.Items.Add(m_audioRecorderAPI.GetCdDriveDesc(i));
	        }

	        // select first available CD drive and put its tracks list in list box
	        comboBoxCDPlayers.SelectedIndex = 0;
	        // Setting SelectedIndex from its initial value raises SelectedIndexChanged, which
	        // already fills the list and resets the labels; this call then fills it again.
	        FillTracksList();

            // supposing we have an internet connection
	        m_audioRecorderAPI.CddbRequestServersList();
        }

        private void buttonOpenDoor_Click(object sender, System.EventArgs e)
        {
	        // Acts on the drive currently selected in the combo box; the track list is not
	        // refreshed here.
	        m_audioRecorderAPI.PerformActionOnCd(comboBoxCDPlayers.SelectedIndex,
                                                 AudioSoundRecorderApi.enumCdActions.CDACT_OPENDOOR);
        }

        private void buttonCloseDoor_Click(object sender, System.EventArgs e)
        {
	        m_audioRecorderAPI.PerformActionOnCd(comboBoxCDPlayers.SelectedIndex,
                                                 AudioSoundRecorderApi.enumCdActions.CDACT_CLOSEDOOR);
        }

        private void buttonFillTracksList_Click(object sender, System.EventArgs e)
        {
            FillTracksList();
        }

        private void buttonGetCddbInfo_Click(object sender, System.EventArgs e)
        {
            // Only sends the request; labels, titles and cover are filled later by the
            // RECEVENT_CDDBALBUMINFO_RECEIVED and RECEVENT_CDCOVER_AVAILABLE events.
            m_audioRecorderAPI.CddbRequestAlbumInfo(comboBoxCDPlayers.SelectedIndex, 0);
        }

        /// <summary>
        /// Replaces every character the platform forbids in file names with an underscore, and
        /// returns an empty string for null; for example, "AC/DC" becomes "AC_DC".
        /// </summary>
        private static string ToFileNamePart(string text)
        {
            if (text == null) {
                return "";
            }
            foreach (char c in System.IO.Path.GetInvalidFileNameChars()) {
                text = text.Replace(c, '_');
            }
            return text;
        }

        private void buttonRipCdTrack_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView.SelectedIndexCollection currSelected = listCdTracks.SelectedIndices;
            // With no track selected the click does nothing and no folder is asked for.
            if (currSelected.Count == 0) {
                return;
            }

            /* retrieve folder for resulting MP3 (only first time being called) */
            if (m_strPath.Length == 0) {
                // If the dialog is cancelled the rip is abandoned and m_strPath stays empty, so
                // the next click asks again.
                folderBrowserDialog1.Description = "Choose destination folder for ripped files";
                DialogResult r = folderBrowserDialog1.ShowDialog();

                if (r == DialogResult.OK) {
                    // Appending the separator lets file names be concatenated directly, as in
                    // m_strPath + "Tracks.mp3".
                    m_strPath = folderBrowserDialog1.SelectedPath + @"\";
                } else {
                    return;
                }
            }

	        // setup encoding parameters
	        m_audioRecorderAPI.EncodeFormats.ForCdRipping = AudioSoundRecorderApi.enumEncodingFormats.FORMAT_MP3;
	        // The MP3 format, constant bit rate mode and preset are set again on every click,
	        // before the automation is initialized.
	        m_audioRecorderAPI.EncodeFormats.MP3.EncodeMode = AudioSoundRecorderApi.enumMp3EncodeModes.MP3ENCODEMODE_CBR;
	        m_audioRecorderAPI.EncodeFormats.MP3.Preset = AudioSoundRecorderApi.enumMp3EncodePresets.MP3ENCODEPRESET_CDMEDIUM;

	        // audio recorder object automation initialization (number of CD tracks to rip/output, etc...)
	        string strOutFilename = "";
	        bool bSingleOutput;
            // The drive index is narrowed to short for the CDDB and ripping calls below.
            short cdIndex = (short)comboBoxCDPlayers.SelectedIndex;
            if (this.radioButtonMultiple.Checked == true) {
                bSingleOutput = false;

                strOutFilename = "";
            } else {
                bSingleOutput = true;

                // In single-output mode the whole session goes to one file named "Artist -
                // Album.mp3", passed at init; without album info it is named "Tracks.mp3".
                if (m_bCddbInfoAvailable == true) {
                    // For example, artist "AC/DC" and album "Live" give the name "AC_DC -
                    // Live.mp3" inside the chosen folder.
                    strOutFilename = m_strPath + ToFileNamePart(m_audioRecorderAPI.CddbGetAlbumInfo(cdIndex, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMARTIST)) +
                                                  " - " + ToFileNamePart(m_audioRecorderAPI.CddbGetAlbumInfo(cdIndex, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMTITLE)) +
                                                  ".mp3";
                } else {
                    strOutFilename = m_strPath + "Tracks.mp3";
                }
            }

            // multiple CD track requested: create a separate file for each one ripped
            int silenceBetweenTracks;
            // The silence value is parsed in both modes, even when its text box is disabled; text
            // that is not an integer stops the click before any automation call.
            if (!int.TryParse(this.textBoxSilence.Text, out silenceBetweenTracks)) {
                MessageBox.Show("Please, enter the silence between tracks in milliseconds");
                return;
            }
	        // Init comes before any CdRippingAutomationTrackAdd call. In multiple-output mode an
	        // empty file name is passed here, and each track gets its own name below.
	        m_audioRecorderAPI.CdRippingAutomationInit(cdIndex,
                                                       bSingleOutput,
                                                       silenceBetweenTracks,
                                                       strOutFilename);

            // for all selected items in CD tracks list
   	        currSelected = listCdTracks.SelectedIndices;
            for (int i = 0; i < currSelected.Count; i++) {
                // List rows are 0-based and tracks 1-based, so selected row 2 is ripped as track
                // 3.
                short trackToBeRipped = (short)(currSelected[i] + 1);	// current track number

                if (this.radioButtonMultiple.Checked == true) {
                    // In multiple mode each track gets its own file, and the tag flag is set per
                    // track to match whether CDDB data exists.
                    if (m_bCddbInfoAvailable == true) {
                        // external CDDB info available
                        m_audioRecorderAPI.CddbAddTagOnCdRipping = true;

                        strOutFilename = m_strPath;
                        strOutFilename += ToFileNamePart(m_audioRecorderAPI.CddbGetAlbumInfo(cdIndex, AudioSoundRecorderApi.enumCddbAlbumInfo.CDDBSEEKINFO_ALBUMARTIST));
                        strOutFilename += " - ";
                        strOutFilename += ToFileNamePart(m_audioRecorderAPI.CddbGetTrackTitle(cdIndex, trackToBeRipped));
                        strOutFilename += ".mp3";
                    } else {
                        // no external info available: title will be autogenerated
                        m_audioRecorderAPI.CddbAddTagOnCdRipping = false;

                        // Without CDDB data, track 3 is written as "Track3.mp3" in the chosen
                        // folder.
                        strOutFilename = m_strPath + "Track" + trackToBeRipped.ToString() + ".mp3";
                    }
                } else {
                    // all tracks will be added in the specified output file
                    strOutFilename = "";
                }


                // add track to ripping and encoding session
                m_audioRecorderAPI.CdRippingAutomationTrackAdd(trackToBeRipped, strOutFilename);
            }

            // normalization options
            if (checkBoxApplyNormalization.Checked) {
                // The three values are percentages, as the labels show: the normalization target
                // and the peak thresholds below and at-or-above. They are parsed with the current
                // culture, and non-numeric text stops the ripping before it starts.
                float normalizeTarget, normalizeBelow, normalizeAbove;
                if (!float.TryParse(this.textBoxNormalizeTarget.Text, out normalizeTarget) ||
                    !float.TryParse(this.textBoxNormalizeBelow.Text, out normalizeBelow) ||
                    !float.TryParse(this.textBoxNormalizeAbove.Text, out normalizeAbove)) {
                    MessageBox.Show("Please, enter the normalization percentages as numbers");
                    return;
                }
                // The parsed percentages are passed in the order target, below and above; with the
                // defaults that is 98, 85 and 99.
                m_audioRecorderAPI.CdRippingNormalizationEnable(true, normalizeTarget, normalizeBelow, normalizeAbove);
            } else {
                m_audioRecorderAPI.CdRippingNormalizationEnable(false, 0.0f, 0.0f, 0.0f);
            }

            // Runs the queued session; progress, start and stop arrive later through
            // RecorderCallback, which updates the controls.
            m_audioRecorderAPI.CdRippingAutomationExec();
        }

        private void buttonCancelRipping_Click(object sender, System.EventArgs e)
        {
	        // Only asks the library to stop; the controls are reset when RECEVENT_CDRIPPINGSTOPPED
	        // arrives.
	        m_audioRecorderAPI.CdRippingStop();
        }

        private void radioButtonMultiple_CheckedChanged(object sender, System.EventArgs e)
        {
            // The silence box is enabled only while single-file output is chosen.
            this.textBoxSilence.Enabled = false;
        }

        private void radioButtonSingle_CheckedChanged(object sender, System.EventArgs e)
        {
            this.textBoxSilence.Enabled = true;
        }

        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Disposes the static recorder object created when the class was first used, so the
            // library is released as the form closes.
            m_audioRecorderAPI.Dispose();
        }
    }
}
