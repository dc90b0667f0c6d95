/*
 * A dialog that edits one volume point of a tracks-board item, picked by m_nUniqueId and m_nIndex.
 * On load it reads the point's amplitude, offset and curve to the next point from the API, and
 * shows them in the text boxes and fade options. Unless the point is the last one, it also builds
 * a curve designer over Picture1's area. The option buttons and the verify button change only what
 * the designer shows. Only OK writes position, amplitude and curve back.
 */
using System;
using System.Windows.Forms;
using AudioSoundEditorApi;


namespace SoundEditor
{
    public partial class FormVolumePoint : Form
    {
        /// <summary>
        /// Each form has its own API instance, and Load calls InitEditor on it before any other
        /// use.
        /// </summary>
        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi = new AudioSoundEditorApi.AudioSoundEditorApi();

        #region Variables

        /// <summary>
        /// Load reads these two, so the caller must set them before the form loads.
        /// </summary>
        public Int32 m_nUniqueId;
        public Int32 m_nIndex;

        /// <summary>
        /// Returned by CurveDesigner.Create. It stays 0 when the point is the last one, because the
        /// designer is then never created.
        /// </summary>
        Int32 m_nCurveDesignerId;

        /// <summary>
        /// Keeping the delegate in a field keeps it reachable for as long as the API holds the
        /// callback registered in Load.
        /// </summary>
        CallbackCurveDesignerPointsChange addrCallbackCurveDesignerPointsChange;

        #endregion

        public FormVolumePoint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered in Load as the curve designer's points-change callback. It copies the four
        /// control-point coordinates into the labels and ignores the designer id.
        /// </summary>
        void VolumeCurveChangeCallback(Int32 nDesignerUniqueId, Int16 nLeftX, Int16 nLeftY, Int16 nRightX, Int16 nRightY)
        {
            labelLeftX.Text = "Left X: " + nLeftX;
            labelLeftY.Text = "Left Y: " + nLeftY;
            labelRightX.Text = "Right X: " + nRightX;
            labelRightY.Text = "Right Y: " + nRightY;
        }

        private void FormVolumePoint_Load(object sender, EventArgs e)
        {
            m_audioApi.InitEditor();
            addrCallbackCurveDesignerPointsChange = VolumeCurveChangeCallback;
            m_audioApi.CallbackCurveDesignerPointsChangeSet(addrCallbackCurveDesignerPointsChange);
            
            float amplitude = 0.0f;
            m_audioApi.DisplayTracksBoard.ItemVolumePointAmplitudeGet(m_nUniqueId, m_nIndex, ref amplitude);

            // The API stores amplitude as a fraction, so 0.75 is shown as 75.
            TextAmplitude.Text = (amplitude * 100).ToString();
            // Setting TextAmplitude.Text above fires TextChanged, which shows the verify button,
            // so it must be hidden again here.
            CommandVerify.Visible = false;
            
            int numVolumePoints = 0;
            m_audioApi.DisplayTracksBoard.ItemVolumePointCountGet(m_nUniqueId, ref numVolumePoints);

            // The first point has no editable offset, so its offset field is hidden.
            if (m_nIndex == 0)
            {
                LabelOffset.Visible = false;
                TextOffset.Visible = false;
            }
			
			bool bFadeIn;
            float nextAmplitude = 0.0f;

            // The last point has no segment after it, so the curve controls are hidden and no
            // designer is created.
            if (m_nIndex == (numVolumePoints - 1))
            {
                LabelOffset.Visible = false;
                TextOffset.Visible = false;
                CommandVerify.Visible = false;
                FrameCurves.Visible = false;
                Label4.Visible = false;
                Picture1.Visible = false;
            }
            else
            {
                m_audioApi.DisplayTracksBoard.ItemVolumePointAmplitudeGet(m_nUniqueId, m_nIndex + 1, ref nextAmplitude);
				// Equal amplitudes count as a fade-out: going from 0.8 to 0.5 or from 0.5 to 0.5
				// gives false, and going from 0.5 to 0.8 gives true.
				if (amplitude >= nextAmplitude)
				{
				    bFadeIn = false;
				}
				else
				{
				    bFadeIn = true;
				}
				// The designer takes Picture1's bounds and this form's back color. Picture1 itself
				// stays hidden and only marks the place.
				m_nCurveDesignerId = m_audioApi.Effects.CurveDesigner.Create(this.Handle, Picture1.Left, Picture1.Top,
				                                                          Picture1.Width, Picture1.Height, this.BackColor);

				// The settings are read, changed and written back, so only the fade direction
				// changes and the other graphical settings stay as they were.
				CURVE_DESIGNER_SETTINGS settings = new CURVE_DESIGNER_SETTINGS();
			    m_audioApi.Effects.CurveDesigner.GetGraphicalSettings(m_nCurveDesignerId, ref settings);
			    settings.bFadeIn = bFadeIn;
			    m_audioApi.Effects.CurveDesigner.SetGraphicalSettings(m_nCurveDesignerId, settings);
            }

			// offset
			int lOffset = 0;
			// The offset is read and put in TextOffset even when that field is hidden.
			m_audioApi.DisplayTracksBoard.ItemVolumePointPositionGet(m_nUniqueId, m_nIndex, ref lOffset);
			TextOffset.Text = lOffset.ToString();

			// retrieve fade info
			enumVolumeCurves nCurveToNext = enumVolumeCurves.VOLUME_CURVE_LINEAR;
			Int16 nLeftXPoint = 0, nLeftYPoint = 0, nRightXPoint = 0, nRightYPoint = 0;
            // The four control points are used below only when the curve is custom.
            m_audioApi.DisplayTracksBoard.ItemVolumePointCurveGet(m_nUniqueId, m_nIndex, ref nCurveToNext,
			                                     ref nLeftXPoint, ref nLeftYPoint,
			                                     ref nRightXPoint, ref nRightYPoint);

            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, nCurveToNext);

