/*
 * Two parameter-set dialogs edit a pivot table field. The main dialog loads the field's names, its
 * subtotal choice and a limit flag from its Set in OnInitDialog. Its Commanding handlers keep the
 * subtotal options and the function list consistent, and OnOK writes the subtotal value back. The
 * advanced dialog does the same for sort and autoshow items, mapping checkbox and combo states to
 * and from numeric parameter items. In both dialogs OnInitDialog finds the widgets and stores them
 * in fields, so it must run before the handlers or OnOK.
 */
namespace Hcl.Dialog
{
    #region PivotFieldSettingDlg

    internal partial class PivotFieldSettingDlg : Hcl.Dialog.HclParameterSetDlg
    {

        /// <summary>
        /// Members are numbered in the same order as the Set items the dialog uses: 0 and 1 are
        /// bound to the two name edits, 2 holds the subtotal value, 3 the hide flag and 4 the limit
        /// flag.
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// 原字段名称
            /// 字符串类型，内部字段名称
            /// </summary>
            ID_OriginalName = 0,
            /// <summary>
            /// 字段名称
            /// 字符串类型，显示的字段名称
            /// </summary>
            ID_ViewName,
            /// <summary>
            /// 分类汇总
            /// </summary>
            ID_SubtotalFunc,
            /// <summary>
            /// 隐藏字段
            /// </summary>
            ID_HideField,
            /// <summary>
            /// 是否限制设置
            /// </summary>
            ID_UseLimited,
            /// <summary>
            /// 高级选项
            /// </summary>
            ID_AdvOpt,

        }

        public enum SetId
        {
            /// <summary>
            /// 字段设置项
            /// </summary>
            Main,
        }

        /// <summary>
        /// OnSelectFieldSettingAdv invokes this directly when the advanced control is commanded and
        /// ignores the bool it returns.
        /// </summary>
        public event System.Func<bool> FieldSettingAdv;

        /// <summary>
        /// Only passes the layout file name to the base; widgets are not looked up until
        /// OnInitDialog.
        /// </summary>
        public PivotFieldSettingDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_pivot_field_setting_dlg.xml")
        {
        }

