// Stand-in for the outside audio library, namespace AudioSoundEditorApi: the renderers (enhanced
// spectrum, waveform scroller, waveform analyzer). Nothing is drawn here: each keeps what the program
// sets and gives it back. A waveform scroller keeps its settings in the memory layout of
// AdjRenvatecEngWrapper.WSCROLLER_SETTINGS_DLL (colours as Win32 colour values, flags as shorts,
// enums as ints), converted from and to WSCROLLER_SETTINGS.
using System;
using System.Collections.Generic;
using System.Drawing;
using AdjRenvatecEngWrapper;

namespace AudioSoundEditorApi
{
    public class DisplaySpectrumEnh
    {
        internal IntPtr m_hWndParent;
        internal bool m_bVisible;
        internal Rectangle m_bounds;
        internal Bitmap m_backPicture;
        SPECTR_ENH_GENERAL_SETTINGS m_general = new SPECTR_ENH_GENERAL_SETTINGS { nGraphType = enumSpectrumEnhTypes.SPECTR_ENH_SPECTRUM, nResolution = 4096, bBackBitmapVisible = true };
        SPECTR_ENH_RULERS_SETTINGS m_rulers = new SPECTR_ENH_RULERS_SETTINGS { bFrequencyRulerVisible = true, bLevelRulerVisible = true, bLevelInDb = true };
        SPECTR_ENH_WAVE_SETTINGS m_wave = new SPECTR_ENH_WAVE_SETTINGS { colorLine = Color.Lime, nLineWidth = 1 };

        public enumErrorCodes Create(IntPtr hWndParent) { m_hWndParent = hWndParent; return enumErrorCodes.ERROR_NOERROR; }
        public void Show(bool bShow) { m_bVisible = bShow; }
        public void Move(int nLeft, int nTop, int nWidth, int nHeight) { m_bounds = new Rectangle(nLeft, nTop, nWidth, nHeight); }
        public void SettingsGeneralGet(ref SPECTR_ENH_GENERAL_SETTINGS settings) { settings = m_general; }
        public void SettingsGeneralSet(SPECTR_ENH_GENERAL_SETTINGS settings) { m_general = settings; }
        public void SettingsRulersGet(ref SPECTR_ENH_RULERS_SETTINGS settings) { settings = m_rulers; }
        public void SettingsRulersSet(SPECTR_ENH_RULERS_SETTINGS settings) { m_rulers = settings; }
        public void SettingsWaveGet(ref SPECTR_ENH_WAVE_SETTINGS settings) { settings = m_wave; }
        public void SettingsWaveSet(SPECTR_ENH_WAVE_SETTINGS settings) { m_wave = settings; }

