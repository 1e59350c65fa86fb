/*
 * Keeps the equation editor's toolbar widgets in step with the editor's current state. Each
 * updater class here implements IUpdater. When Update is called with a widget and a flag, the
 * updater casts the widget to the control type it expects and returns quietly if the cast fails,
 * then reads the current value from MathEditorApp.Instance. Three of the updaters act only on
 * chosen MathEditorUpdateFlag values. The font size updater converts the twip value it reads into
 * the combo's own unit and clamps it to bounds that its Loaded handler computes.
 */
using System;
using System.Linq;
using Hnc.Controls;
using Hnc.Controls.Widgets;

using Hnc.Office.Controls.Widgets;

using MathAppModule;

namespace MathEditor.Updater
{
    /// <summary>
    /// Sets the zoom combo's selection from the index AppProxy reports, but only on Init or
    /// OnZoomSelChanged; every other flag leaves the combo as it is.
    /// </summary>
    public class EqZoomComboUpdater : IUpdater
    {
        public virtual void Update(Widget widget, Int32 flag)
        {
            if (flag == MathEditorUpdateFlag.Init ||
                flag == MathEditorUpdateFlag.OnZoomSelChanged)
            {
                Hnc.Controls.Widgets.Combo w = widget as Hnc.Controls.Widgets.Combo;
                if (w == null)
                    return;
                w.SelectedIndex = MathEditorApp.Instance.AppProxy.GetZoomComboIndex();
            }
        }
    }

    /// <summary>
    /// Refreshes the colour button on -1 (the All value), Init, OnColorChanged and
    /// OnCaretPositionChanged, so the colour is read again after each caret move.
    /// </summary>
    public class EqFontColorUpdater : IUpdater
    {
        public virtual void Update(Widget widget, Int32 flag)
        {
            if (flag == -1 ||
                flag == MathEditorUpdateFlag.Init ||
                flag == MathEditorUpdateFlag.OnColorChanged ||
                flag == MathEditorUpdateFlag.OnCaretPositionChanged)
            {
                Hnc.Controls.Widgets.ColorButton w = (widget) as Hnc.Controls.Widgets.ColorButton;
                if (w == null)
                    return;
                // Only the colour is supplied; scheme, effect and name are passed as typed nulls,
                // and the casts let the compiler pick the constructor overload.
                Hnc.Controls.Widgets.ColorInfo info = new Hnc.Controls.Widgets.ColorInfo(
                                                                                 MathEditorApp.Instance.AppProxy.GetFontColor(),
                                                                                 (Hnc.Controls.Widgets.ColorScheme)null,
                                                                                 (Hnc.Controls.Widgets.ColorEffect)null,
                                                                                 (string)null);
                w.ColorInfo = info;
            }
        }
    }

    /// <summary>
    /// Runs on every flag, since the flag is never tested.
    /// </summary>
    public class EqFontColorListUpdater : IUpdater
    {
        public virtual void Update(Widget widget, Int32 flag)
        {
            Hnc.Controls.Widgets.ColorPicker w = widget as Hnc.Controls.Widgets.ColorPicker;
            if (w != null)
            {
                string widgetId = w.Id;
                // The picker's Id is the key for its recent colours; when the Id is empty, the
                // name of its bound command is used instead, and when both are empty the recent
                // list is left unchanged.
                if (widgetId.Length == 0)
                {
                    widgetId = w.CommandRef.Name;
                }

                if (widgetId.Length != 0)
                {
                    // Recent colours are looked up by the application name from the control
                    // engine's path manager together with the widget key chosen above.
                    w.RecentColors = MathEditorApp.Instance.RecentManager.GetColors(MathEditorApp.Instance.Engine.ControlEngine.PathManager.AppName, widgetId);
                }
            }
        }
    }