            switch (nCurveToNext)
            {
                case enumVolumeCurves.VOLUME_CURVE_LINEAR:
                    OptionFadeLinear.Checked = true;
                    break;
                case enumVolumeCurves.VOLUME_CURVE_EXPONENTIAL:
                    OptionFadeExp.Checked = true;
                    break;
                case enumVolumeCurves.VOLUME_CURVE_COSINE:
                    OptionFadeCosine.Checked = true;
                    break;
                case enumVolumeCurves.VOLUME_CURVE_SMOOTH:
                    OptionFadeSmooth.Checked = true;
                    break;
                case enumVolumeCurves.VOLUME_CURVE_CUSTOM:
                    OptionFadeCustom.Checked = true;
                    FrameControlPointsOut.Visible = true;
                    // Only a custom curve loads the stored control points into the designer. The
                    // other curve types are fully set by DisplayCurveType.
                    m_audioApi.Effects.CurveDesigner.SetPoints(m_nCurveDesignerId, nLeftXPoint, nLeftYPoint, nRightXPoint, nRightYPoint);
                    break;
            }

            // ES_NUMBER limits keyboard input in both edit controls to digits. OR-ing it in keeps
            // the controls' other style bits.
            int style = GetWindowLong(TextOffset.Handle, GWL_STYLE);
            SetWindowLong(TextOffset.Handle, GWL_STYLE, style | ES_NUMBER);
            style = GetWindowLong(TextAmplitude.Handle, GWL_STYLE);
            SetWindowLong(TextAmplitude.Handle, GWL_STYLE, style | ES_NUMBER);
        }

