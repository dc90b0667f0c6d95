/*
 * Lets the user pick one output speaker from a set of radio buttons, limited to what the tracks
 * board's speaker count allows. The caller sets m_audioApi and m_nSpeaker before the form loads.
 * Load reads the speaker count, enables the matching buttons and checks the one named by
 * m_nSpeaker. Each button's CheckedChanged handler then writes its own enumSpeakers value back
 * into m_nSpeaker, which holds the choice once the form closes. The OK and Cancel buttons'
 * DialogResult tells which of the two closed it.
 */
using System;
using System.Windows.Forms;
using AudioSoundEditorApi;

namespace TracksBoard
{
    public partial class FormSpeakers : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, since Load dereferences it with no null check.
        /// </summary>
        internal AudioSoundEditorApi.AudioSoundEditorApi m_audioApi;
        /// <summary>
        /// Going in, this is the speaker to preselect; coming out, it is the last one picked. Load
        /// also rewrites it, through the handlers, when the switch checks a button.
        /// </summary>
        public enumSpeakers m_nSpeaker;
        
        public FormSpeakers()
        {
            InitializeComponent();
        }

        private void FormSpeakers_Load(Object sender, EventArgs e)
        {
            Int32 nValue = 0;

            // Fills nValue with the speaker count. It starts at 0, so if the call leaves it
            // untouched, no branch runs and only the front buttons end up enabled.
            m_audioApi.DisplayTracksBoard.SpeakersNumGet(ref nValue);

            // The tiers are tested from the highest count down. With 8 or more, every button is
            // enabled. For example, with nValue 6 all are enabled except rear center and the rear
            // center-left/right pair, which keep their designer-disabled state.
            if (nValue >= 8)
            {
                OptionRearCenter1.Enabled = true;
                OptionLFE1.Enabled = true;
                OptionRear1.Enabled = true;
                OptionRearCenterRight1.Enabled = true;
                OptionRearCenterLeft1.Enabled = true;
                OptionCenter1.Enabled = true;
                OptionSubwoofer1.Enabled = true;
                OptionRearLeft1.Enabled = true;
                OptionRearRight1.Enabled = true;
                OptionFrontLeft1.Enabled = true;
                OptionFrontRight1.Enabled = true;
            }
            else if (nValue >= 6)
            {
                OptionRearCenter1.Enabled = false;
                OptionLFE1.Enabled = true;
                OptionRear1.Enabled = true;
                OptionCenter1.Enabled = true;
                OptionSubwoofer1.Enabled = true;
                OptionRearLeft1.Enabled = true;
                OptionRearRight1.Enabled = true;
                OptionFrontLeft1.Enabled = true;
                OptionFrontRight1.Enabled = true;
            }
            else if (nValue >= 4)
            {
                // With 4 or 5 speakers, center and subwoofer are not touched here, so they stay
                // disabled as set in the designer.
                OptionRearCenter1.Enabled = false;
                OptionLFE1.Enabled = false;
                OptionRear1.Enabled = true;
                OptionRearLeft1.Enabled = true;
                OptionRearRight1.Enabled = true;
                OptionFrontLeft1.Enabled = true;
                OptionFrontRight1.Enabled = true;
            }

            // default
            OptionFront1.Enabled = true;
            // Front and its left/right buttons are enabled for any count, including below 4, where
            // no branch ran.
            OptionFrontLeft1.Enabled = true;
            OptionFrontRight1.Enabled = true;

            // Setting Checked raises CheckedChanged, so the handlers below rewrite m_nSpeaker. A
            // value with no case leaves the designer default, Front, checked. A button is checked
            // here even if it is disabled.
            switch (m_nSpeaker) {
                case enumSpeakers.SP_FRONT:
                    OptionFront1.Checked = true;
                    break;
                case enumSpeakers.SP_REAR:
                    OptionRear1.Checked = true;
                    break;
                case enumSpeakers.SP_LFE:
                    OptionLFE1.Checked = true;
                    break;
                case enumSpeakers.SP_REARCENTER:
                    OptionRearCenter1.Checked = true;
                    break;
                case enumSpeakers.SP_FRONTLEFT:
                    OptionFrontLeft1.Checked = true;
                    break;
                case enumSpeakers.SP_FRONTRIGHT:
                    OptionFrontRight1.Checked = true;
                    break;
                case enumSpeakers.SP_REARLEFT:
                    OptionRearLeft1.Checked = true;
                    break;
                case enumSpeakers.SP_REARRIGHT:
                    OptionRearRight1.Checked = true;
                    break;
                case enumSpeakers.SP_CENTER:
                    OptionCenter1.Checked = true;
                    break;
                case enumSpeakers.SP_SUBWOOFER:
                    OptionSubwoofer1.Checked = true;
                    break;
                case enumSpeakers.SP_REARCENTERLEFT:
                    OptionRearCenterLeft1.Checked = true;
                    break;
                case enumSpeakers.SP_REARCENTERRIGHT:
                    OptionRearCenterRight1.Checked = true;
                    break;
            }
        }

        private void CommandCancel_Click(Object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form ends with Cancel. Escape also lands
            // here, because the form's CancelButton is this button.
            Close();
        }

        private void CommandOK_Click(Object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form ends with OK and m_nSpeaker holds the
            // last selection.
            Close();
        }

        /// <summary>
        /// Each of these handlers ignores Checked, so it also runs when its button is cleared.
        /// m_nSpeaker keeps the value from whichever handler ran last.
        /// </summary>
        private void OptionFront1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_FRONT;
        }

        private void OptionRear1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REAR;
        }

        private void OptionLFE1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_LFE;
        }

        private void OptionRearCenter1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REARCENTER;
        }

        private void OptionFrontLeft1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_FRONTLEFT;
        }

        private void OptionFrontRight1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_FRONTRIGHT;
        }

        private void OptionRearLeft1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REARLEFT;
        }

        private void OptionRearRight1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REARRIGHT;
        }

        private void OptionCenter1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_CENTER;
        }

        private void OptionSubwoofer1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_SUBWOOFER;
        }

        private void OptionRearCenterLeft1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REARCENTERLEFT;
        }

        private void OptionRearCenterRight1_CheckedChanged(Object sender, EventArgs e)
        {
            m_nSpeaker = enumSpeakers.SP_REARCENTERRIGHT;
        }
    }
}