    /// <summary>
    /// Sets up the font name combo once per updater instance, tracked by init, and on every call
    /// shows a fixed font name unless the drop-down is open.
    /// </summary>
    public class FontNameComboUpdater : IUpdater
    {
        public virtual void Update(Widget widget, Int32 flag)
        {
            FontNameCombo w = (widget) as FontNameCombo;
            if (widget == null)
                return;
            // Setup runs on Init, on the first call to this instance whatever the flag, or
            // whenever the combo's selected text is empty.
            if (flag == MathEditorUpdateFlag.Init || init == false || w.SelectedText.Length == 0)
            {
                w.DropDownOpened += new EventHandler(MathEditorFrame.fontNameCombo_DropDownOpened);
                w.HasCategory = false;
                w.SetTypeIcon(6);
                init = true;
            }

            // The text is not overwritten while the list is open, so an item the user is choosing
            // is not replaced under the open drop-down.
            if (!w.IsDropDownOpen)
            {
                w.Text = "Cambria Math";
            }
        }
        private Int32 GetImageIndex(Byte fontType)
        {
            Int32 nType = Convert.ToInt32(fontType);
            Int32 nRet = 0;
            if ((nType & 8) == 8)
            {
                // Symbol font will set a higher order bit.
                nRet = 6;
            }
            else if ((nType & 4) == 4)
            {
                // TrueType (some special types not int this enum, such as truetype collection.)
                nRet = (nType & 3) + 3;
            }
            else
            {
                // Other types like truetype or type1
                nRet = (nType & 3);
            }

            return nRet;
        }

        /// <summary>
        /// False until the setup block has run once; it belongs to this updater instance, not to
        /// the combo.
        /// </summary>
        private bool init = false;
    }

    /// <summary>
    /// Fills the size list on Init and, on OnCaretPositionChanged or -1, shows the size AppProxy
    /// reports in the combo's unit.
    /// </summary>
    public class FontSizeComboUpdater : IUpdater
    {
        public virtual void Update(Widget widget, Int32 flag)
        {
            if (flag == MathEditorUpdateFlag.Init)
            {
                SpinCombo w = (widget) as SpinCombo;
                if (w == null)
                    return;
                // Items are added only when the combo is empty, so repeated Init calls do not
                // duplicate the sixteen sizes.
                if (w.ItemsCount == 0)
                {
                    Int32[] sizeAry = {6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 20, 24, 32, 48, 72};

                    foreach (Int32 ary in sizeAry)
                    {
                        w.AddItem(new Hnc.Controls.Widgets.Data(ary.ToString(), null, null));
                    }
                }
            }
            else if (flag == MathEditorUpdateFlag.OnCaretPositionChanged || flag == -1)
            {
                SpinCombo w = (widget) as SpinCombo;
                if (w == null)
                    return;

                // Add load event to make sure the conditions here is right.
                w.Loaded += new System.Windows.RoutedEventHandler(FontSizeCombo_Loaded);

                double size = MathEditorApp.Instance.AppProxy.GetFontSize();
                // A size that truncates to zero sets IsDontCare instead of a value and leaves Cur
                // unchanged; for example, a reported 0.5 twip also truncates to 0 and takes this
                // path.
                if ((Int32)size == 0)
                {
                    w.IsDontCare = true;
                }
                else
                {
                    // Twip --> logical unit
                    size = Hnc.Controls.Native.UnitTypeConverter.ToLogical(size, Hnc.Controls.Native.UnitType.Twip, w.BaseUnit, w.Ratio);
                    // Clamps to Min and Max, which FontSizeCombo_Loaded derives from 1 and 1638
                    // twips; a converted size above Max is shown as Max.
                    if (size < w.Min) size = w.Min;
                    else if (size > w.Max) size = w.Max;

                    w.Cur = size;
                }
            }
        }

        /// <summary>
        /// Converts the twip bounds with the combo's BaseUnit and Ratio, which are the same
        /// conversion inputs Update uses, so Min, Max and Cur share one unit.
        /// </summary>
        void FontSizeCombo_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Hnc.Controls.Widgets.SpinCombo w = sender as Hnc.Controls.Widgets.SpinCombo;
            if (w != null)
            {
                double baseUnit = w.BaseUnit;
                Int32 ratio = w.Ratio;
                w.Min = Hnc.Controls.Native.UnitTypeConverter.ToLogical(MIN_TWIP_SIZE, Hnc.Controls.Native.UnitType.Twip, baseUnit, ratio);
                w.Max = Hnc.Controls.Native.UnitTypeConverter.ToLogical(MAX_TWIP_SIZE, Hnc.Controls.Native.UnitType.Twip, baseUnit, ratio);
            }
        }

        // OOXML里字体大小最小值 1twip
        private const double MIN_TWIP_SIZE = 1.0;
        // OOXML里字体大小最大值 1638twip
        private const double MAX_TWIP_SIZE = 1638.0;
    }
}
