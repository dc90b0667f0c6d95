/*
 * Holds a flat set of display settings as public fields, with no methods, defaults or checks, and
 * is hidden from editor completion lists.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace AdjRenvatecEngWrapper
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct WSCROLLER_SETTINGS_DLL
    {
        /// <summary>
        /// Structs lay out sequentially by default, so field order and each field's width set the
        /// offsets; reordering fields or widening a short to an int moves every later field.
        /// </summary>
        public int nStereoVisualizationMode;
        public int colorWaveLinePeak;
        public int colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public int colorWaveBackground;
        public short bUseHalfColorsForPeaks;
        public short bAppearance3d;
        public int colorPositionLine;
        public int colorBorder;
        public short bPositionLineShow;
        public int nPositionLineDashStyle;
        public short nPositionLineWidth;
        public int nPositionLineHighCap;
        public int nPositionLineLowCap;
        public int nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        public int nGraphicItemsMask;
        public int nUpdateSpeed;
        public float fVerticalZoomFactor;
    }
}
