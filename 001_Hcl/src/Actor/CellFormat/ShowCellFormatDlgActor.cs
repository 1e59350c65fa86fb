/*
 * Bridges the cell-format dialog and the spreadsheet engine, and holds the dialog's per-page
 * state. OnInit builds seven small state objects and hands them to ShowCellFormatDlg through Func
 * callbacks that return the same instances on every call. Run initializes the actor from a
 * command, fills a default parameter set when the action takes parameters, then calls Modify. The
 * nested converter translates in both directions. ToDlgSet reads an engine parameter set with
 * PROPSET_CELL_FORMAT, PROPSET_FONT and PROPSET_ALIGNMENT sub-sets into flat dialog items.
 * ToEngineSet writes the dialog items back into new sub-sets, gated by each page's enable flag.
 * Dispose unhooks the callbacks before it releases the state objects.
 */
using Hcl.Define;
using Hcl.Dialog;
using HclAppModule;
using HclEngine;
using HclObjectMgrModule;
using System;
using HCell.Interop;
using HncParameterSetModule;
using Hnc.Controls;

namespace Hcl.Actor.CellFormat
{
    /// <summary>
    /// Dialog actor for the cell-format dialog. It owns one state object per dialog page, and these
    /// live from OnInit until Dispose. It also supplies the parameter-set converter that the dialog
    /// framework uses to move values between engine and dialog form.
    /// </summary>
    public class ShowCellFormatDlgActor : HclDlgActor
    {
        /// <summary>
        /// Bit flag passed to DocProxy.GetEnableSheetProtection in OnInit. When the sheet has that
        /// protection enabled, the dialog is switched into its contents-protected mode.
        /// </summary>
        private const int SHEET_PROTECTION_CONTENTS = 0x40000000;

        /// <summary>
        /// Dialog-side horizontal alignment indices, numbered from 0. The converter maps them to
        /// and from the engine HALIGN_* codes when no range is selected. Halign_Left doubles as the
        /// fallback for any unknown value in both directions.
        /// </summary>
        private enum Halign
        {
            Halign_Left = 0,
            Halign_Center,
            Halign_Right,
            Halign_Justify,
            Halign_Equaility,
            Halign_Division
        }
        /// <summary>
        /// Dialog-side vertical alignment indices 0 to 2. The converter translates them to and from
        /// the engine VALIGN_* codes 1 to 3. Valign_Top is the fallback for values outside that
        /// set.
        /// </summary>
        private enum Valign
        {
            Valign_Top = 0,
            Valign_Center,
            Valign_Bottom
        }
        /// <summary>
        /// Per-dialog state for the value-format page. Most members forward straight to
        /// HclDocProxy. GetParserValueFormat is the one call that fills the parsed fields
        /// (category, minus style, symbol, fraction digits, thousands separator, format index,
        /// locale index) in place. Dispose drops the proxy reference, and every forwarding method
        /// then dereferences null and throws NullReferenceException.
        /// </summary>
        public class CellFormatValue : IDisposable
        {
            public string Format { get; set; }
            private int categoryIndex;
            public int CategoryIndex
            {
                get { return categoryIndex; }
                set { categoryIndex = value; }
            }
            /// <summary>
            /// Starts at -1 and keeps that value until GetParserValueFormat fills it; it has no
            /// public setter.
            /// </summary>
            private int minusIndex;
            public int MinusIndex
            {
                get { return minusIndex; }
            }
            /// <summary>
            /// Starts at -1, like minusIndex, and is written only by GetParserValueFormat.
            /// </summary>
            private int symbolIndex;
            public int SymbolIndex
            {
                get { return symbolIndex; }
            }
            private int fractionPoint;
            /// <summary>
            /// Reads and writes nFormat, which starts at -1 and is also filled by
            /// GetParserValueFormat.
            /// </summary>
            public int FormatIndex
            {
                get { return nFormat; }
                set { nFormat = value; }
            }
            public int FractionPoint
            {
                get { return fractionPoint; }
                set { fractionPoint = value; }
            }
            private bool b1000UnitComma;
            public bool Has1000UnitComma
            {
                get { return b1000UnitComma; }
            }
            private int nFormat;
            private int nLocaleIndex;
            /// <summary>
            /// Read once from DocProxy.GetRegLocaleID in the constructor and never refreshed
            /// afterwards.
            /// </summary>
            private int regLocaleID;
            public int RegLocaldID
            {
                get
                {
                    return regLocaleID;
                }
            }
            public int SelectedLocaleIndex
            {
                get { return nLocaleIndex; }
            }
            private bool changed;
            /// <summary>
            /// Reports true whenever IgnoreDonCare has been set to true, whatever the changed flag
            /// holds. Otherwise it reports the flag. For example, ignoreDonCare = true with changed
            /// = false yields true, and ignoreDonCare = false with changed = false yields false.
            /// The same pattern repeats in every page class below.
            /// </summary>
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set
                {
                    changed = value;
                }
            }
            private bool ignoreDonCare;
            /// <summary>
            /// Write-only switch. Setting it to true makes Changed report true regardless of the
            /// stored flag.
            /// </summary>
            public bool IgnoreDonCare
            {
                set
                {
                    ignoreDonCare = value;
                }
            }

            private HclDocProxy DocProxy;

            /// <summary>
            /// Every parse field starts at its neutral value: 0 for category, fraction digits and
            /// locale index, and -1 for minus, symbol and format index. docProxy must be non-null,
            /// because the constructor immediately calls GetRegLocaleID on it.
            /// </summary>
            public CellFormatValue(HclDocProxy docProxy)
            {
                Format = "";
                categoryIndex = 0;
                minusIndex = -1;
                symbolIndex = -1;
                fractionPoint = 0;
                b1000UnitComma = false;
                nFormat = -1;
                nLocaleIndex = 0;
                changed = false;
                ignoreDonCare = false;
                DocProxy = docProxy;
                regLocaleID = DocProxy.GetRegLocaleID();
            }

            #region IDisposable

            /// <summary>
            /// Only the disposing path exists here, and the class has no finalizer. A second call
            /// finds disposed already set and returns at once.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
            }

            private bool disposed;
            /// <summary>
            /// 리소스의 정리작업 수행
            /// </summary>
            /// <param name="disposing">리소스 정리 질의(관리타입)</param>
            protected void Dispose(bool disposing)
            {
                // 이중Dispose의 호출은 무시한다.
                if (disposed)
                    return;

                // Dropping the proxy and the format string releases the references only. The proxy
                // object itself is not disposed here.
                if (disposing)
                {
                    // 관리타입 리소스를 소멸시킨다.
                    if (DocProxy != null)
                        DocProxy = null;
                    Format = null;
                }

                disposed = true;
            }
            #endregion

