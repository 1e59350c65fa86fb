/*
 * Drives a dialog that edits paragraph spacing before and after and the line-spacing mode and
 * amount, all held as integer items of the inherited parameter set and keyed by ItemId.
 * OnInitDialog runs the base setup and then InitComponent, which finds each control by name, seeds
 * it from the set and attaches a Commanding handler. From then on, each handler writes the user's
 * change straight back into the set. A stored -1 marks a spacing as unset, shown as the localized
 * "IDS_Auto" text or as the spin's don't-care state. Multiple-type line spacing is stored scaled
 * by 240, so 1.5 lines is kept as 360.
 */
namespace MathEditor.Dlg
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Native;
    using Hnc.Office.Dlg;
    using System;
    using System.Text;

    public class LineSpacingOptionDlg : ParameterSetDlg
    {
        /// <summary>
        /// Set once the first Dispose call finishes, so any later call returns immediately.
        /// </summary>
        private bool disposed = false;

        public LineSpacingOptionDlg(Engine engine)
            : base(engine, "matheditor_line_spacing_option_dlg.xml")
        {
        }

        /// <summary>
        /// Runs its cleanup at most once; handler cleanup happens only on an explicit dispose, and
        /// the base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                UnregisterEvent();
            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        private void UnregisterEvent()
        {
            
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            InitComponent();
        }

        /// <summary>
        /// Writes the combo's current index into the combo item before the base OK handling runs,
        /// so the last selection is stored even if no Commanding event fired for it.
        /// </summary>
        protected override void OnOK()
        {
            Combo combo = this.Find("IDC_COMBO_LineSpacing", true) as Combo;
            if (combo != null)
            {
                base.Set.SetInt((int) ItemId.IDC_COMBO_LineSpacing, 5, combo.SelectedIndex);
            }
            base.OnOK();
        }

        private void InitComponent()
        {
            int itemId;

            double baseUnit = 0;
            Spin spin = this.Find("IDC_SPIN_ParaBefore", true) as Spin;
            if (spin != null)
            {
                int num;
                itemId = (int)ItemId.IDC_SPIN_ParaBefore;
                // A missing item leaves the spin as the layout defines it. A stored -1 parks the
                // spin at its minimum and overlays the "Auto" text.
                if (base.Set.ItemExist(itemId))
                {
                    num = base.Set.GetInt(itemId);
                    if (num == -1)
                    {
                        spin.Cur = spin.Min;
                        spin.VisibleStateText = true;
                        spin.StateText = base.Engine.StringManager.GetString("IDS_Auto", false);
                    }
                }
                spin.Commanding += new EventHandler(this.paraBeforeSpin_Commanding);
                // -1 becomes the spin's don't-care value, matching the set's -1 marker for an
                // unset spacing.
                spin.SetDontCareValue(-1.0);
                Binder.BindNumberEdit(spin, base.Set, itemId, 2);
            }
            Spin spin2 = this.Find("IDC_SPIN_ParaAfter", true) as Spin;
            if (spin2 != null)
            {
                int num2;
                itemId = (int)ItemId.IDC_SPIN_ParaAfter;
                if (base.Set.ItemExist(itemId))
                {
                    num2 = base.Set.GetInt(itemId);
                    if (num2 == -1)
                    {
                        spin2.Cur = spin2.Min;
                        spin2.VisibleStateText = true;
                        spin2.StateText = base.Engine.StringManager.GetString("IDS_Auto", false);
                    }
                }
                spin2.Commanding += new EventHandler(this.paraAfterSpin_Commanding);
                spin2.SetDontCareValue(-1.0);
                Binder.BindNumberEdit(spin2, base.Set, itemId, 2);
            }
            Combo combo = this.Find("IDC_COMBO_LineSpacing", true) as Combo;
            int num3;
            if (combo != null)
            {
                // Starts as -1 so a missing item or a stored -1 is handled alike; in both cases no
                // index from the set is applied.
                num3 = -1;
                itemId = (int)ItemId.IDC_COMBO_LineSpacing;
                if (base.Set.ItemExist(itemId))
                {
                    num3 = base.Set.GetInt(itemId);
                    if (num3 != -1)
                    {
                        combo.SelectedIndex = num3;
                    }
                }
                else combo.SelectedIndex = -1;
                combo.Commanding += new EventHandler(this.lineSpacingCombo_Commanding);
            }
            Spin spin3 = this.Find("IDC_SPIN_LineSpacing", true) as Spin;
            if (spin3 != null)
            {
                itemId = (int)ItemId.IDC_SPIN_LineSpacing;
                int index = combo.SelectedIndex;
                // Cases 2 to 4 are LINESPACING_1, LINESPACING_15 and LINESPACING_2. For these the
                // spin is zeroed and disabled, and item 3 is rewritten from the preset. For
                // example, index 3 stores 1.5 × 240 = 360.
                switch (index)
                {
                    case 2:
                    case 3:
                    case 4:
                        {
                            spin3.Value = 0;
                            spin3.IsEnabled = false;
                            base.Set.SetInt(2, 5, 0);
                            double lineSpacingTimes = 0;
                            if (index == 2) lineSpacingTimes = 1;
                            else if (index == 3) lineSpacingTimes = 1.5;
                            else lineSpacingTimes = 2;
                            base.Set.SetInt(3/*para line spacing*/, 5, (int)(lineSpacingTimes * 240.0));
                        } break;
                    default:
                        {
                            baseUnit = spin3.BaseUnit;
                            itemId = (int)ItemId.IDC_SPIN_LineSpacing;
                            int value = base.Set.GetInt(itemId);
                            // Multiple type: the stored value is divided by 240 for display, so
                            // 300 shows as 1.25 with no unit. A value of 0 or less leaves the
                            // spin's current value untouched.
                            if (combo.SelectedIndex == (int)LineSpacingType.LINESPACING_MULTIPLE)
                            {
                                float tmpSpacing = (float)value;
                                spin3.Unit = Hnc.Controls.Native.UnitType.none;
                                if (value > 0)
                                {
                                    tmpSpacing = (float)(tmpSpacing / 240.0);
                                    spin3.Cur = tmpSpacing;
                                }
                            }
                            else if (combo.SelectedIndex == -1)
                            {
                                // With no selection there is no mode to edit, so the spin is
                                // zeroed and disabled.
                                spin3.Value = 0;
                                spin3.IsEnabled = false;
                            }
                            else
                            {
                                // Exact type: the stored value is shown unchanged, in points.
                                spin3.Unit = Hnc.Controls.Native.UnitType.Point;
                                if (value > 0)
                                    spin3.Cur = (float)value;
                            }
                        }
                        break;
                }

                // Ranges follow the mode: 0.25 to 132 for multiples, and 20 to 2640 × 12 = 31680
                // for exact. Other selections keep whatever range the spin already had.
                if (combo.SelectedIndex == (int)LineSpacingType.LINESPACING_MULTIPLE)
                {
                    spin3.Min = 0.25;
                    spin3.Max = 132;
                }
                else if (combo.SelectedIndex == (int)LineSpacingType.LINESPACING_EXACT)
                {
                    spin3.Max = 2640 * 12;
                    spin3.Min = 20;
                }
                spin3.Commanding += new EventHandler(this.lineSpacingSpin_Commanding);
                spin3.SetDontCareValue(-1.0);
                // The spin starts in the don't-care state whenever the item is missing or holds
                // the -1 marker.
                if (!base.Set.ItemExist(itemId) || (base.Set.GetInt(itemId) == -1))
                {
                    spin3.IsDontCare = true;
                }
                else
                    spin3.IsDontCare = false;
            }
        }

        /// <summary>
        /// In the don't-care state, the spin is reset to 0 and the set is left alone. A value of 0
        /// or more is stored truncated, so 3.7 becomes 3, and any "Auto" text is removed. A
        /// negative value stores -1 and shows "Auto" again.
        /// </summary>
        private void paraBeforeSpin_Commanding(object sender, EventArgs e)
        {
            Spin spin = this.Find("IDC_SPIN_ParaBefore", true) as Spin;
            if (spin != null)
            {
                int itemId = (int) ItemId.IDC_SPIN_ParaBefore;
                if (spin.IsDontCare)
                {
                    spin.Cur = 0;
                }
                else
                {
                    if (spin.Cur >= 0)
                    {
                        base.Set.SetInt(itemId, 5, (int)spin.Cur);
                        if (spin.VisibleStateText)
                        {
                            spin.VisibleStateText = false;
                            spin.StateText = null;
                        }
                    }
                    else
                    {
                        base.Set.SetInt(itemId, 5, -1);
                        spin.VisibleStateText = true;
                        spin.StateText = base.Engine.StringManager.GetString("IDS_Auto", false);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors paraBeforeSpin_Commanding for the after-paragraph item. When a non-negative
        /// value is stored, it only hides the state text.
        /// </summary>
        private void paraAfterSpin_Commanding(object sender, EventArgs e)
        {
            Spin spin = this.Find("IDC_SPIN_ParaAfter", true) as Spin;
            if (spin != null)
            {
                int itemId = (int) ItemId.IDC_SPIN_ParaAfter;
                if (spin.IsDontCare)
                {
                    spin.Cur = 0;
                }
                else
                {
                    if (spin.Cur >= 0)
                    {
                        base.Set.SetInt(itemId, 5, (int)spin.Cur);
                        if (spin.VisibleStateText)
                        {
                            spin.VisibleStateText = false;
                        }
                    }
                    else
                    {
                        base.Set.SetInt(itemId, 5, -1);
                        spin.VisibleStateText = true;
                        spin.StateText = base.Engine.StringManager.GetString("IDS_Auto", false);
                    }
                }
            }
        }

        /// <summary>
        /// Each branch stores the new index in item 2 and a matching default amount in item 3, and
        /// resets the spin to show that amount. Multiple uses 1 line, exact uses 240 points, and
        /// presets use their factor × 240. Any other index, such as -1, uses 1200.
        /// </summary>
        private void lineSpacingCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            Spin spin = this.Find("IDC_SPIN_LineSpacing", true) as Spin;
            if (combo != null)
            {
                int index = combo.SelectedIndex;
                bool bFixTypeValue = (index == (int) LineSpacingType.LINESPACING_EXACT);
                // Only the exact type has a point unit; every other mode shows a bare number.
                spin.Unit = bFixTypeValue ? Hnc.Controls.Native.UnitType.Point : Hnc.Controls.Native.UnitType.none;
                if (index == (int) LineSpacingType.LINESPACING_MULTIPLE)
                {
                    spin.Min = 0.25;
                    spin.Max = 132;
                    spin.Value = 1;
                    spin.IsEnabled = true;
                    base.Set.SetInt((int) ItemId.IDC_COMBO_LineSpacing, 5, index);
                    // spin.Value has just been set to 1, so the cast yields 1 and 240 is stored.
                    base.Set.SetInt(3/*para line spacing*/, 5, (int)spin.Value * 240);
                }
                else if (index == (int) LineSpacingType.LINESPACING_EXACT)
                {
                    spin.Max = 2640 * 12;
                    spin.Min = 20;
                    spin.Value = 240;
                    spin.IsEnabled = true;
                    base.Set.SetInt((int) ItemId.IDC_COMBO_LineSpacing, 5, index);
                    base.Set.SetInt(3/*para line spacing*/, 5, (int)spin.Value);
                }
                else if ((index >= (int)LineSpacingType.LINESPACING_1) && (index <= (int)LineSpacingType.LINESPACING_2))
                {
                    double lineSpacingTimes = 0;
                    spin.Value = 0;
                    spin.IsEnabled = false;
                    if (index == (int)LineSpacingType.LINESPACING_1) lineSpacingTimes = 1;
                    else if (index == (int)LineSpacingType.LINESPACING_15) lineSpacingTimes = 1.5;
                    else lineSpacingTimes = 2;
                    base.Set.SetInt((int) ItemId.IDC_COMBO_LineSpacing, 5, index);
                    base.Set.SetInt(3/*para line spacing*/, 5, (int)(lineSpacingTimes * 240.0));
                }
                else
                {
                    spin.Value = 1200;
                    spin.IsEnabled = true;
                    base.Set.SetInt((int) ItemId.IDC_COMBO_LineSpacing, 5, index);
                    base.Set.SetInt(3/*para line spacing*/, 5, (int)spin.Value);
                }
            }
        }

        /// <summary>
        /// A nonzero value is stored per the combo's mode: under multiple it is scaled by 240 (1.5
        /// becomes 360), otherwise it is truncated to an int. A zero value stores 0 without
        /// consulting the combo.
        /// </summary>
        private void lineSpacingSpin_Commanding(object sender, EventArgs e)
        {
            double baseUnit = 0;
            Spin spin = this.Find("IDC_SPIN_LineSpacing", true) as Spin;
            if (spin != null)
            {
                int itemId = (int)ItemId.IDC_SPIN_LineSpacing;
                baseUnit = spin.BaseUnit;
                if (spin.Cur != 0)
                {
                    Combo combo = this.Find("IDC_COMBO_LineSpacing", true) as Combo;
                    if (combo != null)
                    {
                        if (combo.SelectedIndex == (int)LineSpacingType.LINESPACING_MULTIPLE)
                            base.Set.SetInt(itemId, 5, (int)(spin.Cur * 240));
                        else
                            base.Set.SetInt(itemId, 5, (int)spin.Cur);
                    }
                }
                else
                    base.Set.SetInt(itemId, 5, 0);
            }
        }

        /// <summary>
        /// Integer keys of the dialog's parameter-set items. The literals 2 and 3 passed to SetInt
        /// elsewhere are the combo and line-spacing items.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_SPIN_ParaBefore = 0,
            IDC_SPIN_ParaAfter = 1,
            IDC_COMBO_LineSpacing = 2,
            IDC_SPIN_LineSpacing = 3
        }

        /// <summary>
        /// Values equal the line-spacing combo's item indices, in display order.
        /// </summary>
        public enum LineSpacingType
        {
            LINESPACING_EXACT = 0,
            LINESPACING_MULTIPLE = 1,
            LINESPACING_1 = 2,
            LINESPACING_15 = 3,
            LINESPACING_2 = 4
        }

        public enum SetId
        {
            Main = 0
        }
    }
}