        /// <summary>
        /// The disposed flag makes repeat calls return at once. On the disposing path, handlers are
        /// detached through UnregisterEvent before the widget fields are cleared, because
        /// UnregisterEvent reads those fields. The base dispose runs after that, and the flag is
        /// set last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            if (disposing)
            {
                this.UnregisterEvent();
                this.subtotalAuto = null;
                this.subtotalCustom = null;
                this.subtotalNone = null;
                this.functionList = null;
                this.hideField = null;
                this.fieldSettingAdv = null;
            }
            base.Dispose(disposing);
            this.disposed = true;
        }

        /// <summary>
        /// Pairs each Commanding handler attached in OnInitDialog with a removal here, reading the
        /// widget fields that OnInitDialog filled.
        /// </summary>
        private void UnregisterEvent()
        {
            Hcl.ExtensionMethods.Dispose(this.FieldSettingAdv);
            this.subtotalAuto.Commanding -= this.OnSelectSubtotalType;
            this.subtotalNone.Commanding -= this.OnSelectSubtotalType;
            this.subtotalCustom.Commanding -= this.OnSelectSubtotalType;
            this.functionList.Commanding -= this.OnChangedFunctionList;
            this.hideField.Commanding -= this.OnSelectHideField;
            this.fieldSettingAdv.Commanding -= this.OnSelectFieldSettingAdv;
        }

        /// <summary>
        /// The limit flag (item 4) is read first because every subtotal control below checks it.
        /// Any nonzero value disables the three subtotal options and the function list, and the
        /// list then gets neither the saved selection nor its change handler.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            this.isUseLimited = (int)base.Set.GetUInt(4);
            Hnc.Controls.Widgets.ITextEditable itextEditable = this.Find("IDC_OriginalFieldName", true) as Hnc.Controls.Widgets.ITextEditable;
            if (itextEditable != null)
            {
                // Both name edits are bound to items 0 and 1 through the Binder, so OnOK never
                // writes either name back itself.
                Hnc.Office.Dlg.Binder.BindEdit(itextEditable, base.Set, 0, true);
            }
            Hnc.Controls.Widgets.ITextEditable itextEditable2 = this.Find("IDC_ViewFieldName", true) as Hnc.Controls.Widgets.ITextEditable;
            if (itextEditable2 != null)
            {
                Hnc.Office.Dlg.Binder.BindEdit(itextEditable2, base.Set, 1, true);
            }
            // Item 2 packs the subtotal choice: 1 selects automatic, 0 selects none, and any other
            // value is custom, with bit i+1 set for each chosen row i of the function list.
            int num = (int)base.Set.GetUInt(2);
            // Each option widget may be missing; a missing one is skipped and the rest still load.
            this.subtotalAuto = (this.Find("IDC_SubtotalAuto", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.subtotalAuto != null)
            {
                if (this.isUseLimited != 0)
                {
                    this.subtotalAuto.IsEnabled = false;
                }
                this.subtotalAuto.Commanding += this.OnSelectSubtotalType;
                if (num == 1)
                {
                    this.subtotalAuto.IsChecked = new bool?(true);
                }
            }
            this.subtotalNone = (this.Find("IDC_SubtotalNone", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.subtotalNone != null)
            {
                if (this.isUseLimited != 0)
                {
                    this.subtotalNone.IsEnabled = false;
                }
                this.subtotalNone.Commanding += this.OnSelectSubtotalType;
                if (num == 0)
                {
                    this.subtotalNone.IsChecked = new bool?(true);
                }
            }
            this.subtotalCustom = (this.Find("IDC_SubtotalCustom", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.subtotalCustom != null)
            {
                if (this.isUseLimited != 0)
                {
                    this.subtotalCustom.IsEnabled = false;
                }
                this.subtotalCustom.Commanding += this.OnSelectSubtotalType;
                // Every value other than 0 and 1 lands here, so one of the three options starts
                // checked.
                if (num != 1 && num != 0)
                {
                    this.subtotalCustom.IsChecked = new bool?(true);
                }
            }
            this.functionList = (this.Find("IDC_FunctionList", true) as Hnc.Controls.Widgets.List);
            if (this.functionList != null)
            {
                if (this.isUseLimited != 0)
                {
                    this.functionList.IsEnabled = false;
                }
                else
                {
                    // The mask starts at 1 and is shifted before the first test, so row 0 tests 2
                    // and bit 0 (automatic) is never read as a function. Example: a saved value of
                    // 10 (binary 1010) selects rows 0 and 2.
                    int num2 = 1;
                    int itemsCount = this.functionList.ItemsCount;
                    System.Collections.Generic.IList<int> list = new System.Collections.Generic.List<int>();
                    for (int i = 0; i < itemsCount; i++)
                    {
                        num2 <<= 1;
                        if ((num2 & num) == num2)
                        {
                            list.Add(i);
                        }
                    }
                    this.functionList.SelectedIndexes = list;
                    // The handler is attached only after the saved selection is set, so loading it
                    // does not run OnChangedFunctionList.
                    this.functionList.Commanding += this.OnChangedFunctionList;
                }
            }
            // The hide and advanced controls are hooked up even when the limit flag is set.
            this.hideField = (this.Find("IDC_Hide", true) as Hnc.Controls.Widgets.ISelectEditable);
            if (this.hideField != null)
            {
                this.hideField.Commanding += this.OnSelectHideField;
            }
            this.fieldSettingAdv = (this.Find("IDC_FieldSettingAdv", true) as Hnc.Controls.Widgets.ISelectEditable);
            if (this.fieldSettingAdv != null)
            {
                this.fieldSettingAdv.Commanding += this.OnSelectFieldSettingAdv;
            }
        }

        /// <summary>
        /// All three subtotal options share this handler. Choosing automatic or none clears the
        /// function list so no function bits reach OnOK, while choosing custom leaves the list as
        /// it is. Nothing happens if the automatic or none widget was not found.
        /// </summary>
        private void OnSelectSubtotalType(object sender, System.EventArgs e)
        {
            if (this.subtotalAuto != null && this.subtotalNone != null)
            {
                if (this.subtotalAuto.IsChecked == true || this.subtotalNone.IsChecked == true)
                {
                    this.functionList.SelectedIndexes = new System.Collections.Generic.List<int>();
                }
            }
        }

        /// <summary>
        /// A function chosen in the list means custom subtotals, so the custom option is checked.
        /// </summary>
        private void OnChangedFunctionList(object sender, System.EventArgs e)
        {
            // Only a non-empty selection moves the check to custom; clearing the list does not
            // move it back.
            if (this.subtotalCustom != null && this.functionList.SelectedIndexes.Count > 0)
            {
                this.subtotalCustom.IsChecked = new bool?(true);
            }
        }

        /// <summary>
        /// Writes 1 to item 3 to hide the field and closes through the base OnOK. That skips this
        /// class's OnOK, so the view-name check and the subtotal write do not run on this path.
        /// </summary>
        private void OnSelectHideField(object sender, System.EventArgs e)
        {
            base.Set.SetUInt(3, 9, 1);
            base.OnOK();
        }

        /// <summary>
        /// Hands the advanced options to the FieldSettingAdv subscriber.
        /// </summary>
        private void OnSelectFieldSettingAdv(object sender, System.EventArgs e)
        {
            this.FieldSettingAdv();
        }

        /// <summary>
        /// An empty view name shows an error and returns without calling the base, so the dialog
        /// stays open. Under the limit flag item 2 is left as loaded. Otherwise a checked automatic
        /// option writes 1, and any other state writes the bit mask of the selected functions.
        /// </summary>
        protected override void OnOK()
        {
            Hnc.Controls.Widgets.ITextEditable itextEditable = this.Find("IDC_ViewFieldName", true) as Hnc.Controls.Widgets.ITextEditable;
            if (itextEditable.Text.Length == 0)
            {
                Hnc.Controls.MessageBox.Show(base.Engine, base.Engine.StringManager.GetString("SSERROR_CANNOT_BE_MODIFIED_PTITEM_NULL", false), null, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Error, null, null, 0);
                return;
            }
            if (this.isUseLimited == 0)
            {
                bool subtotalAutoChecked = false;
                if (this.subtotalAuto != null)
                {
                    bool? isChecked = this.subtotalAuto.IsChecked;
                    // Counts as checked only when IsChecked is true; false and null both leave
                    // automatic off.
                    subtotalAutoChecked = isChecked.GetValueOrDefault() && isChecked != null;
                }
                if (subtotalAutoChecked)
                {
                    base.Set.SetUInt(2, 9, 1);
                }
                else if (this.functionList != null)
                {
                    // Each selected row i adds 2^(i+1), the inverse of the loading loop: rows 0
                    // and 2 give 2 + 8 = 10. When none is chosen, OnSelectSubtotalType has cleared
                    // the list, so the sum is 0, which reloads as none.
                    int num = 0;
                    System.Collections.Generic.IList<int> selectedIndexes = this.functionList.SelectedIndexes;
                    foreach (int index in selectedIndexes)
                    {
                        num |= (int)System.Math.Pow(2.0, (double)(index + 1));
                    }
                    base.Set.SetUInt(2, 9, num);
                }
            }
            base.OnOK();
        }

        /// <summary>
        /// Copy of item 4 taken in OnInitDialog. A nonzero value freezes the subtotal controls and
        /// stops OnOK from writing item 2, and because the field is public, a value set after
        /// loading still affects OnOK.
        /// </summary>
        public int isUseLimited;
        private Hnc.Controls.Widgets.ICheckable subtotalAuto;
        private Hnc.Controls.Widgets.ICheckable subtotalCustom;
        private Hnc.Controls.Widgets.ICheckable subtotalNone;
        private Hnc.Controls.Widgets.List functionList;
        private Hnc.Controls.Widgets.ISelectEditable hideField;
        private Hnc.Controls.Widgets.ISelectEditable fieldSettingAdv;

        private bool disposed;
    }
    #endregion PivotFieldSettingDlg


    #region PivotFieldSettingAdvDlg
    /// <summary>
    /// Edits a field's automatic sort (items 16385 and 16386) and autoshow (items 16387 to 16390),
    /// filling both field combos from the names in array item 16391.
    /// </summary>
    internal class PivotFieldSettingAdvDlg : HclParameterSetDlg
    {
        public PivotFieldSettingAdvDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_pivot_table_field_advanced_options_dlg.xml")
        {
        }

        /// <summary>
        /// With this overload, OnInitDialog reads from and OnOK writes to the set passed in.
        /// </summary>
        public PivotFieldSettingAdvDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker, HncParameterSetModule.HncParameterSet set)
            : this(engine)
        {
            Marker = marker;
            base.Set = set;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            // Item 16385 selects the sort mode: 65535 checks manual, 1 checks ascending and 2
            // checks descending, and any other value leaves all three unchecked. Item 16386 is the
            // sort-field index used further below.
            int autosortOption = base.Set.GetInt(16385);
            int num = base.Set.GetInt(16386);
            this.manualSort = (this.Find("IDC_ManualSort", true) as Hnc.Controls.Widgets.ICheckable); 
            if (this.manualSort != null)
            {
                this.manualSort.Commanding += this.OnSelectAutoSortOption;
                if (autosortOption == 65535)
                    this.manualSort.IsChecked = new bool?(true);
            }
            this.ascendingSort = (this.Find("IDC_AscendingSort", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.ascendingSort != null)
            {
                this.ascendingSort.Commanding += this.OnSelectAutoSortOption;
                if (autosortOption == 1)
                    this.ascendingSort.IsChecked = new bool?(true);
            }
            this.descendingSort = (this.Find("IDC_DescendingSort", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.descendingSort != null)
            {
                this.descendingSort.Commanding += this.OnSelectAutoSortOption;
                if (autosortOption == 2)
                    this.descendingSort.IsChecked = new bool?(true);
            }
            // The array supplies the names for both combos; the string from item 16392 becomes an
            // extra first row in the sort-field combo only.
            HncParameterSetModule.HncParameterArray hncParameterArray = base.Set.GetItemArray(16391);
            string isString  = base.Set.GetString(16392);
            this.autosortUseField = (this.Find("IDC_AutosortUseField", true) as Hnc.Controls.Widgets.Combo);
            if (this.autosortUseField != null)
            {
                // A manual sort has no sort field, so the combo starts disabled when manual is
                // checked; OnSelectAutoSortOption keeps it in step afterwards.
                bool? isChecked = this.manualSort.IsChecked;
                if (isChecked.GetValueOrDefault() && isChecked != null)
                    this.autosortUseField.IsEnabled = false;
                // Row 0 holds the item 16392 entry, so a stored index n maps to row n+1. Example:
                // with three names, n = 1 selects row 2, while n = 65535 is out of range and row 0
                // stays selected. Without the item 16392 string the combo is left empty.
                if (isString != null)
                {
                    this.autosortUseField.AddItem(new Hnc.Controls.Widgets.Data(isString, null, null));
                    int count = hncParameterArray.GetCount();
                    for (int i = 0; i < count; i++)
                        this.autosortUseField.AddItem(new Hnc.Controls.Widgets.Data(hncParameterArray.GetString(i), null, null));
                    this.autosortUseField.SelectedIndex = 0;
                    if (this.autosortUseField.ItemsCount > num + 1)
                        this.autosortUseField.SelectedIndex = num + 1;
                }
            }
            
            // Item 16387 switches autoshow: 0 checks the revocation option and any other value
            // checks the setting option. Item 16390 is the autoshow field index.
            int autoshowPolicyOption = base.Set.GetInt(16390);
            int autoshowOption = base.Set.GetInt(16387);
            this.revocation = (this.Find("IDC_Revocation", true) as Hnc.Controls.Widgets.ICheckable);
            if (this.revocation != null)
            {
                this.revocation.Commanding += this.OnSelectAutoshowSetting;
                if (autoshowOption == 0)
                    this.revocation.IsChecked = new bool?(true);
            }
            // The setting option is kept only in a local, so OnOK derives the switch from
            // revocation alone.
            Hnc.Controls.Widgets.ICheckable setting = (this.Find("IDC_Setting", true) as Hnc.Controls.Widgets.ICheckable);
            if (setting != null)
            {
                setting.Commanding += this.OnSelectAutoshowSetting;
                if (autoshowOption != 0)
                    setting.IsChecked = new bool?(true);
            }
            this.autoshowOrder = (this.Find("IDC_AutoshowOrder", true) as Hnc.Controls.Widgets.ISelectEditable);
            if (this.autoshowOrder != null)
            {
                // Item 16388 value 1 maps to row 0 and any other value to row 1. OnOK reverses
                // this, writing 0 for row 1 and 1 for any other row.
                int autoshowOrder = base.Set.GetUInt(16388);
                if (autoshowOrder == 1)
                {
                    this.autoshowOrder.SelectedIndex = 0;
                }
                else
                {
                    this.autoshowOrder.SelectedIndex = 1;
                }
                // While revocation is checked, the order, count and field controls all start
                // disabled, matching what OnSelectAutoshowSetting does on later clicks.
                bool? isChecked = this.revocation.IsChecked;
                if (isChecked.GetValueOrDefault() && isChecked != null)
                    this.autoshowOrder.IsEnabled = false;
            }
            this.autoshowCount = (this.Find("IDC_AutoshowCount", true) as Hnc.Controls.Widgets.INumberEditable);
            if (this.autoshowCount != null)
            {
                // The count is bound to item 16389 through the Binder and is also read back
                // explicitly in OnOK.
                Hnc.Office.Dlg.Binder.BindNumberEdit(this.autoshowCount, base.Set, 16389, 9);
                bool? isChecked = this.revocation.IsChecked;
                if (isChecked.GetValueOrDefault() && isChecked != null)
                    this.autoshowCount.IsEnabled = false;
            }
            // These rows match the array directly, with no leading entry, so a stored index n is
            // row n; an out-of-range index falls back to row 0.
            this.autoshowUseField = (this.Find("IDC_AutoshowUseField", true) as Hnc.Controls.Widgets.Combo);
            if (this.autoshowUseField != null && hncParameterArray != null)
            {
                int count2 = hncParameterArray.GetCount();
                for (int j = 0; j < count2; j++)
                {
                    this.autoshowUseField.AddItem(new Hnc.Controls.Widgets.Data(hncParameterArray.GetString(j), null, null));
                }
                this.autoshowUseField.SelectedIndex = 0;
                if (this.autoshowUseField.ItemsCount > autoshowPolicyOption)
                    this.autoshowUseField.SelectedIndex = autoshowPolicyOption;
                bool? isChecked = this.revocation.IsChecked;
                if (isChecked.GetValueOrDefault() && isChecked != null)
                    this.autoshowUseField.IsEnabled = false;
            }
            // With no field names, every autoshow control is disabled, overriding the states set
            // above.
            if (hncParameterArray.GetCount() <= 0)
            {
                this.revocation.IsEnabled = false;
                setting.IsEnabled = false;
                this.autoshowOrder.IsEnabled = false;
                this.autoshowCount.IsEnabled = false;
                this.autoshowUseField.IsEnabled = false;
            }
        }

        /// <summary>
        /// Enables the sort-field combo for ascending or descending and disables it for manual; a
        /// null IsChecked counts as not manual.
        /// </summary>
        private void OnSelectAutoSortOption(object sender, System.EventArgs e)
        {
            if (this.manualSort != null && this.autosortUseField != null)
            {
                bool? isChecked = this.manualSort.IsChecked;
                if (!(isChecked.GetValueOrDefault() && isChecked != null))
                {
                    this.autosortUseField.IsEnabled = true;
                    return;
                }
                this.autosortUseField.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same pattern for autoshow: a checked revocation option disables order, count and field,
        /// and otherwise all three are enabled. Nothing changes if any of the four widgets was not
        /// found.
        /// </summary>
        private void OnSelectAutoshowSetting(object sender, System.EventArgs e)
        {
            if (this.revocation != null && this.autoshowOrder != null && this.autoshowCount != null && this.autoshowUseField != null)
            {
                bool? isChecked = this.revocation.IsChecked;
                if (!(isChecked.GetValueOrDefault() && isChecked != null))
                {
                    this.autoshowOrder.IsEnabled = true;
                    this.autoshowCount.IsEnabled = true;
                    this.autoshowUseField.IsEnabled = true;
                    return;
                }
                this.autoshowOrder.IsEnabled = false;
                this.autoshowCount.IsEnabled = false;
                this.autoshowUseField.IsEnabled = false;
            }
        }

        /// <summary>
        /// Converts each found control back to its item before the base OnOK. The sort mode is
        /// written only when the ascending and descending widgets both exist, and it stays 65535
        /// (manual) unless one of them is checked.
        /// </summary>
        protected override void OnOK()
        {
            if (this.ascendingSort != null && this.descendingSort != null)
            {
                int value = 65535;
                bool? isChecked = this.ascendingSort.IsChecked;
                if (isChecked.GetValueOrDefault() && isChecked != null)
                {
                    value = 1;
                }
                else
                {
                    isChecked = this.descendingSort.IsChecked;
                    if (isChecked.GetValueOrDefault() && isChecked != null)
                        value = 2;
                }
                base.Set.SetInt(16385, 5, value);
            }
            if (this.autosortUseField != null)
            {
                // Row 0, the item 16392 entry, writes 65535, and row k writes k-1, the inverse of
                // the load. Example: row 3 writes 2, which reloads as row 3.
                int value = 65535;
                if (this.autosortUseField.SelectedIndex != 0)
                    value = this.autosortUseField.SelectedIndex - 1;
                base.Set.SetInt(16386, 5, value);
            }
            if (this.revocation != null)
            {
                // Writes 0 when revocation is checked and 1 otherwise, mirroring the load.
                int value = 0;
                bool? isChecked = this.revocation.IsChecked;
                if (!(isChecked.GetValueOrDefault() && isChecked != null))
                    value = 1;
                base.Set.SetUInt(16387, 9, value);
            }
            if (this.autoshowOrder != null)
            {
                int value = 1;
                if (this.autoshowOrder.SelectedIndex == 1)
                    value = 0;
                base.Set.SetUInt(16388, 9, value);
            }
            if (this.autoshowCount != null)
            {
                // The initial 10 is replaced at once by the control's value.
                int value = 10;
                value = (int)this.autoshowCount.Value;
                base.Set.SetInt(16389, 5, value);
            }
            if (this.autoshowUseField != null)
            {
                // No selection (-1) writes 65535; any other row is written unchanged.
                int value = 65535;
                if (this.autoshowUseField.SelectedIndex != -1)
                    value = this.autoshowUseField.SelectedIndex;
                base.Set.SetInt(16390, 5, value);
            }
            base.OnOK();
        }

        private Hnc.Controls.Widgets.ICheckable manualSort;
        private Hnc.Controls.Widgets.ICheckable ascendingSort;
        private Hnc.Controls.Widgets.ICheckable descendingSort;
        private Hnc.Controls.Widgets.ICheckable revocation;
        private Hnc.Controls.Widgets.Combo autosortUseField;
        private Hnc.Controls.Widgets.ISelectEditable autoshowOrder;
        private Hnc.Controls.Widgets.INumberEditable autoshowCount;
        private Hnc.Controls.Widgets.Combo autoshowUseField;
        private const int PIVOT_FIELD_UNUSED = 65535;
    }
    #endregion PivotFieldSettingAdvDlg
}