            /// <summary>
            /// Passes seven fields by ref, so the proxy parses the format string and writes its
            /// results directly into this object's fields. The read-only properties above expose
            /// those results afterwards. The bool return comes from the proxy unchanged, and this
            /// method does not roll back fields that were already written.
            /// </summary>
            public bool GetParserValueFormat(string format)
            {
                return DocProxy.GetParserValueFormat(format, ref categoryIndex, ref minusIndex, ref symbolIndex, ref fractionPoint, ref b1000UnitComma, ref nFormat,
                    ref nLocaleIndex);
            }
            /// <summary>
            /// This method and those below it are thin pass-throughs to HclDocProxy with the same
            /// arguments and results. The dialog can reach the document's currency, locale and
            /// format tables only through this object.
            /// </summary>
            public int GetCurrencyCount()
            {
                return DocProxy.GetCurrencyCount();
            }
            public string GetCurrencyDescription(int index)
            {
                return DocProxy.GetCurrencyDescription(index);
            }
            public string GetCurrencySymbol(int index)
            {
                return DocProxy.GetCurrencySymbol(index);
            }
            public bool GetCurrencyIsFront(int index)
            {
                return DocProxy.GetCurrencyIsFront(index);
            }
            public int GetCurrencyMinusPos(int index)
            {
                return DocProxy.GetCurrencyMinusPos(index);
            }
            public int GetLocaleDateFormatCount(int localeID)
            {
                return DocProxy.GetLocaleDateFormatCount(localeID);
            }
            public int GetLocaleTimeFormatCount(int localeID)
            {
                return DocProxy.GetLocaleTimeFormatCount(localeID);
            }
            /// <summary>
            /// Two overloads: one formats a numeric value with a given format, optionally in local
            /// form, and the other passes only a format string. Both return the proxy's text
            /// unchanged.
            /// </summary>
            public string GetValueFormatedText(double value, string format, bool local = false)
            {
                return DocProxy.GetValueFormatedText(value, format, local);
            }
            public string GetValueFormatedText(string format)
            {
                return DocProxy.GetValueFormatedText(format);
            }
            public string GetLocaleDateFormatItem(int localeID, int index)
            {
                return DocProxy.GetLocaleDateFormatItem(localeID, index);
            }
            public string GetLocaleTimeFormatItem(int localeID, int index)
            {
                return DocProxy.GetLocaleTimeFormatItem(localeID, index);
            }
            public int GetLocaleCount()
            {
                return DocProxy.GetLocaleCount();
            }
            public int GetValueFormats()
            {
                return DocProxy.GetValueFormats();
            }
            /// <summary>
            /// The format text comes back through the ref argument. The bool result tells whether
            /// the proxy supplied one for that index.
            /// </summary>
            public bool GetValueFormat(int index, ref string format)
            {
                return DocProxy.GetValueFormat(index, ref format);
            }
            public int FindValueFormat(string format)
            {
                return DocProxy.FindValueFormat(format);
            }
            public bool DeleteValueFormat(int index)
            {
                return DocProxy.DeleteValueFormat(index);
            }
            public bool IsValidValueFormat(string format)
            {
                return DocProxy.IsValidValueFormat(format);
            }
            public string GetGeneralFormatString()
            {
                return DocProxy.GetGeneralFormatString();
            }
            /// <summary>
            /// The builders from here down ask the proxy for a format string assembled from dialog
            /// choices (minus style, currency symbol, sub-format, fraction digits, locale and item
            /// index). No caching happens here.
            /// </summary>
            public string GetNumberFormatString(int nMinus, int nFractionPoint, bool b1000UnitComma)
            {
                return DocProxy.GetNumberFormatString(nMinus, nFractionPoint, b1000UnitComma);
            }
            public string GetCurrencyFormatString(int nMinus, int nCurrencySymbol, int nSubFormat, int nFractionPoint)
            {
                return DocProxy.GetCurrencyFormatString(nMinus, nCurrencySymbol, nSubFormat, nFractionPoint);
            }
            public string GetAccountFormatString(int nCurrencySymbol, int nSubFormat, int nFractionPoint)
            {
                return DocProxy.GetAccountFormatString(nCurrencySymbol, nSubFormat, nFractionPoint);
            }
            public string GetDateFormatString(int nLocaleID, int nIndex)
            {
                return DocProxy.GetDateFormatString(nLocaleID, nIndex);
            }
            public string GetTimeFormatString(int nLocaleID, int nIndex)
            {
                return DocProxy.GetTimeFormatString(nLocaleID, nIndex);
            }
            public string GetPercentFormatString(int nFractionPoint)
            {
                return DocProxy.GetPercentFormatString(nFractionPoint);
            }
            public string GetFractionFormatString(int nIndex)
            {
                return DocProxy.GetFractionFormatString(nIndex);
            }
            public string GetExponentFormatString(int nFractionPoint)
            {
                return DocProxy.GetExponentFormatString(nFractionPoint);
            }
            public string GetStringFormatString()
            {
                return DocProxy.GetStringFormatString();
            }
            public string GetEtcFormatString(int nIndex)
            {
                return DocProxy.GetEtcFormatString(nIndex);
            }
        }

        /// <summary>
        /// Per-dialog state for the alignment page. It keeps a selection mask, remembered
        /// line-spacing and indentation slots with the last chosen slot of each, and the column
        /// width, block height and page block height defaults. Its only call into the document is
        /// IsObjectSelected.
        /// </summary>
        public class CellFormatAlignment : IDisposable
        {
            private HclDocProxy DocProxy;
            private int mask;
            private bool changed;
            private bool ignoreDonCare;
            private int colWidth;
            private int blockHeight;
            private int pageBlockHeight;
            private int lastLspIndex;
            /// <summary>
            /// Three line-spacing slots. Slot 0 holds a plain value, and slots 1 and 2 hold values
            /// packed by HclDef.HCLURC_MAKE. The indexed accessors reach these slots without any
            /// bounds check.
            /// </summary>
            private int[] lspValue;
            private int lastSeletedIndex;
            /// <summary>
            /// Three indentation slots in the same packed form as lspValue: slot 0 is 0, and slots
            /// 1 and 2 are packed from 10 points.
            /// </summary>
            private int[] indentationValue;

            public CellFormatAlignment(HclDocProxy docProxy)
            {
                DocProxy = docProxy;
                mask = 0;
                changed = false;
                ignoreDonCare = false;

                // The line-spacing choice starts at slot 0, while the indentation choice below
                // starts at slot 1.
                lastLspIndex = 0;
                lspValue = new int[3];
                // Slots 1 and 2 convert points to HCL units first and then pack the result with
                // HCLURC_MAKE, so the stored numbers are not raw point values.
                lspValue[0] = 160; 														// 160%
                lspValue[1] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(16));
                lspValue[2] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(6));

                lastSeletedIndex = 1;
                indentationValue = new int[3];
                indentationValue[0] = 0;
                indentationValue[1] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(10));
                indentationValue[2] = HclDef.HCLURC_MAKE(0, HclUnitConvDef.POINT_TO_HCLUNIT(10));

                // All three size defaults are 500 points converted to HCL units until the dialog
                // overwrites them.
                colWidth = HclUnitConvDef.POINT_TO_HCLUNIT(500);
                blockHeight = HclUnitConvDef.POINT_TO_HCLUNIT(500);
                pageBlockHeight = HclUnitConvDef.POINT_TO_HCLUNIT(500);
            }

            #region IDisposable

            public void Dispose()
            {
                Dispose(true);
            }

            private bool disposed;
            /// <summary>
            /// 리소스의 정리작업 수행
            /// </summary>
            /// <param name="disposing">리소스 정리 질의(관리타입)</param>
            protected void Dispose(bool disposing)
            {
                // 이중Dispose의 호출은 무시한다.
                if (disposed)
                    return;

                if (disposing)
                {
                    // 관리타입 리소스를 소멸시킨다.
                    if (DocProxy != null)
                        DocProxy = null;
                }

                disposed = true;
            }
            #endregion

            /// <summary>
            /// Same rule as CellFormatValue.Changed: an IgnoreDonCare of true forces true, and
            /// otherwise the stored flag is returned.
            /// </summary>
            public bool Changed
            {
                // some donCare data is set to false, so cehck twice
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set { changed = value; }
            }
            public int Mask
            {
                get { return mask; }
                set { mask = value; }
            }
            public bool IgnoreDonCare { set { ignoreDonCare = value; } }
            public int ColWidth
            {
                get { return colWidth; }
                set { colWidth = value; }
            }
            public int BlockHeight
            {
                get { return blockHeight; }
                set { blockHeight = value; }
            }
            public int PageBlockHeight
            {
                get { return pageBlockHeight; }
                set { pageBlockHeight = value; }
            }
            public int LastIndentationIndex
            {
                get { return lastSeletedIndex; }
                set { lastSeletedIndex = value; }
            }
            public int LastLspIndex
            {
                get { return lastLspIndex; }
                set { lastLspIndex = value; }
            }
            /// <summary>
            /// index must be 0, 1 or 2; any other value throws IndexOutOfRangeException from the
            /// array.
            /// </summary>
            public void SetLspValue(int value, int index)
            {
                lspValue[index] = value;
            }
            public int GetLspValue(int index)
            {
                return lspValue[index];
            }
            /// <summary>
            /// Same range rule as SetLspValue. This writes over the constructor default for that
            /// slot.
            /// </summary>
            public void SetIndentationValue(int value, int index)
            {
                indentationValue[index] = value;
            }
            public int GetIndentationValue(int index)
            {
                return indentationValue[index];
            }
            /// <summary>
            /// Forwards to the proxy, so it throws NullReferenceException once Dispose has cleared
            /// DocProxy.
            /// </summary>
            public bool IsObjectSelected(int nObjType, bool bCheckAllObj)
            {
                return DocProxy.IsObjectSelected(nObjType, bCheckAllObj);
            }
        }

        /// <summary>
        /// State for the font page: a mask, a face mask and the shared Changed / IgnoreDonCare
        /// pair. It holds no proxy. It defines Dispose without declaring IDisposable, so callers
        /// reach it only through a direct call, as the actor's Dispose does.
        /// </summary>
        public class CellFormatCharShape
        {
            private int mask;
            public int Mask
            {
                get { return mask; }
                set { mask = value; }
            }
            private int faceMask;
            public int FaceMask
            {
                get { return faceMask; }
                set { faceMask = value; }
            }
            private bool changed;
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set
                {
                    changed = value;
                }
            }
            private bool ignoreDonCare;
            public bool IgnoreDonCare
            {
                set
                {
                    ignoreDonCare = value;
                }
            }

            public CellFormatCharShape()
            {
                mask = 0;
                faceMask = 0;
                changed = false;
                ignoreDonCare = false;
            }

            #region IDisposable

            /// <summary>
            /// Only sets the disposed flag, because the class holds no references to release.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
            }

            private bool disposed;
            /// <summary>
            /// 리소스의 정리작업 수행
            /// </summary>
            /// <param name="disposing">리소스 정리 질의(관리타입)</param>
            protected void Dispose(bool disposing)
            {
                // 이중Dispose의 호출은 무시한다.
                if (disposed)
                    return;

                disposed = true;
            }

            #endregion
        }

        /// <summary>
        /// State for the extended-font page: a mask and the Changed / IgnoreDonCare pair. It
        /// defines no Dispose, and the actor simply drops its reference.
        /// </summary>
        public class CellFormatCharShapeExt
        {
            private int mask;
            public int Mask
            {
                get { return mask; }
                set { mask = value; }
            }

            private bool changed;
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set { changed = value; }
            }

            private bool ignoreDonCare;
            public bool IgnoreDonCare
            {
                set { ignoreDonCare = value; }
            }
        }

        /// <summary>
        /// State for the border page, which carries only the Changed / IgnoreDonCare pair.
        /// </summary>
        public class CellFormatBorder
        {
            private bool changed;
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set
                {
                    changed = value;
                }
            }
            private bool ignoreDonCare;
            public bool IgnoreDonCare
            {
                set
                {
                    ignoreDonCare = value;
                }
            }

            public CellFormatBorder()
            {
                changed = false;
                ignoreDonCare = false;
            }
        }

        /// <summary>
        /// State for the cell-background page. It implements IDisposable, but its Dispose only
        /// records that it has run.
        /// </summary>
        public class CellFormatPattern : IDisposable
        {
            private bool changed;
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set
                {
                    changed = value;
                }
            }
            private bool ignoreDonCare;
            public bool IgnoreDonCare
            {
                set
                {
                    ignoreDonCare = value;
                }
            }

            public CellFormatPattern()
            {
                changed = false;
                ignoreDonCare = false;
            }

            #region IDisposable

            public void Dispose()
            {
                Dispose(true);
            }

            private bool disposed;
            /// <summary>
            /// 리소스의 정리작업 수행
            /// </summary>
            /// <param name="disposing">리소스 정리 질의(관리타입)</param>
            protected void Dispose(bool disposing)
            {
                // 이중Dispose의 호출은 무시한다.
                if (disposed)
                    return;

                disposed = true;
            }
            #endregion

        }

        /// <summary>
        /// State for the protection page: only the Changed / IgnoreDonCare pair, with no Dispose.
        /// </summary>
        public class CellFormatProtect
        {
            private bool changed;
            public bool Changed
            {
                get
                {
                    if (!ignoreDonCare)
                    {
                        if (!changed)
                            return false;
                    }
                    return true;
                }
                set
                {
                    changed = value;
                }
            }
            private bool ignoreDonCare;
            public bool IgnoreDonCare
            {
                set
                {
                    ignoreDonCare = value;
                }
            }
            public CellFormatProtect()
            {
                changed = false;
                ignoreDonCare = false;
            }
        }

        /// <summary>
        /// Created in OnInit and handed out through the Func callbacks, so the dialog and the actor
        /// share these exact instances. The fields stay null until OnInit runs.
        /// </summary>
        CellFormatValue value;
        CellFormatAlignment alignment;
        CellFormatCharShape charShape;
        CellFormatCharShapeExt charShapeExt;
        CellFormatBorder border;
        CellFormatPattern pattern;
        CellFormatProtect protect;

        public ShowCellFormatDlgActor()
        {
        }

        /// <summary>
        /// Runs base initialization first, because DocProxy and Dlg come from the base class and
        /// are used immediately afterwards. The base result is returned unchanged, even when the
        /// steps below run after a false result.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool result = base.OnInit(command);

            // Only the value and alignment state objects receive the proxy; the other pages need
            // no document access.
            value = new CellFormatValue(DocProxy);
            alignment = new CellFormatAlignment(DocProxy);
            charShape = new CellFormatCharShape();
            charShapeExt = new CellFormatCharShapeExt();
            border = new CellFormatBorder();
            pattern = new CellFormatPattern();
            protect = new CellFormatProtect();

            // Contents Protected
            if (DocProxy != null && DocProxy.GetEnableSheetProtection(SHEET_PROTECTION_CONTENTS))
            {
                (Dlg as ShowCellFormatDlg).SetContentsProtected();
            }
            else if (DocProxy != null && DocProxy.IsEditingMode() == true)
            {
                (Dlg as ShowCellFormatDlg).SetSheetStyleFontAlign();
            }

            // handler
            (Dlg as ShowCellFormatDlg).ValueFormat += new Func<CellFormatValue>(ShowCellFormatDlgActor_getCellFormatValue);
            (Dlg as ShowCellFormatDlg).Alignment += new Func<CellFormatAlignment>(ShowCellFormatDlgActor_getCellFormatAlignment);
            (Dlg as ShowCellFormatDlg).CharShape += new Func<CellFormatCharShape>(ShowCellFormatDlgActor_getCellFormatCharShape);
            (Dlg as ShowCellFormatDlg).CharShapeExt += new Func<CellFormatCharShapeExt>(ShowCellFormatDlgActor_getCellFormatCharShapeExt);
            (Dlg as ShowCellFormatDlg).Border += new Func<CellFormatBorder>(ShowCellFormatDlgActor_getCellFormatBorder);
            (Dlg as ShowCellFormatDlg).Pattern += new Func<CellFormatPattern>(ShowCellFormatDlgActor_getCellFormatPattern);
            (Dlg as ShowCellFormatDlg).Protect += new Func<CellFormatProtect>(ShowCellFormatDlgActor_getCellFormatProtect);
            return result;
        }

        #region IDisposable

        /// <summary>
        /// Guards against a second Dispose. It is set only after base.Dispose returns.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// 리소스의 정리작업 수행
        /// </summary>
        /// <param name="disposing">리소스 정리 질의(관리타입)</param>
        protected override void Dispose(bool disposing)
        {
            // 이중Dispose의 호출은 무시한다.
            if (disposed)
                return;

            // Event unhooking comes first, so the dialog can no longer obtain a state object while
            // those objects are being disposed and nulled.
            if (disposing)
            {
                // 관리타입 리소스를 소멸시킨다.
                UnregisterEvent();
                // The types with a Dispose method are disposed before their field is nulled.
                // charShapeExt, border and protect have no Dispose and are only dropped.
                if (value != null)
                {
                    value.Dispose();
                    value = null;
                }
                if (alignment != null)
                {
                    alignment.Dispose();
                    alignment = null;
                }
                if (charShape != null)
                {
                    charShape.Dispose();
                    charShape = null;
                }
                if (charShapeExt != null)
                {
                    charShapeExt = null;
                }
                if (border != null)
                {
                    border = null;
                }
                if (pattern != null)
                {
                    pattern.Dispose();
                    pattern = null;
                }
                if (protect != null)
                {
                    protect = null;
                }
            }
            // The base class is always disposed, even when disposing is false, before this object
            // records that it is done.
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Removing a newly created delegate works because C# delegate equality compares target and
        /// method. Each line therefore detaches the handler that OnInit attached.
        /// </summary>
        protected void UnregisterEvent()
        {
            (Dlg as ShowCellFormatDlg).ValueFormat -= new Func<CellFormatValue>(ShowCellFormatDlgActor_getCellFormatValue);
            (Dlg as ShowCellFormatDlg).Alignment -= new Func<CellFormatAlignment>(ShowCellFormatDlgActor_getCellFormatAlignment);
            (Dlg as ShowCellFormatDlg).CharShape -= new Func<CellFormatCharShape>(ShowCellFormatDlgActor_getCellFormatCharShape);
            (Dlg as ShowCellFormatDlg).CharShapeExt -= new Func<CellFormatCharShapeExt>(ShowCellFormatDlgActor_getCellFormatCharShapeExt);
            (Dlg as ShowCellFormatDlg).Border -= new Func<CellFormatBorder>(ShowCellFormatDlgActor_getCellFormatBorder);
            (Dlg as ShowCellFormatDlg).Pattern -= new Func<CellFormatPattern>(ShowCellFormatDlgActor_getCellFormatPattern);
            (Dlg as ShowCellFormatDlg).Protect -= new Func<CellFormatProtect>(ShowCellFormatDlgActor_getCellFormatProtect);
        }

        #endregion

        /// <summary>
        /// Callback for the dialog's ValueFormat event. It returns null before OnInit and after
        /// Dispose, and the same for each getter below.
        /// </summary>
        public CellFormatValue ShowCellFormatDlgActor_getCellFormatValue()
        {
            return value;
        }
        public CellFormatAlignment ShowCellFormatDlgActor_getCellFormatAlignment()
        {
            return alignment;
        }
        public CellFormatCharShape ShowCellFormatDlgActor_getCellFormatCharShape()
        {
            return charShape;
        }
        public CellFormatCharShapeExt ShowCellFormatDlgActor_getCellFormatCharShapeExt()
        {
            return charShapeExt;
        }
        public CellFormatBorder ShowCellFormatDlgActor_getCellFormatBorder()
        {
            return border;
        }
        public CellFormatPattern ShowCellFormatDlgActor_getCellFormatPattern()
        {
            return pattern;
        }
        public CellFormatProtect ShowCellFormatDlgActor_getCellFormatProtect()
        {
            return protect;
        }

        #region Convert Property Fulfilled by Dialog to HPropertyID/PropSetID/Data then call CallEngine.

        /// <summary>
        /// Leaves the engine set as it is, because the field-by-field translation is done by
        /// CellFormatDlgConverter.
        /// </summary>
        protected override void OnDlgSetSettingCompleted(ref HncParameterSetModule.HncParameterSet engineSet)
        {
        }

        #endregion Convert Property Fulfilled by Dialog to HPropertyID/PropSetID/Data then call CallEngine.

        /// <summary>
        /// Runs the command without user interaction. It returns false when the command is missing,
        /// is not an HclCommand, or Init fails. On success the result is true only when defaults
        /// (if needed) were obtained and Modify returned nonzero. On every path past the first two
        /// checks, the set passed by reference is disposed and set to null, so the caller's set is
        /// consumed.
        /// </summary>
        public bool Run(RunEventArgs args, ref HncParameterSet set)
        {
            if (args.Command == null || !(args.Command is HclCommand))
                return false;

            if (!Init(args.Command as HclCommand))
                return false;

            // The run arguments are handed to the base class before any parameter set is built.
            OnSetRunEventArgs(args);

            bool bRetVal = true;
            // A default set is built only when the action declares parameters and the caller
            // passed no set. A caller-supplied set is used as given.
            if (Action != null && HclAppModule.HclActionManager.GetInstance().HasParam(ActionId) == true && set == null)
            {
                set = new HncParameterSetModule.HncParameterSet(Action.GetSetId());
                bRetVal = GetDefault(set);
            }

            // Modify is skipped when GetDefault failed, so a failed default fill returns false
            // without changing the document.
            if (bRetVal)
                bRetVal = Modify(set) != 0;

            // The caller's reference is cleared as well, because set is passed by ref.
            if (set != null)
            {
                set.Dispose();
                set = null;
            }

            return bRetVal;
        }

        #region Parameter Set Converter
        /// <summary>
        /// Dialog set id 0 pairs with the actor's engine SetId. The converter also receives the
        /// proxy so it can ask whether a range is selected.
        /// </summary>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new CellFormatDlgConverter(0, SetId, DocProxy);
        }

        /// <summary>
        /// Translates between the engine's nested parameter sets and the dialog's flat item
        /// numbers. ToDlgSet reads engine items into dialog items, and ToEngineSet reverses that.
        /// Both sides use presence flags: an engine *_USE_FLAG item or dialog ItemExist decides
        /// whether a value is carried over, so mixed or unknown values stay unset instead of being
        /// written as zero.
        /// </summary>
        private class CellFormatDlgConverter : Hnc.Office.Dlg.IParameterSetConverter
        {
            /// <summary>
            /// Sentinel text direction passed through unchanged in both directions, so the degree
            /// conversion never touches it.
            /// </summary>
            private const int VERTICAL_TEXT = 0xFF;
            // 테두리 설정의 값은 0~3 으로 받아들여야 해서 boder 기능이 on일때 flag 값으로 대치 0xff 로 함.
            private const int BORDER_INDERTERMINATE = 0xFF;

            // item value types
            private const int SHORT = 2;
            private const int INTEGER = 4;
            private const int UNSIGNED_CHAR = 6;
            private const int UINTEGER = 8;
            private const int UNSIGNED_SHORT = 9;

            // engine option items
            private const int ITEM_OPTION_CURRENT_TAB = 23057;
            private const int ITEM_OPTION_EDIT_MODE = 23058;
            private const int ITEM_OPTION_ORIGINAL_APP_TYPE = 23059;
            private const int ITEM_OPTION_CURRENT_TAB_TYPE = 23060;
            private const int ITEM_OPTION_ORIGINAL_TAB_TYPE = 23061;
            private const int ITEM_OPTION_ORIGINAL_SHEET_PROTECTION = 23062;
            private const int ITEM_OPTION_VALUE_FORMAT_PATH_AND_FILENAME = 23063;
            private const int ITEM_OPTION_CHART_FONT_PATH_AND_FILENAME = 23064;
            private const int ITEM_OPTION_HJ_ALIGN_TYPE = 16517;

            // engine item sets
            private const int PROPSET_CELL_FORMAT = 23041;
            private const int PROPSET_FONT = 23042;
            private const int PROPSET_ALIGNMENT = 23043;

            // engine page flags
            private const int CFP_VALUE_FORMAT_POS_FLAG = 23073;
            private const int CFP_ALIGNMENT_POS_FLAG = 23074;
            private const int CFP_FONT_POS_FLAG = 23075;
            private const int CFP_FONT_EXTEND_POS_FLAG = 23075;
            private const int CFP_TRIM_POS_FLAG = 23076;
            private const int CFP_CELL_BACKGROUND_POS_FLAG = 23077;
            private const int CFP_SECURITY_POS_FLAG = 23078;

            // cell format items
            private const int ID_ALIGN_H = 16385;
            private const int ID_ALIGN_V = 16386;
            private const int ID_ALIGN_PADDING_H_LEVEL = 16387;
            private const int ID_ALIGN_MERGE = 16388;
            private const int ID_ALIGN_PADDING_V_LEVEL = 16389;
            private const int ID_ALIGN_TEXT_DIR = 16390;
            private const int ID_ALIGN_WRAP_TEXT = 16391;
            private const int ID_ALIGN_H_USE_FLAG = 16641;
            private const int ID_ALIGN_V_USE_FLAG = 16642;
            private const int ID_ALIGN_PADDING_H_LEVEL_USE_FLAG = 16643;
            private const int ID_ALIGN_MERGE_USE_FLAG = 16644;
            private const int ID_ALIGN_PADDING_V_LEVEL_USE_FLAG = 16645;
            private const int ID_ALIGN_TEXT_DIR_USE_FLAG = 16646;
            private const int ID_ALIGN_WRAP_TEXT_USE_FLAG = 16647;
            private const int ID_OP_BORDER1 = 16401;
            private const int ID_OP_BORDER1_COLOR = 16417;
            private const int ID_OP_BORDER1_USE_FLAG = 16657;
            private const int ID_OP_BORDER_NUM = 8;
            private const int ID_NUMFORMAT_STRING = 16449;
            private const int ID_NUMFORMAT_USE_FLAG = 16705;
            private const int ID_OP_TILE = 16465;
            private const int ID_OP_TILE_COLOR = 16466;
            private const int ID_OP_TILE_BCOLOR = 16467;
            private const int ID_OP_TILE_USE_FLAG = 16721;
            private const int ID_OP_TILE_COLOR_USE_FLAG = 16722;
            private const int ID_OP_TILE_BCOLOR_USE_FLAG = 16723;
            private const int ID_OP_LOCKED = 16481;
            private const int ID_OP_HIDDEN = 16482;
            private const int ID_OP_LOCKED_USE_FLAG = 16737;
            private const int ID_OP_HIDDEN_USE_FLAG = 16738;
            private const int ID_CHAR_SIZE_MULTI = 16497;
            private const int ID_CHAR_RATIO_MULTI = 16498;
            private const int ID_FONT_STRUCTURE_USE_FLAG = 16753;
            private const int ID_FONT_RATIO_USE_FLAG = 16754;

            // alignment items
            private const int ID_PARA_SHAPE_MARGIN_LEFT = 16386;
            private const int ID_PARA_SHAPE_MARGIN_RIGHT = 16387;
            private const int ID_PARA_SHAPE_INDENT = 16388;
            private const int ID_PARA_SHAPE_MARGIN_TOP = 16389;
            private const int ID_PARA_SHAPE_MARGIN_BOTTOM = 16390;
            private const int ID_PARA_SHAPE_CHARSHAPE_USE_FLAG = 16391;
            private const int ID_PARA_SHAPE_BULLET_STATE = 16392;
            private const int ID_PARA_SHAPE_QUAD_ALIGN_TYPE = 16400;
            private const int ID_PARA_SHAPE_BASIC_INDENT = 16401;
            private const int ID_PARA_SHAPE_EXT_ALIGN_TYPE = 16403;
            private const int ID_PARA_SHAPE_LSP_SIZE = 16480;

            // font items
            private const int ID_CHAR_FACE_NAME = 16385;
            private const int ID_CHAR_FACE_TYPE = 16386;
            private const int ID_CHAR_HEIGHT = 16387;
            private const int ID_CHAR_BOLD = 16388;
            private const int ID_CHAR_ITALIC = 16389;
            private const int ID_CHAR_WEIGHT = 16390;
            private const int ID_CHAR_HORIZONTAL = 16481;
            private const int ID_CHAR_VERTICAL = 16482;
            private const int ID_CHAR_SPACING = 16483;
            private const int ID_CHAR_SUPERSCRIPT = 16497;
            private const int ID_CHAR_SUBSCRIPT = 16498;
            private const int ID_CHAR_OUTLINE = 16500;
            private const int ID_CHAR_SHADOW = 16501;
            private const int ID_CHAR_EMBOSS = 16502;
            private const int ID_CHAR_ENGRAVE = 16503;
            private const int ID_CHAR_UNDERLINE_TYPE = 16504;
            private const int ID_CHAR_STRIKEOUT_TYPE = 16505;
            private const int ID_CHAR_SMALLCAPS = 16506;
            private const int ID_CHAR_COLOR = 16507;
            private const int ID_CHAR_SHADOW_COLOR = 16508;
            private const int ID_CHAR_UNDERLINE_SHAPE = 16509;
            private const int ID_CHAR_UNDERLINE_COLOR = 16510;
            private const int ID_CHAR_STRIKEOUT_CROSS_TYPE = 16511;
            private const int ID_CHAR_STRIKEOUT_PIE_TYPE = 16512;
            private const int ID_CHAR_STRIKEOUT_PUR = 16513;
            private const int ID_CHAR_OVERLINE_TYPE = 16514;
            private const int ID_CHAR_EMPHASISMARK_TYPE = 16515;
            private const int ID_CHAR_ZOOM_SYMBOL = 16516;
            private const int ID_CHAR_TAIL_SYMBOL = 16517;
            private const int ID_CHAR_TYPE = 16518;
            private const int ID_CHAR_OVERLINE_SHAPE = 16519;
            private const int ID_CHAR_OVERLINE_COLOR = 16520;

            // dialog items
            private const int CFSI_ORIGINAL_ACTIVE_TAB_TYPE = 0;
            private const int CFSI_CURRENT_ACTIVE_TAB_TYPE = 1;
            private const int ALIGNMENT_MERGE_INITIAL_ENABLE = 2;
            private const int ALIGNMENT_MERGE_CELL_COUNT = 3;
            private const int ALIGNMENT_MERGE_NORMAL_ENABLE = 4;
            private const int ALIGNMENT_MERGE_RANGE = 5;
            private const int CFSI_ORIGINAL_TAB_TYPE = 6;
            private const int CFSI_ORIGINAL_SHEET_PROTECTION = 7;
            private const int VALUE_FORMAT_ENABLE = 8;
            private const int ALIGNMENT_ENABLE = 9;
            private const int FONT_ENABLE = 10;
            private const int FONT_EXTEND_ENABLE = 11;
            private const int BORDER_ENABLE = 12;
            private const int CELL_BACKGROUND_ENABLE = 13;
            private const int SECURITY_ENABLE = 14;
            private const int CFSI_HJ_ALIGN_TYPE = 15;
            private const int VALUE_FORMAT_STRING = 16;
            private const int CFSI_LSP = 17;
            private const int CFSI_HALIGN = 18;
            private const int CFSI_VALIGN = 19;
            private const int CFSI_PADDING_HALIGN = 20;
            private const int CFSI_PADDING_VALIGN = 21;
            private const int CFSI_MERGE = 22;
            private const int CFSI_PADDING_LEFT = 23;
            private const int CFSI_PADDING_RIGHT = 24;
            private const int CFSI_INDENT_TYPE = 25;
            private const int CFSI_INDENT = 26;
            private const int CFSI_FACE_MASK = 27;
            private const int CFSI_BULLET_STATE = 28;
            private const int CFSI_PADDING_TOP = 29;
            private const int CFSI_PADDING_BOTTOM = 30;
            private const int CFSI_CHANGED_PADDING = 31;
            private const int CFSI_QUAD_TYPE = 32;
            private const int CFSI_EXT_ALIGN = 33;
            private const int CFSI_ALIGN_WRAP = 34;
            private const int CFSI_TEXT_DEGREE = 35;
            private const int CFSI_CHARSHAPE = 36;
            private const int CFSI_REL_WIDTH = 37;
            private const int CFSI_REL_HEIGHT = 38;
            private const int CFSI_FACE_NAME = 39;
            private const int CFSI_FACE_TYPE = 40;
            private const int CFSI_FONT_TYPE = 41;
            private const int CFSI_FONT_SIZE = 42;
            private const int CFSI_WEIGHT = 43;
            private const int CFSI_BOLD = 44;
            private const int CFSI_ITALIC = 45;
            private const int CFSI_SUPERSCRIPT = 46;
            private const int CFSI_SUBSCRIPT = 47;
            private const int CFSI_UNDERLINE = 48;
            private const int CFSI_MULTI_FLAG = 49;
            private const int CFSI_OVERLINE = 50;
            private const int CFSI_STRIKEOUT = 51;
            private const int CFSI_SMALL_CAPS = 52;
            private const int CFSI_OUTLINE_TYPE = 53;
            private const int CFSI_SHADOW = 54;
            private const int CFSI_EMBOSS = 55;
            private const int CFSI_ENGRAVE = 56;
            private const int CFSI_COLOR = 57;
            private const int CFSI_SHADOW_COLOR = 58;
            private const int CFSI_UNDERLINE_TYPE = 59;
            private const int CFSI_UNDERLINE_SHAPE = 60;
            private const int CFSI_UNDERLINE_COLOR = 61;
            private const int CFSI_MULTI_FLAG_STYLE = 62;
            private const int CFSI_MULTI_FONT_RATIO_LEFT = 63;
            private const int CFSI_OVERLINE_SHAPE = 64;
            private const int CFSI_OVERLINE_COLOR = 65;
            private const int CFSI_CHARACTER_GAB = 68;
            private const int CFSI_SMALL_CAPS_TYPE = 69;
            private const int CFSI_STRIKEOUT_PUR = 70;
            private const int CFSI_STRIKEOUT_CROSS_TYPE = 71;
            private const int CFSI_STRIKEOUT_PIE_TYPE = 72;
            private const int CFSI_STRIKEOUT_SHAPE = 73;
            private const int CFSI_EMPHASIS_DOT = 74;
            private const int CFSI_EMPHASIS_SYMBOL2 = 75;
            private const int CFSI_TAIL_SYMBOL_FLAG = 76;
            private const int CFSI_BORDER_TYPE0 = 77;
            private const int CFSI_BORDER_COLOR0 = 85;
            private const int CFSI_TILE_MODE = 93;
            private const int CFSI_TILE_COLOR = 94;
            private const int CFSI_TILE_BCOLOR = 95;
            private const int CFSI_PROTECT_LOCKED = 96;
            private const int CFSI_PROTECT_HIDDEN = 97;

            // engine values
            private const int TAB_TYPE_WORKSHEET = 0;
            private const int TAB_TYPE_CHARTSTYLE = 1;
            private const int HJ_ALIGN_XY_JASO = 1;
            private const int HJ_ALIGN_YAXIS_LEFT = 8;
            private const int HJ_ALIGN_YAXIS_RIGHT = 16;
            private const int HALIGN_LEFT = 2;
            private const int HALIGN_CENTER = 3;
            private const int HALIGN_RIGHT = 4;
            private const int HALIGN_JUSTIFY = 6;
            private const int HALIGN_EQALITY = 9;
            private const int HALIGN_DIVISION = 10;
            private const int VALIGN_TOP = 1;
            private const int VALIGN_CENTER = 2;
            private const int VALIGN_BOTTOM = 3;
            private const int ALIGN_WRAP_TEXT_TYPE_DEFAULT = 0;
            private const int CFSI_WRAP_TEXT_DEFAULT = 2;
            private const int ALIGN_QUAD_OFF = 0;
            private const int ALIGN_QUAD_ONKOR = 2;
            private const int CFSI_QUAD_OFF = 0;
            private const int CFSI_QUAD_ONKOR = 1;

            /// <summary>
            /// Id of the flat set created by ToDlgSet; the actor passes 0.
            /// </summary>
            private int dlgSetId;
            /// <summary>
            /// Id of the top-level set created by ToEngineSet.
            /// </summary>
            private int engineSetId;
            private HclDocProxy DocProxy;

            public CellFormatDlgConverter(int dlgSetId, int engineSetId, HclDocProxy docProxy)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
                DocProxy = docProxy;
            }

            /// <summary>
            /// Builds a new dialog set and fills it page by page. ToDlgSetOption must run first,
            /// because ToDlgSetAlignment reads CFSI_HJ_ALIGN_TYPE from the dialog set that this
            /// step writes. Each step writes only the items present in the engine set, so missing
            /// engine items leave gaps in the dialog set.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
                ToDlgSetOption(engineSet, ref dlgSet);
                ToDlgSetValueFormat(engineSet, ref dlgSet);
                ToDlgSetAlignment(engineSet, ref dlgSet);
                ToDlgSetCharShape(engineSet, ref dlgSet);
                ToDlgSetCharShapeExt(engineSet, ref dlgSet);
                ToDlgSetBorder(engineSet, ref dlgSet);
                ToDlgSetPattern(engineSet, ref dlgSet);
                ToDlgSetProtect(engineSet, ref dlgSet);
                return dlgSet;
            }

            /// <summary>
            /// Copies each engine option item to its paired dialog item, tagged INTEGER. An option
            /// absent from the engine set is simply not written.
            /// </summary>
            private void ToDlgSetOption(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                if (engineSet.ItemExist(ITEM_OPTION_EDIT_MODE))
                {
                    dlgSet.SetInt(ALIGNMENT_MERGE_INITIAL_ENABLE, INTEGER, engineSet.GetInt(ITEM_OPTION_EDIT_MODE));
                }
                if (engineSet.ItemExist(ITEM_OPTION_CURRENT_TAB))
                {
                    dlgSet.SetInt(ALIGNMENT_MERGE_CELL_COUNT, INTEGER, engineSet.GetInt(ITEM_OPTION_CURRENT_TAB));
                }
                if (engineSet.ItemExist(ITEM_OPTION_VALUE_FORMAT_PATH_AND_FILENAME))
                {
                    dlgSet.SetInt(ALIGNMENT_MERGE_NORMAL_ENABLE, INTEGER, engineSet.GetInt(ITEM_OPTION_VALUE_FORMAT_PATH_AND_FILENAME));
                }
                if (engineSet.ItemExist(ITEM_OPTION_CHART_FONT_PATH_AND_FILENAME))
                {
                    dlgSet.SetInt(ALIGNMENT_MERGE_RANGE, INTEGER, engineSet.GetInt(ITEM_OPTION_CHART_FONT_PATH_AND_FILENAME));
                }
                if (engineSet.ItemExist(ITEM_OPTION_ORIGINAL_TAB_TYPE))
                {
                    int nVal = (int)engineSet.GetInt(ITEM_OPTION_ORIGINAL_TAB_TYPE);
                    dlgSet.SetInt(CFSI_ORIGINAL_TAB_TYPE, INTEGER, nVal);
                }
                if (engineSet.ItemExist(ITEM_OPTION_ORIGINAL_SHEET_PROTECTION))
                {
                    int nVal = (int)engineSet.GetInt(ITEM_OPTION_ORIGINAL_SHEET_PROTECTION);
                    dlgSet.SetInt(CFSI_ORIGINAL_SHEET_PROTECTION, INTEGER, nVal);
                }
                if (engineSet.ItemExist(ITEM_OPTION_ORIGINAL_APP_TYPE))
                {
                    dlgSet.SetInt(CFSI_ORIGINAL_ACTIVE_TAB_TYPE, INTEGER, engineSet.GetInt(ITEM_OPTION_ORIGINAL_APP_TYPE));
                }
                if (engineSet.ItemExist(ITEM_OPTION_CURRENT_TAB_TYPE))
                {
                    dlgSet.SetInt(CFSI_CURRENT_ACTIVE_TAB_TYPE, INTEGER, engineSet.GetInt(ITEM_OPTION_CURRENT_TAB_TYPE));
                }
                if (engineSet.ItemExist(ITEM_OPTION_HJ_ALIGN_TYPE))
                {
                    dlgSet.SetInt(CFSI_HJ_ALIGN_TYPE, INTEGER, engineSet.GetInt(ITEM_OPTION_HJ_ALIGN_TYPE));
                }
            }

            /// <summary>
            /// Sets the dialog format string only when the cell-format sub-set is present and its
            /// number-format use flag is nonzero. Otherwise VALUE_FORMAT_STRING stays absent.
            /// </summary>
            private void ToDlgSetValueFormat(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet formatInfo = null;

                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    if (formatInfo.GetInt(ID_NUMFORMAT_USE_FLAG) != 0)
                    {
                        dlgSet.SetString(VALUE_FORMAT_STRING, formatInfo.GetString(ID_NUMFORMAT_STRING));
                    }
                }
            }

            /// <summary>
            /// Converts the cell-format sub-set's alignment items and the alignment sub-set's
            /// paragraph items. Each cell-format item is copied only when its use flag is nonzero.
            /// Paragraph items are copied when they exist.
            /// </summary>
            private void ToDlgSetAlignment(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet paraShape = null;
                HncParameterSet formatInfo = null;

                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    // Engine wrap 0 (default) becomes dialog 2, and other engine values drop by
                    // one. For example, engine 1 becomes dialog 0 and engine 2 becomes dialog 1.
                    // ToEngineSetAlignment applies the reverse.
                    if (formatInfo.GetInt(ID_ALIGN_WRAP_TEXT_USE_FLAG) != 0)
                    {
                        int nVal = formatInfo.GetInt(ID_ALIGN_WRAP_TEXT);
                        if (nVal == ALIGN_WRAP_TEXT_TYPE_DEFAULT)
                            nVal = CFSI_WRAP_TEXT_DEFAULT;
                        else
                            nVal--;
                        dlgSet.SetUInt(CFSI_ALIGN_WRAP, UNSIGNED_CHAR, nVal);
                    }
                    // The chart-style app type forces 0 degrees. Otherwise engine angles above 90
                    // become negative: engine 135 becomes (135 - 90) * -1 = -45, while engine 45
                    // stays 45 and VERTICAL_TEXT stays 255.
                    if (formatInfo.GetInt(ID_ALIGN_TEXT_DIR_USE_FLAG) != 0)
                    {
                        int nVal = (int)formatInfo.GetUInt(ID_ALIGN_TEXT_DIR);
                        if (engineSet.GetInt(ITEM_OPTION_ORIGINAL_APP_TYPE) == TAB_TYPE_CHARTSTYLE)
                            nVal = 0;
                        else if (nVal != VERTICAL_TEXT)
                            //value > 90(OOXML) --> -(value-90), The others --> value
                            nVal = nVal > 90 ? (nVal - 90) * -1 : nVal;
                        dlgSet.SetUInt(CFSI_TEXT_DEGREE, UNSIGNED_CHAR, nVal);
                    }
                    if (formatInfo.GetInt(ID_ALIGN_H_USE_FLAG) != 0)
                    {
                        // With a range selected, the engine code is just shifted down by one:
                        // engine 3 becomes dialog 2. Without a range, the code goes through the
                        // Halign mapping below.
                        if (DocProxy != null && DocProxy.IsRangeSelected())
                        {
                            int nVal = formatInfo.GetInt(ID_ALIGN_H);
                            dlgSet.SetInt(CFSI_HALIGN, INTEGER, nVal - 1);
                        }
                        else
                        {
                            int nVal = formatInfo.GetInt(ID_ALIGN_H);
                            Halign nHAlignValue = Halign.Halign_Left;
                            int nHalign = -1;
                            // CFSI_HJ_ALIGN_TYPE exists only if ToDlgSetOption copied it earlier.
                            // Without it, nHalign stays -1, neither branch below runs, and the
                            // dialog receives Halign_Left.
                            if (dlgSet.ItemExist(CFSI_HJ_ALIGN_TYPE))
                            {
                                nHalign = dlgSet.GetInt(CFSI_HJ_ALIGN_TYPE);
                            }

                            // This branch recognizes all six engine codes. For example,
                            // HALIGN_JUSTIFY (6) maps to Halign_Justify (3), and any other code
                            // falls back to Halign_Left.
                            if (nHalign == HJ_ALIGN_XY_JASO)
                            {
                                switch (nVal)
                                {
                                    case HALIGN_LEFT:
                                        nHAlignValue = Halign.Halign_Left;
                                        break;
                                    case HALIGN_CENTER:
                                        nHAlignValue = Halign.Halign_Center;
                                        break;
                                    case HALIGN_RIGHT:
                                        nHAlignValue = Halign.Halign_Right;
                                        break;
                                    case HALIGN_JUSTIFY:
                                        nHAlignValue = Halign.Halign_Justify;
                                        break;
                                    case HALIGN_EQALITY:
                                        nHAlignValue = Halign.Halign_Equaility;
                                        break;
                                    case HALIGN_DIVISION:
                                        nHAlignValue = Halign.Halign_Division;
                                        break;
                                    default:
                                        nHAlignValue = Halign.Halign_Left;
                                        break;
                                }
                            }
                            else if (nHalign == HJ_ALIGN_YAXIS_LEFT || nHalign == HJ_ALIGN_YAXIS_RIGHT)
                            {
                                // For the Y-axis types only left, center and right are recognized.
                                // Justify and the other codes fall back to Halign_Left.
                                switch (nVal)
                                {
                                    case HALIGN_LEFT:
                                        nHAlignValue = Halign.Halign_Left;
                                        break;
                                    case HALIGN_CENTER:
                                        nHAlignValue = Halign.Halign_Center;
                                        break;
                                    case HALIGN_RIGHT:
                                        nHAlignValue = Halign.Halign_Right;
                                        break;
                                    default:
                                        nHAlignValue = Halign.Halign_Left;
                                        break;
                                }
                            }
                            dlgSet.SetInt(CFSI_HALIGN, INTEGER, (int)nHAlignValue);
                        }
                    }
                    if (formatInfo.GetInt(ID_ALIGN_V_USE_FLAG) != 0)
                    {
                        // With a range selected, the engine value drops by one and any result of 3
                        // or more is clamped to Valign_Center. For example, engine 4 becomes 3,
                        // which clamps to 1, and engine 2 becomes 1.
                        if (DocProxy != null && DocProxy.IsRangeSelected())
                        {
                            int nVal = formatInfo.GetInt(ID_ALIGN_V);
                            if ((nVal = nVal - 1) >= VALIGN_BOTTOM)    //start from 1
                                nVal = (int)Valign.Valign_Center;
                            dlgSet.SetInt(CFSI_VALIGN, INTEGER, nVal);
                        }
                        else
                        {
                            int nVal = formatInfo.GetInt(ID_ALIGN_V);
                            int nVAlignValue = (int)Valign.Valign_Top;
                            // Without a range selection, engine codes 1, 2 and 3 map to Valign
                            // indices 0, 1 and 2, and anything else maps to Valign_Top.
                            switch (nVal)
                            {
                                case VALIGN_TOP:
                                    nVAlignValue = (int)Valign.Valign_Top;
                                    break;
                                case VALIGN_CENTER:
                                    nVAlignValue = (int)Valign.Valign_Center;
                                    break;
                                case VALIGN_BOTTOM:
                                    nVAlignValue = (int)Valign.Valign_Bottom;
                                    break;
                                default:
                                    nVAlignValue = (int)Valign.Valign_Top;
                                    break;
                            }
                            dlgSet.SetInt(CFSI_VALIGN, INTEGER, nVAlignValue);
                        }
                    }
                    // The padding levels and the merge flag are collapsed to 0 or 1, so any
                    // nonzero engine value, such as 5, becomes 1.
                    if (formatInfo.GetInt(ID_ALIGN_PADDING_H_LEVEL_USE_FLAG) != 0)
                    {
                        int nVal;
                        if (formatInfo.GetInt(ID_ALIGN_PADDING_H_LEVEL) == 0)
                            nVal = 0;
                        else
                            nVal = 1;
                        dlgSet.SetInt(CFSI_PADDING_HALIGN, INTEGER, nVal);
                    }
                    if (formatInfo.GetInt(ID_ALIGN_PADDING_V_LEVEL_USE_FLAG) != 0)
                    {
                        int nVal;
                        if (formatInfo.GetInt(ID_ALIGN_PADDING_V_LEVEL) == 0)
                            nVal = 0;
                        else
                            nVal = 1;
                        dlgSet.SetInt(CFSI_PADDING_VALIGN, INTEGER, nVal);
                    }
                    if (formatInfo.GetInt(ID_ALIGN_MERGE_USE_FLAG) != 0)
                    {
                        int nVal;
                        if (formatInfo.GetInt(ID_ALIGN_MERGE) == 0)
                            nVal = 0;
                        else
                            nVal = 1;
                        dlgSet.SetInt(CFSI_MERGE, INTEGER, nVal);
                    }
                }
                // Paragraph values from the alignment sub-set are copied as they are when present,
                // apart from indent, face mask and quad type.
                if (engineSet.ItemExist(PROPSET_ALIGNMENT))
                {
                    paraShape = engineSet.GetItemSet(PROPSET_ALIGNMENT);
                    if (paraShape.ItemExist(ID_PARA_SHAPE_LSP_SIZE))
                    {
                        dlgSet.SetInt(CFSI_LSP, UINTEGER, paraShape.GetInt(ID_PARA_SHAPE_LSP_SIZE));
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_MARGIN_LEFT))
                    {
                        dlgSet.SetInt(CFSI_PADDING_LEFT, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_MARGIN_LEFT));
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_MARGIN_RIGHT))
                    {
                        dlgSet.SetInt(CFSI_PADDING_RIGHT, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_MARGIN_RIGHT));
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_INDENT))
                    {
                        // Indent type is derived from the unpacked indent: 0 when it is zero, 1
                        // when positive and 2 when negative. The packed indent itself is still
                        // passed through under CFSI_INDENT.
                        int nIndent = HclDef.HCLURC_VALUE(paraShape.GetInt(ID_PARA_SHAPE_INDENT));
                        dlgSet.SetInt(CFSI_INDENT_TYPE, INTEGER, nIndent == 0 ? 0 : nIndent > 0 ? 1 : 2);
                        dlgSet.SetInt(CFSI_INDENT, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_INDENT));
                    }
                    // Bullet state is copied only together with the face mask, so a bullet state
                    // without a face mask is not carried over.
                    if (paraShape.ItemExist(ID_PARA_SHAPE_CHARSHAPE_USE_FLAG))
                    {
                        dlgSet.SetUInt(CFSI_FACE_MASK, UNSIGNED_CHAR, paraShape.GetUInt(ID_PARA_SHAPE_CHARSHAPE_USE_FLAG));
                        if (paraShape.ItemExist(ID_PARA_SHAPE_BULLET_STATE))
                        {
                            dlgSet.SetInt(CFSI_BULLET_STATE, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_BULLET_STATE));
                        }
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_MARGIN_TOP))
                    {
                        dlgSet.SetInt(CFSI_PADDING_TOP, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_MARGIN_TOP));
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_MARGIN_BOTTOM))
                    {
                        dlgSet.SetInt(CFSI_PADDING_BOTTOM, INTEGER, paraShape.GetInt(ID_PARA_SHAPE_MARGIN_BOTTOM));
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_BASIC_INDENT))
                    {
                        int nVal = paraShape.GetUInt(ID_PARA_SHAPE_BASIC_INDENT);
                        dlgSet.SetUInt(CFSI_CHANGED_PADDING, UNSIGNED_CHAR, nVal);
                    }
                    // Engine quad 0 stays 0 and engine quad 2 becomes dialog 1. Any other engine
                    // value matches neither case and passes through unchanged.
                    if (paraShape.ItemExist(ID_PARA_SHAPE_QUAD_ALIGN_TYPE))
                    {
                        int nVal = paraShape.GetUInt(ID_PARA_SHAPE_QUAD_ALIGN_TYPE);
                        switch (nVal)
                        {
                            case ALIGN_QUAD_OFF:
                                nVal = CFSI_QUAD_OFF;
                                break;
                            case ALIGN_QUAD_ONKOR:
                                nVal = CFSI_QUAD_ONKOR;
                                break;
                        }
                        dlgSet.SetUInt(CFSI_QUAD_TYPE, UNSIGNED_CHAR, nVal);
                    }
                    if (paraShape.ItemExist(ID_PARA_SHAPE_EXT_ALIGN_TYPE))
                    {
                        dlgSet.SetUInt(CFSI_EXT_ALIGN, UNSIGNED_CHAR, paraShape.GetUInt(ID_PARA_SHAPE_EXT_ALIGN_TYPE));
                    }
                }
            }

            /// <summary>
            /// Fills the font page. The whole font sub-set is stored under CFSI_CHARSHAPE, and
            /// selected fields are also copied individually, with effect flags collapsed to 0 or 1.
            /// The multi-size and ratio flags come from the cell-format sub-set.
            /// </summary>
            private void ToDlgSetCharShape(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet charShape = null;
                HncParameterSet paraShape = null;
                HncParameterSet formatInfo = null;

                // charShape refers to the top-level engine set itself, not to a sub-set. The
                // current-tab test below therefore reads the top-level option item.
                charShape = engineSet;
                if (engineSet.ItemExist(PROPSET_FONT))
                {
                    paraShape = engineSet.GetItemSet(PROPSET_FONT);
                    dlgSet.SetItemSet(CFSI_CHARSHAPE, paraShape);
                    if (paraShape.ItemExist(ID_CHAR_HORIZONTAL))
                    {
                        dlgSet.SetInt(CFSI_REL_WIDTH, UINTEGER, paraShape.GetInt(ID_CHAR_HORIZONTAL));
                    }
                    if (paraShape.ItemExist(ID_CHAR_VERTICAL))
                    {
                        dlgSet.SetInt(CFSI_REL_HEIGHT, UINTEGER, paraShape.GetInt(ID_CHAR_VERTICAL));
                    }

                    // Face, size, bold, italic, weight and font type are copied only when the
                    // current tab option is 0. Other tabs receive only the effects and colors
                    // below.
                    if (charShape.GetInt(ITEM_OPTION_CURRENT_TAB) == 0)
                    {
                        if (paraShape.ItemExist(ID_CHAR_TYPE))
                        {
                            dlgSet.SetUInt(CFSI_FONT_TYPE, INTEGER, paraShape.GetUInt(ID_CHAR_TYPE));
                        }
                        if (paraShape.ItemExist(ID_CHAR_FACE_NAME))
                        {
                            // Face type is copied whenever a face name exists, without a separate
                            // existence check of its own.
                            dlgSet.SetString(CFSI_FACE_NAME, paraShape.GetString(ID_CHAR_FACE_NAME));
                            dlgSet.SetUInt(CFSI_FACE_TYPE, UNSIGNED_CHAR, paraShape.GetUInt(ID_CHAR_FACE_TYPE));
                        }
                        if (paraShape.ItemExist(ID_CHAR_HEIGHT))
                        {
                            dlgSet.SetUInt(CFSI_FONT_SIZE, UNSIGNED_SHORT, paraShape.GetUInt(ID_CHAR_HEIGHT));
                        }
                        if (paraShape.ItemExist(ID_CHAR_BOLD))
                        {
                            dlgSet.SetUInt(CFSI_BOLD, UNSIGNED_CHAR, paraShape.GetUInt(ID_CHAR_BOLD));
                        }
                        if (paraShape.ItemExist(ID_CHAR_ITALIC))
                        {
                            dlgSet.SetInt(CFSI_ITALIC, SHORT, paraShape.GetInt(ID_CHAR_ITALIC));
                        }
                        if (paraShape.ItemExist(ID_CHAR_WEIGHT))
                        {
                            dlgSet.SetInt(CFSI_WEIGHT, SHORT, paraShape.GetUInt(ID_CHAR_WEIGHT));
                        }
                    }
                    // Superscript, subscript and the other effect flags are normalized, so any
                    // nonzero engine value reaches the dialog as 1.
                    if (paraShape.ItemExist(ID_CHAR_SUPERSCRIPT))
                    {
                        dlgSet.SetUInt(CFSI_SUPERSCRIPT, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_SUPERSCRIPT) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_SUBSCRIPT))
                    {
                        dlgSet.SetUInt(CFSI_SUBSCRIPT, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_SUBSCRIPT) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_OUTLINE))
                    {
                        dlgSet.SetUInt(CFSI_OUTLINE_TYPE, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_OUTLINE) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_SHADOW))
                    {
                        dlgSet.SetUInt(CFSI_SHADOW, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_SHADOW) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_EMBOSS))
                    {
                        dlgSet.SetUInt(CFSI_EMBOSS, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_EMBOSS) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_ENGRAVE))
                    {
                        dlgSet.SetUInt(CFSI_ENGRAVE, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_ENGRAVE) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_STRIKEOUT_TYPE))
                    {
                        dlgSet.SetUInt(CFSI_STRIKEOUT, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_STRIKEOUT_TYPE) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_SMALLCAPS))
                    {
                        dlgSet.SetUInt(CFSI_SMALL_CAPS, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_SMALLCAPS) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_COLOR))
                    {
                        dlgSet.SetUInt(CFSI_COLOR, UINTEGER, paraShape.GetUInt(ID_CHAR_COLOR));
                    }
                    if (paraShape.ItemExist(ID_CHAR_SHADOW_COLOR))
                    {
                        dlgSet.SetUInt(CFSI_SHADOW_COLOR, UINTEGER, paraShape.GetUInt(ID_CHAR_SHADOW_COLOR));
                    }
                    // Underline is written twice: CFSI_UNDERLINE receives a 0/1 on/off flag, and
                    // CFSI_UNDERLINE_TYPE receives the raw engine type.
                    if (paraShape.ItemExist(ID_CHAR_UNDERLINE_TYPE))
                    {
                        dlgSet.SetUInt(CFSI_UNDERLINE, UNSIGNED_CHAR, (paraShape.GetInt(ID_CHAR_UNDERLINE_TYPE) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_UNDERLINE_TYPE))
                    {
                        dlgSet.SetInt(CFSI_UNDERLINE_TYPE, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_UNDERLINE_TYPE));
                    }
                    if (paraShape.ItemExist(ID_CHAR_UNDERLINE_SHAPE))
                    {
                        // Engine underline shape is shifted down by one, so engine 1 becomes
                        // dialog 0. ToEngineSetCharShape adds the one back. The overline shape
                        // below follows the same rule.
                        dlgSet.SetInt(CFSI_UNDERLINE_SHAPE, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_UNDERLINE_SHAPE) - 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_UNDERLINE_COLOR))
                    {
                        dlgSet.SetUInt(CFSI_UNDERLINE_COLOR, UINTEGER, paraShape.GetUInt(ID_CHAR_UNDERLINE_COLOR));
                    }
                    if (paraShape.ItemExist(ID_CHAR_OVERLINE_TYPE))
                    {
                        dlgSet.SetUInt(CFSI_OVERLINE, UNSIGNED_CHAR, (paraShape.GetUInt(ID_CHAR_OVERLINE_TYPE) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_OVERLINE_SHAPE))
                    {
                        dlgSet.SetInt(CFSI_OVERLINE_SHAPE, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_OVERLINE_SHAPE) - 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_OVERLINE_COLOR))
                    {
                        dlgSet.SetUInt(CFSI_OVERLINE_COLOR, UINTEGER, paraShape.GetUInt(ID_CHAR_OVERLINE_COLOR));
                    }
                }
                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    // CFSI_MULTI_FLAG is a 0/1 summary of the multi-size value. The raw value goes
                    // to CFSI_MULTI_FLAG_STYLE only for the worksheet app type.
                    if (formatInfo.ItemExist(ID_FONT_STRUCTURE_USE_FLAG) &&
                        formatInfo.GetInt(ID_FONT_STRUCTURE_USE_FLAG) != 0)
                    {
                        dlgSet.SetUInt(CFSI_MULTI_FLAG, UNSIGNED_CHAR, (formatInfo.GetUInt(ID_CHAR_SIZE_MULTI) == 0) ? 0 : 1);
                    }
                    if (formatInfo.ItemExist(ID_FONT_STRUCTURE_USE_FLAG) &&
                        formatInfo.GetInt(ID_FONT_STRUCTURE_USE_FLAG) != 0 &&
                        engineSet.GetInt(ITEM_OPTION_ORIGINAL_APP_TYPE) == TAB_TYPE_WORKSHEET)
                    {
                        dlgSet.SetInt(CFSI_MULTI_FLAG_STYLE, UNSIGNED_CHAR, formatInfo.GetInt(ID_CHAR_SIZE_MULTI));
                    }
                    if (formatInfo.ItemExist(ID_FONT_RATIO_USE_FLAG) &&
                        formatInfo.GetInt(ID_FONT_RATIO_USE_FLAG) != 0)
                    {
                        dlgSet.SetUInt(CFSI_MULTI_FONT_RATIO_LEFT, UINTEGER, formatInfo.GetUInt(ID_CHAR_RATIO_MULTI));
                    }
                }
            }

            /// <summary>
            /// Fills the extended-font page from the font sub-set. Most values are copied raw; the
            /// zoom and tail symbols are collapsed to 0 or 1. Strikeout type arrives here raw as
            /// CFSI_STRIKEOUT_SHAPE, while ToDlgSetCharShape sends it as a 0/1 flag.
            /// </summary>
            private void ToDlgSetCharShapeExt(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet paraShape = null;

                if (engineSet.ItemExist(PROPSET_FONT))
                {
                    paraShape = engineSet.GetItemSet(PROPSET_FONT);
                    if (paraShape.ItemExist(ID_CHAR_SPACING))
                    {
                        dlgSet.SetInt(CFSI_CHARACTER_GAB, UINTEGER, paraShape.GetInt(ID_CHAR_SPACING));
                    }
                    if (paraShape.ItemExist(ID_CHAR_SMALLCAPS))
                    {
                        dlgSet.SetInt(CFSI_SMALL_CAPS_TYPE, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_SMALLCAPS));
                    }
                    if (paraShape.ItemExist(ID_CHAR_STRIKEOUT_PUR))
                    {
                        dlgSet.SetUInt(CFSI_STRIKEOUT_PUR, UNSIGNED_CHAR, paraShape.GetUInt(ID_CHAR_STRIKEOUT_PUR));
                    }
                    if (paraShape.ItemExist(ID_CHAR_STRIKEOUT_CROSS_TYPE))
                    {
                        dlgSet.SetInt(CFSI_STRIKEOUT_CROSS_TYPE, SHORT, paraShape.GetInt(ID_CHAR_STRIKEOUT_CROSS_TYPE));
                    }
                    if (paraShape.ItemExist(ID_CHAR_STRIKEOUT_PIE_TYPE))
                    {
                        dlgSet.SetInt(CFSI_STRIKEOUT_PIE_TYPE, SHORT, paraShape.GetInt(ID_CHAR_STRIKEOUT_PIE_TYPE));
                    }
                    if (paraShape.ItemExist(ID_CHAR_STRIKEOUT_TYPE))
                    {
                        dlgSet.SetInt(CFSI_STRIKEOUT_SHAPE, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_STRIKEOUT_TYPE));
                    }
                    if (paraShape.ItemExist(ID_CHAR_EMPHASISMARK_TYPE))
                    {
                        dlgSet.SetInt(CFSI_EMPHASIS_DOT, UNSIGNED_CHAR, paraShape.GetInt(ID_CHAR_EMPHASISMARK_TYPE));
                    }
                    if (paraShape.ItemExist(ID_CHAR_ZOOM_SYMBOL))
                    {
                        dlgSet.SetInt(CFSI_EMPHASIS_SYMBOL2, SHORT, (paraShape.GetInt(ID_CHAR_ZOOM_SYMBOL) == 0) ? 0 : 1);
                    }
                    if (paraShape.ItemExist(ID_CHAR_TAIL_SYMBOL))
                    {
                        dlgSet.SetInt(CFSI_TAIL_SYMBOL_FLAG, SHORT, (paraShape.GetInt(ID_CHAR_TAIL_SYMBOL) == 0) ? 0 : 1);
                    }
                }
            }

            /// <summary>
            /// Walks ID_OP_BORDER_NUM consecutive border slots, using offset i in both id ranges,
            /// so slot i reads engine id ID_OP_BORDER1 + i and writes dialog id CFSI_BORDER_TYPE0 +
            /// i. A border whose use flag is 0 reaches the dialog as BORDER_INDERTERMINATE (0xFF).
            /// </summary>
            private void ToDlgSetBorder(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet formatInfo = null;

                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    for (int i = 0; i < ID_OP_BORDER_NUM; ++i)
                    {
                        int nVal = (formatInfo.GetInt(ID_OP_BORDER1_USE_FLAG + i) != 0) ? formatInfo.GetInt(ID_OP_BORDER1 + i) : BORDER_INDERTERMINATE;
                        dlgSet.SetInt(CFSI_BORDER_TYPE0 + i, INTEGER, nVal);
                        // The color is copied for every slot, even when the type was replaced by
                        // the indeterminate marker.
                        int uiVal = formatInfo.GetUInt(ID_OP_BORDER1_COLOR + i);
                        dlgSet.SetUInt(CFSI_BORDER_COLOR0 + i, UINTEGER, uiVal);
                    }
                }
            }

            /// <summary>
            /// Copies the tile mode, foreground color and background color, each only when its own
            /// use flag is nonzero.
            /// </summary>
            private void ToDlgSetPattern(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet formatInfo = null;
                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    if (formatInfo.GetInt(ID_OP_TILE_USE_FLAG) != 0)
                    {
                        int nVal = (int)formatInfo.GetUInt(ID_OP_TILE);
                        dlgSet.SetInt(CFSI_TILE_MODE, INTEGER, nVal);
                    }
                    if (formatInfo.GetInt(ID_OP_TILE_COLOR_USE_FLAG) != 0)
                    {
                        dlgSet.SetUInt(CFSI_TILE_COLOR, UINTEGER, formatInfo.GetUInt(ID_OP_TILE_COLOR));
                    }
                    if (formatInfo.GetInt(ID_OP_TILE_BCOLOR_USE_FLAG) != 0)
                    {
                        dlgSet.SetUInt(CFSI_TILE_BCOLOR, UINTEGER, formatInfo.GetUInt(ID_OP_TILE_BCOLOR));
                    }
                }
            }

            /// <summary>
            /// Lock and hidden state are collapsed to 0 or 1 and written only when their use flags
            /// are set.
            /// </summary>
            private void ToDlgSetProtect(HncParameterSet engineSet, ref HncParameterSet dlgSet)
            {
                HncParameterSet formatInfo = null;
                if (engineSet.ItemExist(PROPSET_CELL_FORMAT))
                {
                    formatInfo = engineSet.GetItemSet(PROPSET_CELL_FORMAT);
                    if (formatInfo.GetInt(ID_OP_LOCKED_USE_FLAG) != 0)
                    {
                        int nVal = (formatInfo.GetInt(ID_OP_LOCKED) == 0) ? 0 : 1;
                        dlgSet.SetInt(CFSI_PROTECT_LOCKED, INTEGER, nVal);
                    }
                    if (formatInfo.GetInt(ID_OP_HIDDEN_USE_FLAG) != 0)
                    {
                        int nVal = (formatInfo.GetInt(ID_OP_HIDDEN) == 0) ? 0 : 1;
                        dlgSet.SetInt(CFSI_PROTECT_HIDDEN, INTEGER, nVal);
                    }
                }
            }

            /// <summary>
            /// Builds a fresh top-level set plus the three sub-sets. For each page it copies the
            /// dialog's enable item into an engine page flag, then lets that page's converter fill
            /// the sub-sets. The sub-sets are attached only at the end, after every converter has
            /// written to them.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(engineSetId);
                HncParameterSet formatInfo = new HncParameterSet(PROPSET_CELL_FORMAT);
                HncParameterSet cellValue = new HncParameterSet(PROPSET_ALIGNMENT);
                HncParameterSet charShape = new HncParameterSet(PROPSET_FONT);

                // Each page flag is copied before its converter runs. A page whose enable item is
                // not 1 (or is zero for the value format) still has its flag copied, but it
                // contributes no items.
                engineSet.SetInt(CFP_VALUE_FORMAT_POS_FLAG, SHORT, dlgSet.GetInt(VALUE_FORMAT_ENABLE));
                ToEngineSetValueFormat(dlgSet, ref formatInfo);
                engineSet.SetInt(CFP_ALIGNMENT_POS_FLAG, SHORT, dlgSet.GetInt(ALIGNMENT_ENABLE));
                ToEngineSetAlignment(dlgSet, ref formatInfo, ref cellValue);
                engineSet.SetInt(CFP_FONT_POS_FLAG, SHORT, dlgSet.GetInt(FONT_ENABLE));
                // The font converter runs before the extended-font converter, so the small caps
                // and strikeout type written by the extended page replace the font page's values
                // when both pages are enabled.
                ToEngineSetCharShape(dlgSet, ref formatInfo, ref charShape);
                engineSet.SetInt(CFP_FONT_EXTEND_POS_FLAG, SHORT, dlgSet.GetInt(FONT_EXTEND_ENABLE));
                ToEngineSetCharShapeExt(dlgSet, ref charShape);
                engineSet.SetInt(CFP_TRIM_POS_FLAG, SHORT, dlgSet.GetInt(BORDER_ENABLE));
                ToEngineSetBorder(dlgSet, ref formatInfo);
                engineSet.SetInt(CFP_CELL_BACKGROUND_POS_FLAG, SHORT, dlgSet.GetInt(CELL_BACKGROUND_ENABLE));
                ToEngineSetPattern(dlgSet, ref formatInfo);
                engineSet.SetInt(CFP_SECURITY_POS_FLAG, SHORT, dlgSet.GetInt(SECURITY_ENABLE));
                ToEngineSetProtection(dlgSet, ref formatInfo);
                engineSet.SetItemSet(PROPSET_FONT, charShape);
                engineSet.SetItemSet(PROPSET_CELL_FORMAT, formatInfo);
                engineSet.SetItemSet(PROPSET_ALIGNMENT, cellValue);
                return engineSet;
            }

            //Value Format Sheet [0]
            private void ToEngineSetValueFormat(HncParameterSet dlgSet, ref HncParameterSet formatInfo)
            {
                bool bRetVal = ((dlgSet.GetInt(VALUE_FORMAT_ENABLE) != 0) ? true : false);
                if (bRetVal == true)
                {
                    string strFormat = dlgSet.GetString(VALUE_FORMAT_STRING);
                    // An empty or null format string sets the use flag to 0 and omits the string,
                    // so the engine receives no number format.
                    formatInfo.SetInt(ID_NUMFORMAT_USE_FLAG, SHORT, (string.IsNullOrEmpty(strFormat) == true) ? 0 : 1);
                    if (!string.IsNullOrEmpty(strFormat))
                        formatInfo.SetString(ID_NUMFORMAT_STRING, strFormat);
                }
            }

            // Alignment [1]
            private void ToEngineSetAlignment(HncParameterSet dlgSet, ref HncParameterSet formatInfo, ref HncParameterSet paraShape)
            {
                //Text alignment
                bool bRetVal = ((dlgSet.GetInt(ALIGNMENT_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    // The wrap use flag starts at 0 and turns to 1 only once a dialog wrap value
                    // is actually found.
                    formatInfo.SetInt(ID_ALIGN_WRAP_TEXT_USE_FLAG, SHORT, 0);
                    if (dlgSet.ItemExist(CFSI_ALIGN_WRAP))
                    {
                        int nVal = (int)dlgSet.GetUInt(CFSI_ALIGN_WRAP);
                        if (nVal >= 0)
                        {
                            formatInfo.SetInt(ID_ALIGN_WRAP_TEXT_USE_FLAG, SHORT, 1);
                            // Reverse of the engine-to-dialog wrap mapping: dialog 2 becomes
                            // engine 0, and dialog 0 and 1 become engine 1 and 2.
                            if (nVal == CFSI_WRAP_TEXT_DEFAULT)
                                nVal = ALIGN_WRAP_TEXT_TYPE_DEFAULT;
                            else
                                nVal++;      //start from 1
                            formatInfo.SetUInt(ID_ALIGN_WRAP_TEXT, SHORT, nVal);
                        }
                    }
                    if (dlgSet.ItemExist(CFSI_TEXT_DEGREE))
                    {
                        int nVal = (int)dlgSet.GetUInt(CFSI_TEXT_DEGREE);
                        // Negative dialog angles are turned back into the engine's range above 90:
                        // -45 becomes 45 + 90 = 135. Non-negative angles and VERTICAL_TEXT are
                        // written unchanged.
                        if (nVal != VERTICAL_TEXT)
                            //value < 0 --> -(value)+90(OOXML), The others --> value
                            nVal = (nVal < 0) ? ((nVal * -1) + 90) : nVal;
                        formatInfo.SetInt(ID_ALIGN_TEXT_DIR_USE_FLAG, SHORT, 1);
                        formatInfo.SetUInt(ID_ALIGN_TEXT_DIR, SHORT, nVal);
                    }
                    else
                        formatInfo.SetInt(ID_ALIGN_TEXT_DIR_USE_FLAG, SHORT, 0);
                    if (dlgSet.ItemExist(CFSI_HALIGN))
                    {
                        formatInfo.SetInt(ID_ALIGN_H_USE_FLAG, SHORT, 1);
                        // With a range selected, the dialog index is shifted up by one: dialog 2
                        // becomes engine 3. Without a range, the Halign mapping below is used.
                        if ((DocProxy != null && DocProxy.IsRangeSelected()))
                        {
                            formatInfo.SetInt(ID_ALIGN_H_USE_FLAG, SHORT, 1);
                            formatInfo.SetInt(ID_ALIGN_H, INTEGER, dlgSet.GetInt(CFSI_HALIGN) + 1);
                        }
                        else
                        {
                            Halign nHAlignValue = (Halign)(dlgSet.GetInt(CFSI_HALIGN));
                            int nVal = 0;
                            int nHalign = -1;
                            // The HJ align type is read from the dialog set here. When it is
                            // absent or of an unknown kind, nVal stays 0 and engine alignment 0 is
                            // written.
                            if (dlgSet.ItemExist(CFSI_HJ_ALIGN_TYPE))
                            {
                                nHalign = dlgSet.GetInt(CFSI_HJ_ALIGN_TYPE);
                            }

                            // Reverse of the six-way mapping in ToDlgSetAlignment. For example,
                            // Halign_Division (5) becomes HALIGN_DIVISION (10).
                            if (nHalign == HJ_ALIGN_XY_JASO)
                            {
                                switch (nHAlignValue)
                                {
                                    case Halign.Halign_Left:
                                        nVal = HALIGN_LEFT;
                                        break;
                                    case Halign.Halign_Center:
                                        nVal = HALIGN_CENTER;
                                        break;
                                    case Halign.Halign_Right:
                                        nVal = HALIGN_RIGHT;
                                        break;
                                    case Halign.Halign_Justify:
                                        nVal = HALIGN_JUSTIFY;
                                        break;
                                    case Halign.Halign_Equaility:
                                        nVal = HALIGN_EQALITY;
                                        break;
                                    case Halign.Halign_Division:
                                        nVal = HALIGN_DIVISION;
                                        break;
                                    default:
                                        nVal = HALIGN_LEFT;
                                        break;
                                }
                            }
                            else if (nHalign == HJ_ALIGN_YAXIS_LEFT || nHalign == HJ_ALIGN_YAXIS_RIGHT)
                            {
                                switch (nHAlignValue)
                                {
                                    case Halign.Halign_Left:
                                        nVal = HALIGN_LEFT;       // LEFT
                                        break;
                                    case Halign.Halign_Center:
                                        nVal = HALIGN_CENTER;     // MID
                                        break;
                                    case Halign.Halign_Right:
                                        nVal = HALIGN_RIGHT;      // RIGHT
                                        break;
                                    default:
                                        nVal = HALIGN_LEFT;
                                        break;
                                }
                            }
                            formatInfo.SetInt(ID_ALIGN_H, INTEGER, nVal);
                        }
                    }
                    else
                        formatInfo.SetInt(ID_ALIGN_H_USE_FLAG, SHORT, 0);

                    if (dlgSet.ItemExist(CFSI_VALIGN))
                    {
                        formatInfo.SetInt(ID_ALIGN_V_USE_FLAG, SHORT, 1);
                        // With a range selected, the dialog index is shifted up by one. Otherwise
                        // Valign 0, 1 and 2 map to engine 1, 2 and 3, and other values map to
                        // VALIGN_TOP.
                        if ((DocProxy != null && DocProxy.IsRangeSelected()))
                        {
                            formatInfo.SetInt(ID_ALIGN_V_USE_FLAG, SHORT, 1);
                            formatInfo.SetInt(ID_ALIGN_V, INTEGER, dlgSet.GetInt(CFSI_VALIGN) + 1);
                        }
                        else
                        {
                            Valign nVAlignValue = (Valign)(dlgSet.GetInt(CFSI_VALIGN));
                            int nVal = 0;
                            switch (nVAlignValue)
                            {
                                case Valign.Valign_Top:
                                    nVal = VALIGN_TOP;
                                    break;
                                case Valign.Valign_Center:
                                    nVal = VALIGN_CENTER;
                                    break;
                                case Valign.Valign_Bottom:
                                    nVal = VALIGN_BOTTOM;
                                    break;
                                default:
                                    nVal = VALIGN_TOP;
                                    break;
                            }
                            formatInfo.SetInt(ID_ALIGN_V, INTEGER, nVal);
                        }
                    }
                    else
                        formatInfo.SetInt(ID_ALIGN_V_USE_FLAG, SHORT, 0);
                    // Padding levels and merge are written with their use flags set to 1 only when
                    // the dialog holds the item. Missing items leave both the flag and the value
                    // unwritten.
                    if (dlgSet.ItemExist(CFSI_PADDING_HALIGN))
                    {
                        formatInfo.SetInt(ID_ALIGN_PADDING_H_LEVEL_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_ALIGN_PADDING_H_LEVEL, INTEGER, dlgSet.GetInt(CFSI_PADDING_HALIGN));
                    }
                    if (dlgSet.ItemExist(CFSI_PADDING_VALIGN))
                    {
                        formatInfo.SetInt(ID_ALIGN_PADDING_V_LEVEL_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_ALIGN_PADDING_V_LEVEL, INTEGER, dlgSet.GetInt(CFSI_PADDING_VALIGN));
                    }
                    if (dlgSet.ItemExist(CFSI_MERGE))
                    {
                        formatInfo.SetInt(ID_ALIGN_MERGE_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_ALIGN_MERGE, INTEGER, dlgSet.GetInt(CFSI_MERGE));
                    }
                    // Paragraph margins, indent, face mask, bullet state and the extra alignment
                    // values go into the alignment sub-set without conversion.
                    if (dlgSet.ItemExist(CFSI_PADDING_LEFT))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_MARGIN_LEFT, INTEGER, dlgSet.GetInt(CFSI_PADDING_LEFT));
                    }
                    if (dlgSet.ItemExist(CFSI_PADDING_RIGHT))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_MARGIN_RIGHT, INTEGER, dlgSet.GetInt(CFSI_PADDING_RIGHT));
                    }
                    if (dlgSet.ItemExist(CFSI_INDENT))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_INDENT, INTEGER, dlgSet.GetInt(CFSI_INDENT));
                    }
                    if (dlgSet.ItemExist(CFSI_FACE_MASK))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_CHARSHAPE_USE_FLAG, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_FACE_MASK));
                    }
                    if (dlgSet.ItemExist(CFSI_BULLET_STATE))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_BULLET_STATE, INTEGER, dlgSet.GetInt(CFSI_BULLET_STATE));
                    }
                    if (dlgSet.ItemExist(CFSI_PADDING_TOP))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_MARGIN_TOP, INTEGER, dlgSet.GetInt(CFSI_PADDING_TOP));
                    }
                    if (dlgSet.ItemExist(CFSI_PADDING_BOTTOM))
                    {
                        paraShape.SetInt(ID_PARA_SHAPE_MARGIN_BOTTOM, INTEGER, dlgSet.GetInt(CFSI_PADDING_BOTTOM));
                    }
                    if (dlgSet.ItemExist(CFSI_EXT_ALIGN))
                    {
                        paraShape.SetUInt(ID_PARA_SHAPE_EXT_ALIGN_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_EXT_ALIGN));
                    }
                    if (dlgSet.ItemExist(CFSI_CHANGED_PADDING))
                    {
                        paraShape.SetUInt(ID_PARA_SHAPE_BASIC_INDENT, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_CHANGED_PADDING));
                    }
                    if (dlgSet.ItemExist(CFSI_QUAD_TYPE))
                    {
                        paraShape.SetUInt(ID_PARA_SHAPE_QUAD_ALIGN_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_QUAD_TYPE));
                    }
                    // Line spacing is written whenever the alignment page is enabled, with no
                    // existence check on CFSI_LSP.
                    paraShape.SetInt(ID_PARA_SHAPE_LSP_SIZE, UINTEGER, dlgSet.GetInt(CFSI_LSP));
                }
            }

            /// <summary>
            /// Writes font values into the font sub-set, and the multi-size and ratio flags into
            /// the cell-format sub-set, only when FONT_ENABLE is exactly 1.
            /// </summary>
            private void ToEngineSetCharShape(HncParameterSet dlgSet, ref HncParameterSet formatInfo, ref HncParameterSet charShape)
            {
                bool bRetVal = ((dlgSet.GetInt(FONT_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    if (dlgSet.ItemExist(CFSI_FONT_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_TYPE, INTEGER, dlgSet.GetInt(CFSI_FONT_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_FACE_NAME))
                    {
                        // Face type is written together with the face name, mirroring the read
                        // side.
                        charShape.SetString(ID_CHAR_FACE_NAME, dlgSet.GetString(CFSI_FACE_NAME));
                        charShape.SetUInt(ID_CHAR_FACE_TYPE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_FACE_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_FONT_SIZE))
                    {
                        charShape.SetUInt(ID_CHAR_HEIGHT, UNSIGNED_SHORT, dlgSet.GetUInt(CFSI_FONT_SIZE));
                    }
                    if (dlgSet.ItemExist(CFSI_BOLD))
                    {
                        charShape.SetUInt(ID_CHAR_BOLD, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_BOLD));
                    }
                    if (dlgSet.ItemExist(CFSI_ITALIC))
                    {
                        charShape.SetInt(ID_CHAR_ITALIC, SHORT, dlgSet.GetInt(CFSI_ITALIC));
                    }
                    if (dlgSet.ItemExist(CFSI_WEIGHT))
                    {
                        charShape.SetInt(ID_CHAR_WEIGHT, SHORT, dlgSet.GetInt(CFSI_WEIGHT));
                    }
                    if (dlgSet.ItemExist(CFSI_SUPERSCRIPT))
                    {
                        charShape.SetUInt(ID_CHAR_SUPERSCRIPT, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_SUPERSCRIPT));
                    }
                    if (dlgSet.ItemExist(CFSI_SUBSCRIPT))
                    {
                        charShape.SetUInt(ID_CHAR_SUBSCRIPT, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_SUBSCRIPT));
                    }
                    if (dlgSet.ItemExist(CFSI_OUTLINE_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_OUTLINE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_OUTLINE_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_SHADOW))
                    {
                        charShape.SetUInt(ID_CHAR_SHADOW, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_SHADOW));
                    }
                    if (dlgSet.ItemExist(CFSI_EMBOSS))
                    {
                        charShape.SetUInt(ID_CHAR_EMBOSS, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_EMBOSS));
                    }
                    if (dlgSet.ItemExist(CFSI_ENGRAVE))
                    {
                        charShape.SetUInt(ID_CHAR_ENGRAVE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_ENGRAVE));
                    }
                    if (dlgSet.ItemExist(CFSI_STRIKEOUT))
                    {
                        charShape.SetUInt(ID_CHAR_STRIKEOUT_TYPE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_STRIKEOUT));
                    }
                    if (dlgSet.ItemExist(CFSI_SMALL_CAPS))
                    {
                        charShape.SetUInt(ID_CHAR_SMALLCAPS, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_SMALL_CAPS));
                    }
                    if (dlgSet.ItemExist(CFSI_COLOR))
                    {
                        charShape.SetUInt(ID_CHAR_COLOR, UINTEGER, dlgSet.GetUInt(CFSI_COLOR));
                    }
                    if (dlgSet.ItemExist(CFSI_SHADOW_COLOR))
                    {
                        charShape.SetUInt(ID_CHAR_SHADOW_COLOR, UINTEGER, dlgSet.GetUInt(CFSI_SHADOW_COLOR));
                    }
                    if (dlgSet.ItemExist(CFSI_UNDERLINE_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_UNDERLINE_TYPE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_UNDERLINE_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_UNDERLINE_SHAPE))
                    {
                        // Adds back the one that ToDlgSetCharShape subtracted: dialog 0 becomes
                        // engine shape 1.
                        int nVal = dlgSet.GetUInt(CFSI_UNDERLINE_SHAPE) + 1;
                        charShape.SetUInt(ID_CHAR_UNDERLINE_SHAPE, UNSIGNED_CHAR, nVal);
                    }
                    if (dlgSet.ItemExist(CFSI_UNDERLINE_COLOR))
                    {
                        charShape.SetUInt(ID_CHAR_UNDERLINE_COLOR, UINTEGER, dlgSet.GetUInt(CFSI_UNDERLINE_COLOR));
                    }
                    // The multi-size and ratio use flags are always written while the font page is
                    // enabled: 1 with the value when the dialog item exists, otherwise 0.
                    if (dlgSet.ItemExist(CFSI_MULTI_FLAG_STYLE))
                    {
                        formatInfo.SetInt(ID_FONT_STRUCTURE_USE_FLAG, UNSIGNED_CHAR, 1);
                        formatInfo.SetUInt(ID_CHAR_SIZE_MULTI, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_MULTI_FLAG_STYLE));
                    }
                    else
                    {
                        formatInfo.SetInt(ID_FONT_STRUCTURE_USE_FLAG, UNSIGNED_CHAR, 0);
                    }
                    if (dlgSet.ItemExist(CFSI_MULTI_FONT_RATIO_LEFT))
                    {
                        formatInfo.SetInt(ID_FONT_RATIO_USE_FLAG, UNSIGNED_CHAR, 1);
                        formatInfo.SetUInt(ID_CHAR_RATIO_MULTI, UINTEGER, dlgSet.GetUInt(CFSI_MULTI_FONT_RATIO_LEFT));
                    }
                    else
                    {
                        formatInfo.SetInt(ID_FONT_RATIO_USE_FLAG, UNSIGNED_CHAR, 0);
                    }
                    if (dlgSet.ItemExist(CFSI_OVERLINE))
                    {
                        charShape.SetUInt(ID_CHAR_OVERLINE_TYPE, UNSIGNED_CHAR, dlgSet.GetUInt(CFSI_OVERLINE));
                    }
                    if (dlgSet.ItemExist(CFSI_OVERLINE_SHAPE))
                    {
                        int nVal = dlgSet.GetUInt(CFSI_OVERLINE_SHAPE) + 1;
                        charShape.SetUInt(ID_CHAR_OVERLINE_SHAPE, UNSIGNED_CHAR, nVal);
                    }
                    if (dlgSet.ItemExist(CFSI_OVERLINE_COLOR))
                    {
                        charShape.SetUInt(ID_CHAR_OVERLINE_COLOR, UINTEGER, dlgSet.GetUInt(CFSI_OVERLINE_COLOR));
                    }
                    // Relative width and height are written unconditionally while the font page is
                    // enabled.
                    charShape.SetInt(ID_CHAR_HORIZONTAL, UINTEGER, dlgSet.GetUInt(CFSI_REL_WIDTH));
                    charShape.SetInt(ID_CHAR_VERTICAL, UINTEGER, dlgSet.GetUInt(CFSI_REL_HEIGHT));
                }
            }

            /// <summary>
            /// Writes the extended-font values into the same font sub-set as ToEngineSetCharShape,
            /// only when FONT_EXTEND_ENABLE is exactly 1. Each value is taken raw from the dialog.
            /// </summary>
            private void ToEngineSetCharShapeExt(HncParameterSet dlgSet, ref HncParameterSet charShape)
            {
                bool bRetVal = ((dlgSet.GetInt(FONT_EXTEND_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    //Extention Char
                    if (dlgSet.ItemExist(CFSI_SMALL_CAPS_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_SMALLCAPS, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_SMALL_CAPS_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_STRIKEOUT_PUR))
                    {
                        charShape.SetUInt(ID_CHAR_STRIKEOUT_PUR, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_STRIKEOUT_PUR));
                    }
                    if (dlgSet.ItemExist(CFSI_STRIKEOUT_CROSS_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_STRIKEOUT_CROSS_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_STRIKEOUT_CROSS_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_STRIKEOUT_PIE_TYPE))
                    {
                        charShape.SetUInt(ID_CHAR_STRIKEOUT_PIE_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_STRIKEOUT_PIE_TYPE));
                    }
                    if (dlgSet.ItemExist(CFSI_STRIKEOUT_SHAPE))
                    {
                        // The dialog's strikeout shape becomes the engine strikeout type,
                        // replacing the flag the font page may have written.
                        charShape.SetUInt(ID_CHAR_STRIKEOUT_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_STRIKEOUT_SHAPE));
                    }
                    if (dlgSet.ItemExist(CFSI_EMPHASIS_DOT))
                    {
                        charShape.SetUInt(ID_CHAR_EMPHASISMARK_TYPE, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_EMPHASIS_DOT));
                    }
                    if (dlgSet.ItemExist(CFSI_EMPHASIS_SYMBOL2))
                    {
                        charShape.SetUInt(ID_CHAR_ZOOM_SYMBOL, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_EMPHASIS_SYMBOL2));
                    }
                    if (dlgSet.ItemExist(CFSI_TAIL_SYMBOL_FLAG))
                    {
                        charShape.SetUInt(ID_CHAR_TAIL_SYMBOL, UNSIGNED_CHAR, dlgSet.GetInt(CFSI_TAIL_SYMBOL_FLAG));
                    }
                    if (dlgSet.ItemExist(CFSI_CHARACTER_GAB))
                    {
                        charShape.SetUInt(ID_CHAR_SPACING, UINTEGER, dlgSet.GetInt(CFSI_CHARACTER_GAB));
                    }
                }
            }

            // Border [2]
            private void ToEngineSetBorder(HncParameterSet dlgSet, ref HncParameterSet formatInfo)
            {
                // Runs only when BORDER_ENABLE is exactly 1, and then visits every border slot.
                bool bRetVal = ((dlgSet.GetInt(BORDER_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    for (int i = 0; i < ID_OP_BORDER_NUM; i++)
                    {
                        // A slot holding the indeterminate marker gets a use flag of 0 and no type
                        // or color, so the engine leaves that border alone. For example, a dialog
                        // type of 0xFF gives flag 0, while a type of 2 gives flag 1 plus type and
                        // color.
                        formatInfo.SetInt(ID_OP_BORDER1_USE_FLAG + i, SHORT, ((dlgSet.GetInt(CFSI_BORDER_TYPE0 + i) == BORDER_INDERTERMINATE) ? 0 : 1));
                        if (dlgSet.GetInt(CFSI_BORDER_TYPE0 + i) != BORDER_INDERTERMINATE)
                        {
                            formatInfo.SetInt(ID_OP_BORDER1 + i, INTEGER, dlgSet.GetInt(CFSI_BORDER_TYPE0 + i));
                            formatInfo.SetUInt(ID_OP_BORDER1_COLOR + i, UINTEGER, dlgSet.GetInt(CFSI_BORDER_COLOR0 + i));
                        }
                    }
                }
            }

            // CellBackground [3]
            private void ToEngineSetPattern(HncParameterSet dlgSet, ref HncParameterSet formatInfo)
            {
                // Tile mode and both colors are written only when present, each with its own use
                // flag set to 1.
                bool bRetVal = ((dlgSet.GetInt(CELL_BACKGROUND_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    //Pattern
                    if (dlgSet.ItemExist(CFSI_TILE_MODE))
                    {
                        formatInfo.SetInt(ID_OP_TILE_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_OP_TILE, SHORT, dlgSet.GetInt(CFSI_TILE_MODE));
                    }
                    if (dlgSet.ItemExist(CFSI_TILE_BCOLOR))
                    {
                        formatInfo.SetInt(ID_OP_TILE_BCOLOR_USE_FLAG, SHORT, 1);
                        formatInfo.SetUInt(ID_OP_TILE_BCOLOR, UINTEGER, dlgSet.GetInt(CFSI_TILE_BCOLOR));
                    }
                    if (dlgSet.ItemExist(CFSI_TILE_COLOR))
                    {
                        formatInfo.SetInt(ID_OP_TILE_COLOR_USE_FLAG, SHORT, 1);
                        formatInfo.SetUInt(ID_OP_TILE_COLOR, UINTEGER, dlgSet.GetInt(CFSI_TILE_COLOR));
                    }
                }
            }

            // Protection [4]
            private void ToEngineSetProtection(HncParameterSet dlgSet, ref HncParameterSet formatInfo)
            {
                // Lock and hidden values pass through as the dialog holds them, with use flags set
                // only for items that exist.
                bool bRetVal = ((dlgSet.GetInt(SECURITY_ENABLE) == 1) ? true : false);
                if (bRetVal == true)
                {
                    if (dlgSet.ItemExist(CFSI_PROTECT_LOCKED))
                    {
                        formatInfo.SetInt(ID_OP_LOCKED_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_OP_LOCKED, SHORT, dlgSet.GetInt(CFSI_PROTECT_LOCKED));
                    }
                    if (dlgSet.ItemExist(CFSI_PROTECT_HIDDEN))
                    {
                        formatInfo.SetInt(ID_OP_HIDDEN_USE_FLAG, SHORT, 1);
                        formatInfo.SetInt(ID_OP_HIDDEN, SHORT, dlgSet.GetInt(CFSI_PROTECT_HIDDEN));
                    }
                }
            }
        }
        #endregion //IParameterSetConverter
    }
}