        /// <summary>
        /// Position is written before the amplitude is parsed. A return on a bad amplitude
        /// therefore leaves the new position in place and keeps the dialog open.
        /// </summary>
        private void CommandOK_Click(object sender, EventArgs e)
        {
            // position
            int nPosition;
            // Text that does not parse keeps the dialog open with that field selected, and nothing
            // is written yet.
            if (!Int32.TryParse(TextOffset.Text, out nPosition))
            {
                TextOffset.Focus();
                TextOffset.SelectAll();
                MessageBox.Show("Please, enter a valid offset in milliseconds");
                return;
            }

            AudioSoundEditorApi.enumErrorCodes ret = m_audioApi.DisplayTracksBoard.ItemVolumePointPositionSet(m_nUniqueId, m_nIndex, nPosition, false);
            // Only this error code triggers the question. Yes goes on to write amplitude and
            // curve, and No returns with the dialog still open.
            if (ret == AudioSoundEditorApi.enumErrorCodes.ERR_DSP_VOLUME_POINT_POSITION)
            {
                DialogResult r = MessageBox.Show("The chosen offset is invalid: do you want to ignore its setting and go ahead?", "Invalid position", MessageBoxButtons.YesNo);
                if (r == DialogResult.No)
                    return;
            }
            // amplitude
            float amplitude;
            if (!Single.TryParse(TextAmplitude.Text, out amplitude))
            {
                TextAmplitude.Focus();
                TextAmplitude.SelectAll();
                MessageBox.Show("Please, enter a valid amplitude in percentage");
                return;
            }
            // The percentage goes back to a fraction, so 50 becomes 0.5.
            m_audioApi.DisplayTracksBoard.ItemVolumePointAmplitudeSet(m_nUniqueId, m_nIndex, amplitude / 100, false);

            // fade
            Int32 designerId = 0;
            // The designer id is passed only for a custom curve, and 0 otherwise. This lets the
            // API take the custom points from that designer.
            enumVolumeCurves nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_LINEAR;
            if (OptionFadeLinear.Checked)
                nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_LINEAR;
            else if (OptionFadeExp.Checked)
                nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_EXPONENTIAL;
            else if (OptionFadeCosine.Checked)
                nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_COSINE;
            else if (OptionFadeSmooth.Checked)
                nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_SMOOTH;
            else if (OptionFadeCustom.Checked)
            {
                nCentralCurveType = enumVolumeCurves.VOLUME_CURVE_CUSTOM;
                designerId = m_nCurveDesignerId;
            }

            m_audioApi.DisplayTracksBoard.ItemVolumePointCurveSet(m_nUniqueId, m_nIndex, nCentralCurveType, designerId, true);

            // Setting DialogResult before Close makes ShowDialog return OK. The Cancel button
            // carries DialogResult.Cancel in its designer settings.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CommandCancel_Click(object sender, EventArgs e)
        {	
            Close();
        }

        /// <summary>
        /// The button stays hidden until the amplitude text changes again. It updates the designer
        /// only when the edited amplitude flips the fade direction against the next point.
        /// </summary>
        private void CommandVerify_Click(object sender, EventArgs e)
        {
            CommandVerify.Visible = false;

			int numVolumePoints = 0;
			m_audioApi.DisplayTracksBoard.ItemVolumePointCountGet(m_nUniqueId, ref numVolumePoints);
			
            // Uses the edited amplitude rather than the stored one, so the fade direction reflects
            // what the user has typed. Text that is no number leaves nothing to verify.
            float amplitude;
            if (!Single.TryParse(TextAmplitude.Text, out amplitude))
                return;
            amplitude /= 100;
			
			bool bFadeIn;
            float nextAmplitude = 0.0f;

            Int16 nLeftX = 0, nLeftY = 0, nRightX = 0, nRightY = 0;
            
            // note: not needed when this is the last one in the list
            if (m_nIndex < (numVolumePoints-1))
            {
                m_audioApi.DisplayTracksBoard.ItemVolumePointAmplitudeGet(m_nUniqueId, m_nIndex + 1, ref nextAmplitude);
				if (amplitude >= nextAmplitude)
				{
				    bFadeIn = false;
				}
				else
				{
				    bFadeIn = true;
				}
				CURVE_DESIGNER_SETTINGS settings = new CURVE_DESIGNER_SETTINGS();
			    m_audioApi.Effects.CurveDesigner.GetGraphicalSettings(m_nCurveDesignerId, ref settings);
				// When the direction already matches, the designer and the labels are left alone.
				if (settings.bFadeIn != bFadeIn)
				{
                    settings.bFadeIn = bFadeIn;
                    m_audioApi.Effects.CurveDesigner.SetGraphicalSettings(m_nCurveDesignerId, settings);
				    
                    m_audioApi.Effects.CurveDesigner.Refresh(m_nCurveDesignerId);
                    // After the refresh, the labels show the points the designer reports, not the
                    // ones read in Load.
                    m_audioApi.Effects.CurveDesigner.GetPoints(m_nCurveDesignerId, ref nLeftX, ref nLeftY, ref nRightX, ref nRightY);
                    labelLeftX.Text = "Left X: " + nLeftX;
                    labelLeftY.Text = "Left Y: " + nLeftY;
                    labelRightX.Text = "Right X: " + nRightX;
                    labelRightY.Text = "Right Y: " + nRightY;
				}
            }
        }

        /// <summary>
        /// These option handlers change only what the designer shows and whether the control-point
        /// box is visible. Nothing is stored until OK.
        /// </summary>
        private void OptionFadeLinear_Click(object sender, EventArgs e)
        {
            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, enumVolumeCurves.VOLUME_CURVE_LINEAR);
            FrameControlPointsOut.Visible = false;
        }

        private void OptionFadeExp_Click(object sender, EventArgs e)
        {
            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, enumVolumeCurves.VOLUME_CURVE_EXPONENTIAL);
            FrameControlPointsOut.Visible = false;
        }

        private void OptionFadeCosine_Click(object sender, EventArgs e)
        {
            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, enumVolumeCurves.VOLUME_CURVE_COSINE);
            FrameControlPointsOut.Visible = false;
        }

        private void OptionFadeSmooth_Click(object sender, EventArgs e)
        {
            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, enumVolumeCurves.VOLUME_CURVE_SMOOTH);
            FrameControlPointsOut.Visible = false;
        }

        private void OptionFadeCustom_Click(object sender, EventArgs e)
        {
            m_audioApi.Effects.CurveDesigner.DisplayCurveType(m_nCurveDesignerId, enumVolumeCurves.VOLUME_CURVE_CUSTOM);
            FrameControlPointsOut.Visible = true;
        }

        private void TextAmplitude_TextChanged(object sender, EventArgs e)
        {
            // Any change to the text shows the button, including text set from code.
            CommandVerify.Visible = true;
        }        
    }
}
