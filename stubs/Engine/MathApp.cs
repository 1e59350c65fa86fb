// Stand-in for the host engine's equation side: the equation data it hands over (HncOfficeModule.CMathDataSet)
// and the native equation editor (MathAppModule: MathAppProxy, MathEditorUIHelper, IMathEditorFrameSiteCli).
// The equation is held in memory: its script text and the character, paragraph and line-spacing settings at
// the caret. An action the editor sends prints "action <id>" (as the host's actions do) and changes that state.
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public partial class CMathDataSet
    {
        public string Script { get; set; }
    }
}

namespace MathAppModule
{
    /// <summary>The editor frame as the native editor sees it: it tells the frame when the caret's state changed.</summary>
    public interface IMathEditorFrameSiteCli
    {
        void OnCaretPositionChanged();
        void OnZoomSelChanged();
    }

    /// <summary>The equation galleries: for each gallery (by its UI action id) its groups of preset scripts.</summary>
    public partial class MathEditorUIHelper
    {
        private static readonly Dictionary<int, string[][]> presets = new Dictionary<int, string[][]>
        {
            { 54864, new[] { new[] { "a^2 + b^2 = c^2", "x = {-b +- sqrt {b^2 - 4ac}} over {2a}", "(x + a)^n = sum from {k=0} to n {n choose k} x^k a^{n-k}" } } },
            { 54865, new[] { new[] { "+-", "-+", "times", "div", "!=", "<=", ">=", "inf" }, new[] { "alpha", "beta", "gamma", "delta", "pi", "theta" },
                             new[] { "forall", "exist", "therefore", "because" }, new[] { "cdot", "circ", "oplus", "otimes" },
                             new[] { "larrow", "rarrow", "lrarrow", "uparrow", "downarrow" }, new[] { "notin", "notsubset" },
                             new[] { "mathcal{A}", "mathcal{B}" }, new[] { "angle", "triangle", "perp" } } },
            { 54866, new[] { new[] { "{} over {}", "{} / {}" }, new[] { "dy over dx", "pi over 2" } } },
            { 54867, new[] { new[] { "{}^{}", "{}_{}", "{}_{}^{}" }, new[] { "x^2", "e^{-i omega t}", "x_n" } } },
            { 54868, new[] { new[] { "sqrt {}", "root {} of {}" }, new[] { "{-b +- sqrt {b^2 - 4ac}} over {2a}" } } },
            { 54869, new[] { new[] { "int {}", "int from {} to {} {}", "dint {}", "tint {}" }, new[] { "oint {}", "oint from {} to {} {}" }, new[] { "dx", "dy", "d theta" } } },
            { 54870, new[] { new[] { "sum {}", "sum from {} to {} {}" }, new[] { "prod {}", "coprod {}" }, new[] { "union {}", "inter {}" },
                             new[] { "bigvee {}", "bigwedge {}" }, new[] { "sum from {k=0} to n {n choose k}" } } },
            { 54871, new[] { new[] { "left ( {} right )", "left [ {} right ]", "left lbrace {} right rbrace", "left | {} right |" }, new[] { "left ( {} | {} right )" },
                             new[] { "left ( {} right none", "left none {} right )" }, new[] { "cases { {} # {} }", "pile { {} # {} }" }, new[] { "f(x) = cases { -x # x }" } } },
            { 54872, new[] { new[] { "sin {}", "cos {}", "tan {}" }, new[] { "sin^{-1} {}", "cos^{-1} {}" }, new[] { "sinh {}", "cosh {}" },
                             new[] { "sinh^{-1} {}", "cosh^{-1} {}" }, new[] { "sin theta", "cos 2x" } } },
            { 54873, new[] { new[] { "dot {}", "ddot {}", "hat {}", "tilde {}", "vec {}" }, new[] { "box {}" }, new[] { "bar {}", "under {}" }, new[] { "vec {AB}", "bar {x}" } } },
            { 54874, new[] { new[] { "log {}", "ln {}", "lim from {} {}" }, new[] { "lim from {n -> inf} (1 + 1 over n)^n" } } },
            { 54875, new[] { new[] { ":=", "==", "+=" }, new[] { "larrow from {} to {}", "rarrow from {} to {}" }, new[] { "rarrow from {Delta} to {}" } } },
            { 54876, new[] { new[] { "matrix { {} & {} }", "matrix { {} # {} }", "matrix { {} & {} # {} & {} }" }, new[] { "cdots", "vdots", "ddots" },
                             new[] { "matrix { 1 & 0 # 0 & 1 }" }, new[] { "pmatrix { {} & {} # {} & {} }", "bmatrix { {} & {} # {} & {} }" },
                             new[] { "matrix { 1 & 0 & cdots & 0 # 0 & 1 & cdots & 0 # vdots & vdots & ddots & vdots # 0 & 0 & cdots & 1 }" } } },
        };