        public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
        {
            if (hBitmap == IntPtr.Zero) return enumErrorCodes.ERR_INVALID_PARAMETER;
            m_backPicture = Image.FromHbitmap(hBitmap);
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public class DisplayWaveformScroller
    {
        class Scroller
        {
            public WSCROLLER_SETTINGS_DLL Settings;
            public bool PlayOnScroll;
            public int PlayOnScrollMs = 100, WheelSensitivity, WheelDirection;
            public float WheelPercent;
        }

        readonly Dictionary<IntPtr, Scroller> m_scrollers = new Dictionary<IntPtr, Scroller>();
        static int s_nextHandle = 0x2000;

        /// <summary>A scroller on the window, with the default settings.</summary>
        public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
        {
            WSCROLLER_SETTINGS defaults = new WSCROLLER_SETTINGS
            {
                colorWaveLinePeak = Color.Lime, colorWaveLineCenter = Color.Green, nWaveLineIntensityFactor = 50,
                colorWaveBackground = Color.Black, bAppearance3d = true, colorPositionLine = Color.White,
                colorBorder = Color.Gray, bPositionLineShow = true, nPositionLineWidth = 1,
                nGraphicItemsMask = enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_VERT | enumGraphicItemMaskValues.WSCROLLER_GRAPHITEM_LINE_HOR,
                nUpdateSpeed = enumWaveScrollerAutoUpdate.WSCROLLER_AUTOUPDATE_45MS, fVerticalZoomFactor = 1,
            };
            // The handle is a counter value from this stub, not a window: hWndParent and the
            // position and size are ignored and nothing appears on screen, whereas the library's
            // Create makes a scroller window and returns that window's handle.
            IntPtr handle = (IntPtr)(++s_nextHandle);
            m_scrollers[handle] = new Scroller { Settings = ToDll(defaults) };
            return handle;
        }

        Scroller Get(IntPtr hWnd) { Scroller s; return m_scrollers.TryGetValue(hWnd, out s) ? s : null; }

        internal static WSCROLLER_SETTINGS_DLL ToDll(WSCROLLER_SETTINGS s)
        {
            return new WSCROLLER_SETTINGS_DLL
            {
                nStereoVisualizationMode = (int)s.nStereoVisualizationMode,
                colorWaveLinePeak = ColorTranslator.ToWin32(s.colorWaveLinePeak),
                colorWaveLineCenter = ColorTranslator.ToWin32(s.colorWaveLineCenter),
                nWaveLineIntensityFactor = s.nWaveLineIntensityFactor,
                colorWaveBackground = ColorTranslator.ToWin32(s.colorWaveBackground),
                bUseHalfColorsForPeaks = (short)(s.bUseHalfColorsForPeaks ? 1 : 0),
                bAppearance3d = (short)(s.bAppearance3d ? 1 : 0),
                colorPositionLine = ColorTranslator.ToWin32(s.colorPositionLine),
                colorBorder = ColorTranslator.ToWin32(s.colorBorder),
                bPositionLineShow = (short)(s.bPositionLineShow ? 1 : 0),
                nPositionLineDashStyle = (int)s.nPositionLineDashStyle,
                nPositionLineWidth = s.nPositionLineWidth,
                nPositionLineHighCap = (int)s.nPositionLineHighCap,
                nPositionLineLowCap = (int)s.nPositionLineLowCap,
                nPositionLineDashCap = (int)s.nPositionLineDashCap,
                nPositionLineTranspFactor = s.nPositionLineTranspFactor,
                nGraphicItemsMask = (int)s.nGraphicItemsMask,
                nUpdateSpeed = (int)s.nUpdateSpeed,
                fVerticalZoomFactor = s.fVerticalZoomFactor,
            };
        }

        internal static WSCROLLER_SETTINGS FromDll(WSCROLLER_SETTINGS_DLL s)
        {
            return new WSCROLLER_SETTINGS
            {
                nStereoVisualizationMode = (enumWaveformStereoModes)s.nStereoVisualizationMode,
                colorWaveLinePeak = ColorTranslator.FromWin32(s.colorWaveLinePeak),
                colorWaveLineCenter = ColorTranslator.FromWin32(s.colorWaveLineCenter),
                nWaveLineIntensityFactor = s.nWaveLineIntensityFactor,
                colorWaveBackground = ColorTranslator.FromWin32(s.colorWaveBackground),
                bUseHalfColorsForPeaks = s.bUseHalfColorsForPeaks != 0,
                bAppearance3d = s.bAppearance3d != 0,
                colorPositionLine = ColorTranslator.FromWin32(s.colorPositionLine),
                colorBorder = ColorTranslator.FromWin32(s.colorBorder),
                bPositionLineShow = s.bPositionLineShow != 0,
                nPositionLineDashStyle = (enumWaveformLineDashStyles)s.nPositionLineDashStyle,
                nPositionLineWidth = s.nPositionLineWidth,
                nPositionLineHighCap = (enumLineCaps)s.nPositionLineHighCap,
                nPositionLineLowCap = (enumLineCaps)s.nPositionLineLowCap,
                nPositionLineDashCap = (enumLineDashCaps)s.nPositionLineDashCap,
                nPositionLineTranspFactor = s.nPositionLineTranspFactor,
                nGraphicItemsMask = (enumGraphicItemMaskValues)s.nGraphicItemsMask,
                nUpdateSpeed = (enumWaveScrollerAutoUpdate)s.nUpdateSpeed,
                fVerticalZoomFactor = s.fVerticalZoomFactor,
            };
        }

        public enumErrorCodes SettingsGet(IntPtr hWnd, ref WSCROLLER_SETTINGS settings)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            settings = FromDll(s.Settings);
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes SettingsSet(IntPtr hWnd, WSCROLLER_SETTINGS settings)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            s.Settings = ToDll(settings);
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes PlaybackOnScrollEnable(IntPtr hWnd, bool bEnable, int nTimeMs)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            s.PlayOnScroll = bEnable; s.PlayOnScrollMs = nTimeMs;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes PlaybackOnScrollInfoGet(IntPtr hWnd, ref bool bEnable, ref int nTimeMs)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            bEnable = s.PlayOnScroll; nTimeMs = s.PlayOnScrollMs;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>Sensitivity and direction 0 turn wheel scrolling off.</summary>
        public enumErrorCodes MouseWheelSensitivitySet(IntPtr hWnd, int nSensitivity, int nDirection, float fPercent)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            s.WheelSensitivity = nSensitivity; s.WheelDirection = nDirection; s.WheelPercent = fPercent;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes MouseWheelSensitivityGet(IntPtr hWnd, ref int nSensitivity, ref int nDirection, ref float fPercent)
        {
            Scroller s = Get(hWnd);
            if (s == null) return enumErrorCodes.ERR_INVALID_PARAMETER;
            nSensitivity = s.WheelSensitivity; nDirection = s.WheelDirection; fPercent = s.WheelPercent;
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public class DisplayWaveformAnalyzer
    {
        class GraphicItem
        {
            public string Name;
            public string Text;
            public Font Font;
            public WANALYZER_BUDDY_TEXT TextParams;
            public Bitmap Picture;
            public WANALYZER_BUDDY_PICTURE PictureParams;
        }

        internal IntPtr m_hWndParent;
        internal Rectangle m_bounds;
        readonly Dictionary<short, GraphicItem> m_items = new Dictionary<short, GraphicItem>();
        short m_nextId = 1;

        public enumErrorCodes Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
        {
            m_hWndParent = hWndParent;
            m_bounds = new Rectangle(nLeft, nTop, nWidth, nHeight);
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>A graphic item on the analyzer; its unique id.</summary>
        public short GraphicItemAdd(string strName)
        {
            m_items[m_nextId] = new GraphicItem { Name = strName };
            return m_nextId++;
        }

        GraphicItem Get(short nId) { GraphicItem g; return m_items.TryGetValue(nId, out g) ? g : null; }

        /// <summary>The item's buddy text and font; the error code when it has none.</summary>
        public enumErrorCodes GraphicItemBuddyTextGet(short nId, ref string strText, ref Font font)
        {
            GraphicItem g = Get(nId);
            if (g == null || g.Text == null) return enumErrorCodes.ERR_NO_BUDDY;
            strText = g.Text; font = g.Font;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes GraphicItemBuddyTextParamsGet(short nId, ref WANALYZER_BUDDY_TEXT info)
        {
            GraphicItem g = Get(nId);
            if (g == null || g.Text == null) return enumErrorCodes.ERR_NO_BUDDY;
            info = g.TextParams;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes GraphicItemBuddyTextSet(short nId, string strText, WANALYZER_BUDDY_TEXT info, ref Font font)
        {
            GraphicItem g = Get(nId);
            if (g == null) return enumErrorCodes.ERR_INVALID_ITEM;
            g.Text = strText; g.TextParams = info; g.Font = font;
            return enumErrorCodes.ERROR_NOERROR;
        }

        /// <summary>A bitmap handle of the item's buddy picture, zero when it has none.</summary>
        public enumErrorCodes GraphicItemBuddyPictureGet(short nId, ref IntPtr hBitmap)
        {
            GraphicItem g = Get(nId);
            hBitmap = g == null || g.Picture == null ? IntPtr.Zero : g.Picture.GetHbitmap();
            return hBitmap == IntPtr.Zero ? enumErrorCodes.ERR_NO_BUDDY : enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes GraphicItemBuddyPictureParamsGet(short nId, ref WANALYZER_BUDDY_PICTURE info)
        {
            GraphicItem g = Get(nId);
            if (g == null || g.Picture == null) return enumErrorCodes.ERR_NO_BUDDY;
            info = g.PictureParams;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes GraphicItemBuddyPictureParamsSet(short nId, WANALYZER_BUDDY_PICTURE info)
        {
            GraphicItem g = Get(nId);
            if (g == null || g.Picture == null) return enumErrorCodes.ERR_NO_BUDDY;
            g.PictureParams = info;
            return enumErrorCodes.ERROR_NOERROR;
        }

        public enumErrorCodes GraphicItemBuddyPictureSetFromFile(short nId, string strPathname, WANALYZER_BUDDY_PICTURE info)
        {
            GraphicItem g = Get(nId);
            if (g == null) return enumErrorCodes.ERR_INVALID_ITEM;
            try
            {
                using (Image image = Image.FromFile(AudioApiStandIn.AudioFile.NativePath(strPathname)))
                    g.Picture = new Bitmap(image);
            }
            catch (Exception e) when (e is System.IO.IOException || e is OutOfMemoryException || e is ArgumentException)
            {
                return enumErrorCodes.ERR_FILE_NOT_FOUND;
            }
            g.PictureParams = info;
            return enumErrorCodes.ERROR_NOERROR;
        }
    }

    public partial class AudioSoundEditorApi
    {
        public DisplaySpectrumEnh DisplaySpectrumEnh = new DisplaySpectrumEnh();
        public DisplayWaveformScroller DisplayWaveformScroller = new DisplayWaveformScroller();
        public DisplayWaveformAnalyzer DisplayWaveformAnalyzer = new DisplayWaveformAnalyzer();
    }
}
