/*
 * A custom auto-filter dialog that edits two operator/operand clauses joined by AND or OR.
 * OnInitDialog replaces Set with a new set and, when SetFilterData supplied a proxy, passes the
 * set to that proxy's FilterCustom with true. initControls then copies the field name, operators,
 * operands and condition into the widgets and lists the proxy's source values in both operand
 * combos. Operators given earlier through SetOperator override the stored ones. OnOK writes the
 * widgets back to the same items and calls FilterCustom with false, and OnClosed asks the current
 * marker's document proxy to resync built-in names.
 */
using System.Text;

using Hnc.Controls.Widgets;
using Hnc.Controls;
using HncParameterSetModule;

using Hcl.Dialog;
using Hcl.Native;
using Hnc.Utility;

namespace Hcl.Dialog
{
    public class DataFilterCustomDlg : HclParameterSetDlg
    {
        /// <summary>The entries of the operator combos, in their order.</summary>
        public enum Operator
        {
            IsTheSameClause, EqualClause, NotEqualClause, GreaterClause, GreaterOrEqualClause, LessClause,
            LessOrEqualClause, BeginsWithClause, EndsWithClause, ContainsClause, DoesNotContainClause,
        }

        /// <summary>How the two clauses combine (item 16390).</summary>
        public enum Condition
        {
            AND, OR,
        }

        // Data or proxy
        private HclAppModule.HclAutoFilterDataProxy FilterData = null;

        // Controls
        private Combo OperatorCombo1 = null;
        private Combo OperandCombo1 = null;
        private Combo OperatorCombo2 = null;
        private Combo OperandCombo2 = null;

        // Members
        private int Oper1 = -1;
        /// <summary>
        /// The value -1 means no override; SetOperator only ever stores non-negative values here.
        /// </summary>
        private int Oper2 = -1;

        // Constructors
        public DataFilterCustomDlg(Hnc.Controls.Engine engine) : base(engine, "hcell_data_filter_custom_dlg.xml") { }
        public DataFilterCustomDlg(Hnc.Controls.Engine engine, HclAppModule.HclMarker marker) : this(engine)
        {
            Marker = marker;
        }

        // Overriden
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Whatever Set held before is dropped for a new set with id 1186; without a filter
            // proxy, initControls reads this new set as it is.
            Set = new HncParameterSet(1186);
            if (FilterData != null) FilterData.FilterCustom(Set, true);

            // Init controls
            initControls();
        }

        /// <summary>
        /// Items 16386 to 16389 mirror what initControls read. FilterData, all four combos and the
        /// AND radio are dereferenced without checks, so OK requires SetFilterData to have been
        /// called and the layout to contain these controls.
        /// </summary>
        protected override void OnOK()
        {
            Set.SetInt(16386, 5, OperatorCombo1.SelectedIndex);
            Set.SetString(16387, OperandCombo1.EditingText);

            Set.SetInt(16388, 5, OperatorCombo2.SelectedIndex);
            Set.SetString(16389, OperandCombo2.EditingText);

            // The condition is stored as the enum value: AND is 0 and OR is 1. IsChecked.Value
            // requires the radio to have a non-null state.
            var isAndRadio = (Find("IDC_AndRadio", true) as Hnc.Controls.Widgets.Radio).IsChecked.Value;
            if (isAndRadio == true)
                Set.SetInt(16390, 5, (int)Condition.AND);
            else
                Set.SetInt(16390, 5, (int)Condition.OR);

            FilterData.FilterCustom(Set, false);

            base.OnOK();
        }

        protected override void OnClosed()
        {
            // Uses the static current marker, not this dialog's Marker field.
            var proxy = HclDlgApp.CurrentMarker.GetDocProxy();
            if (proxy != null)
            {
                proxy.DoSyncBuiltInName();
            }

            base.OnClosed();
        }

        private void initControls()
        {
            // Field name
            Hnc.Controls.Widgets.Label fieldName = Find("IDC_FieldNameLabel", true) as Hnc.Controls.Widgets.Label;
            if (fieldName != null)
            {
                fieldName.Caption = Set.GetString(16385);
            }

            // Operator 1
            OperatorCombo1 = Find("IDC_OperatorCombo1", true) as Combo;
            if (OperatorCombo1 != null)
            {
                // The stored index selects an entry in Operator enum order.
                OperatorCombo1.SelectedIndex = Set.GetInt(16386);
            }

            // Operator 2
            OperatorCombo2 = Find("IDC_OperatorCombo2", true) as Combo;
            if (OperatorCombo2 != null)
            {
                OperatorCombo2.SelectedIndex = Set.GetInt(16388);
            }

            // Operand 1, 2
            OperandCombo1 = Find("IDC_OperandCombo1", true) as Combo;
            OperandCombo2 = Find("IDC_OperandCombo2", true) as Combo;
            // Operands are filled only when both combos exist: stored texts first, then every
            // proxy source value is added to both lists in the same order. This block requires
            // FilterData to be non-null.
            if (OperandCombo1 != null && OperandCombo2 != null)
            {
                if (Set.ItemExist(16387))
                {
                    OperandCombo1.Text = Set.GetString(16387);
                }

                if (Set.ItemExist(16389))
                {
                    OperandCombo2.Text = Set.GetString(16389);
                }

                // Fill list
                int count = FilterData.GetSrclistCount();
                for (int i = 0; i < count; i++)
                {
                    // Field Value
                    string fieldValue = FilterData.GetString(i);
                    
                    OperandCombo1.AddItem(new Data(fieldValue, null, null));
                    OperandCombo2.AddItem(new Data(fieldValue, null, null));
                }
            }

            // Condition AND, OR
            if (Set.GetInt(16390) == (int)Condition.AND)
            {
                (Find("IDC_AndRadio", true) as Hnc.Controls.Widgets.Radio).IsChecked = true;
            }
            else
            {
                (Find("IDC_OrRadio", true) as Hnc.Controls.Widgets.Radio).IsChecked = true;
            }

            // Reset oper1, oper2(from popup menu item)
            if (Oper1 > -1)
            {
                // A choice made through SetOperator wins over the stored operator; for example,
                // SetOperator(3, -1) sets combo 1 to GreaterClause and leaves combo 2 as loaded.
                OperatorCombo1.SelectedIndex = Oper1;
            }

            if (Oper2 > -1)
            {
                OperatorCombo2.SelectedIndex = Oper2;
            }
        }

        // Setter
        public void SetFilterData(HclAppModule.HclAutoFilterDataProxy filterData)
        {
            FilterData = filterData;
        }

        /// <summary>
        /// A negative argument leaves the earlier override in place; only values set before
        /// initControls runs are applied.
        /// </summary>
        public void SetOperator(int oper1, int oper2)
        {
            // Reset value
            if (oper1 >= 0)
                Oper1 = oper1;

            if (oper2 >= 0)
                Oper2 = oper2;
        }
    }
}