        /// <summary>The preset script of one gallery item, or null when there is none.</summary>
        public string GetItemScript(int ctrlId, int groupIndex, int itemIndex)
        {
            string[][] groups;
            if (!presets.TryGetValue(ctrlId, out groups) || groupIndex < 0 || groupIndex >= groups.Length)
                return null;
            var items = groups[groupIndex];
            return itemIndex >= 0 && itemIndex < items.Length ? items[itemIndex] : null;
        }

        /// <summary>The picture of a gallery item as a GDI bitmap; headless the engine draws none.</summary>
        public IntPtr GetDrawItem(int ctrlId, int groupIndex, int itemIndex, int imageWidth, int imageHeight)
        {
            return IntPtr.Zero;
        }

        /// <summary>The caption of a gallery item: its script.</summary>
        public string GetItemName(int ctrlId, int groupIndex, int itemIndex)
        {
            return GetItemScript(ctrlId, groupIndex, itemIndex) ?? string.Empty;
        }

        /// <summary>How many preset items a group of a gallery holds (0 when there is no such group).</summary>
        public int GetMathPresetItemCount(int ctrlId, int groupIndex)
        {
            string[][] groups;
            if (!presets.TryGetValue(ctrlId, out groups) || groupIndex < 0 || groupIndex >= groups.Length)
                return 0;
            return groups[groupIndex].Length;
        }

        /// <summary>How many items a list of the editor shows; -1 when the editor has no such list.</summary>
        public int GetItemCount(int ctrlId, int groupIndex)
        {
            return presets.ContainsKey(ctrlId) ? GetMathPresetItemCount(ctrlId, groupIndex) : -1;
        }

        /// <summary>The selected item of a list; a gallery inserts its items and keeps none selected.</summary>
        public int GetSelectedItemIndex(int ctrlId, int groupIndex)
        {
            return -1;
        }
    }

    /// <summary>The native equation editor, in memory: one equation and the settings at its caret.</summary>
    public partial class MathAppProxy : IDisposable
    {
        // The editor's action ids (the numbers of the project's MathEditorAID).
        private const int Exit = 54810;
        private const int Bold = 54552, Italic = 54553, Underline = 54554, StrikeOut = 54555;
        private const int AlignLeft = 54560, AlignJustify = 54563;
        private const int LineSpacing1 = 54564, LineSpacing3 = 54569, LineSpacingOption = 54570, LineSpacingFront = 54656, LineSpacingBack = 54657;
        private const int TextColor = 54787, TextSize = 54788, ZoomRatio = 54789;

        /// <summary>Line spacing of the presets 1, 1.15, 1.5, 2, 2.5 and 3 in the engine's unit (240 is one line).</summary>
        private static readonly short[] presetSpacings = { 240, 276, 360, 480, 600, 720 };

        private readonly MathEditorUIHelper uiHelper = new MathEditorUIHelper();
        private IMathEditorFrameSiteCli site;

        /// <summary>A new equation: exact line spacing of 240, automatic space before and after, 10 point text.</summary>
        public MathAppProxy()
        {
            Script = string.Empty;
            LineSpacingMode = 2;
            LineSpacing = 240;
            SpaceBefore = -1;
            SpaceAfter = -1;
            FontSize = 200;
        }

        /// <summary>The equation handed over by the host; Exit writes the script back into it.</summary>
        public HncOfficeModule.CMathDataSet DataSet { get; private set; }
        public string Script { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public bool FontStrike { get; set; }

        /// <summary>0 left, 1 centre, 2 right, 3 justify.</summary>
        public int ParaAlign { get; set; }

        /// <summary>0 a multiple of one line (240), 2 an exact value.</summary>
        public sbyte LineSpacingMode { get; set; }
        public short LineSpacing { get; set; }

        /// <summary>The space before and after the paragraph in twentieths of a point; -1 is automatic.</summary>
        public short SpaceBefore { get; set; }
        public short SpaceAfter { get; set; }

        /// <summary>The size of the text at the caret in twips; a 0 means mixed sizes.</summary>
        public double FontSize { get; set; }

        /// <summary>The place of the zoom ratio in the zoom combo's list.</summary>
        public int ZoomIndex { get; set; }

        /// <summary>The colour of the text at the caret (a WPF colour, kept untyped); until one is set, the default colour.</summary>
        public object TextColorValue { get; set; }
        public bool IsFrameCreated { get; private set; }
        public bool IsViewCreated { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>Takes the host's equation.</summary>
        public bool InitInstance(HncOfficeModule.CMathDataSet dataSet)
        {
            DataSet = dataSet;
            Script = dataSet == null ? string.Empty : dataSet.Script ?? string.Empty;
            return true;
        }

        public void ExitInstance()
        {
            site = null;
        }

        public void SetFrameSiteCli(IMathEditorFrameSiteCli frameSite)
        {
            site = frameSite;
        }

        /// <summary>Creates the native frame inside the given window; without a window (headless the handle is
        /// zero) there is none to create it in, and the equation is edited through the actions alone.</summary>
        public bool CreateFrame(IntPtr parentHandle)
        {
            IsFrameCreated = parentHandle != IntPtr.Zero;
            return IsFrameCreated;
        }

        public bool CreateView()
        {
            IsViewCreated = true;
            return true;
        }

        /// <summary>The native view's window; headless there is none.</summary>
        public IntPtr GetViewHandle()
        {
            return IntPtr.Zero;
        }

        public void SetFocusMainView()
        {
        }

        /// <summary>Whether the editor may close; the in-memory equation never holds it open.</summary>
        public bool OnClose()
        {
            return true;
        }

        public MathEditorUIHelper GetUIHelper()
        {
            return uiHelper;
        }

        /// <summary>Runs an editor action: prints "action &lt;id&gt;" and applies it to the equation.</summary>
        public bool SendCommandMessage(int actionId)
        {
            if (actionId < 0)
                return false;
            Print(actionId);
            switch (actionId)
            {
                case Bold: FontBold = !FontBold; break;
                case Italic: FontItalic = !FontItalic; break;
                case Underline: FontUnderline = !FontUnderline; break;
                case StrikeOut: FontStrike = !FontStrike; break;
                case LineSpacingFront: SpaceBefore = (short)(SpaceBefore > 0 ? 0 : 240); break;
                case LineSpacingBack: SpaceAfter = (short)(SpaceAfter > 0 ? 0 : 240); break;
                case Exit:
                    if (DataSet != null)
                        DataSet.Script = Script;
                    break;
                default:
                    if (actionId >= AlignLeft && actionId <= AlignJustify)
                        ParaAlign = actionId - AlignLeft;
                    else if (actionId >= LineSpacing1 && actionId <= LineSpacing3)
                    {
                        LineSpacingMode = 0;
                        LineSpacing = presetSpacings[actionId - LineSpacing1];
                    }
                    break;
            }
            if (site != null)
                site.OnCaretPositionChanged();
            return true;
        }

        /// <summary>Inserts a gallery item at the end of the script; a preview inserts nothing.</summary>
        public bool ExecuteGroupItemSelected(int ctrlId, int groupIndex, int itemIndex, bool preview)
        {
            string item = uiHelper.GetItemScript(ctrlId, groupIndex, itemIndex);
            if (item == null)
                return false;
            if (preview)
                return true;
            Print(ctrlId, item);
            Script = string.IsNullOrEmpty(Script) ? item : Script + " " + item;
            if (site != null)
                site.OnCaretPositionChanged();
            return true;
        }

        public bool GetFontBold() { return FontBold; }
        public bool GetFontItalic() { return FontItalic; }
        public bool GetFontStrike() { return FontStrike; }
        public bool GetUnderline() { return FontUnderline; }
        public int GetParaAlign() { return ParaAlign; }

        public void GetLineSpacing(ref sbyte mode, ref short spacing, ref short beforeSpace, ref short afterSpace)
        {
            mode = LineSpacingMode;
            spacing = LineSpacing;
            beforeSpace = SpaceBefore;
            afterSpace = SpaceAfter;
        }

        public double GetFontSize() { return FontSize; }
        public int GetZoomComboIndex() { return ZoomIndex; }

        public System.Windows.Media.Color GetFontColor()
        {
            return TextColorValue is System.Windows.Media.Color ? (System.Windows.Media.Color)TextColorValue : default(System.Windows.Media.Color);
        }

        /// <summary>Sets the size of the text (in points, as the size combo shows it).</summary>
        public void OnSelFontSizeCombo(double size)
        {
            Print(TextSize, "size " + size.ToString(System.Globalization.CultureInfo.InvariantCulture));
            FontSize = size * 20;
            if (site != null)
                site.OnCaretPositionChanged();
        }

        public void OnTextColorChanged(System.Windows.Media.Color color)
        {
            Print(TextColor, string.Format("color #{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B));
            TextColorValue = color;
        }

        /// <summary>Zooms the view to the ratio at this place of the zoom combo; false for none.</summary>
        public bool OnSelZoomRatioCombo(int index)
        {
            if (index < 0)
                return false;
            Print(ZoomRatio, "zoom " + index);
            ZoomIndex = index;
            if (site != null)
                site.OnZoomSelChanged();
            return true;
        }

        /// <summary>Sets the paragraph's line spacing (mode 0 a multiple of 240, 2 exact) and its space before and after,
        /// given in points (a negative one is automatic); GetLineSpacing gives them back in twentieths of a point.</summary>
        public void SetLineSpacing(sbyte mode, short spacing, short beforeSpace, short afterSpace)
        {
            Print(LineSpacingOption, string.Format("mode {0}, spacing {1}, before {2}, after {3}", mode, spacing, beforeSpace, afterSpace));
            LineSpacingMode = mode;
            LineSpacing = spacing;
            SpaceBefore = (short)(beforeSpace < 0 ? -1 : beforeSpace * 20);
            SpaceAfter = (short)(afterSpace < 0 ? -1 : afterSpace * 20);
            if (site != null)
                site.OnCaretPositionChanged();
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        private static void Print(int actionId, string detail = null)
        {
            Console.Out.WriteLine("action " + actionId);
            if (detail != null)
                Console.Out.WriteLine("  " + detail);
            Console.Out.Flush();
        }
    }
}
