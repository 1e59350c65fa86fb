/*
 * A parameter-set dialog with four check boxes (first row, last row, left column, right column)
 * whose states are bound to the set. After binding, each box's Commanding event re-evaluates the
 * OK button, which is enabled only while at least one box is checked. The initial state is
 * evaluated once, at the end of initialization. getCheckState looks the boxes up again by name on
 * every call instead of keeping references.
 */
using System;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using HncEngineModule = Hnc.Controls.Engine;

namespace Hcl.Dialog
{
	public class CreateDefinedNameFromSelectionDlg : HclParameterSetDlg
	{
		// Constructor
		public CreateDefinedNameFromSelectionDlg(HncEngineModule engine) : base(engine, "hcell_create_defined_name_from_selection_dlg.xml") { }

		/// <summary>
		/// Values 0 to 3 are the parameter-set item ids that the four boxes are bound to.
		/// </summary>
		public enum ItemId
		{
			IDC_FirstRow,
			IDC_LastRow,
			IDC_LeftCol,
			IDC_RightCol
		}
		
		public enum SetId
		{
			Main,
		};

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			initCheckControl();
			Set.GetInt(16391);
                }

                protected override void OnOK()
                {
                    base.OnOK();
                }

                /// <summary>
                /// Binds each box the layout provides to its ItemId and routes its Commanding event
                /// to checkControl_Commanding; boxes that are not found are skipped.
                /// </summary>
                private void initCheckControl()
                {
                    ICheckable firstRow = Find("IDC_FirstRow", true) as ICheckable;
                    if (firstRow != null)
                    {
                    	Binder.BindCheck(firstRow, Set, (int)ItemId.IDC_FirstRow);
                		firstRow.Commanding += (sender, e) => checkControl_Commanding(sender, e);
		        }
    
    		        ICheckable lastRow = Find("IDC_LastRow", true) as ICheckable;
    		        if (lastRow != null)
    		        {
    		        	Binder.BindCheck(lastRow, Set, (int)ItemId.IDC_LastRow);
    		        	lastRow.Commanding += (sender, e) => checkControl_Commanding(sender, e);
                    }

                    ICheckable leftCol = Find("IDC_LeftCol", true) as ICheckable;
                    if (leftCol != null)
                    {
                    	Binder.BindCheck(leftCol, Set, (int)ItemId.IDC_LeftCol);
                    	leftCol.Commanding += (sender, e) => checkControl_Commanding(sender, e);
                    }
                    
		    ICheckable rightCol = Find("IDC_RightCol", true) as ICheckable;
		    if (rightCol != null)
		    {
		    	Binder.BindCheck(rightCol, Set, (int)ItemId.IDC_RightCol);
		    	rightCol.Commanding += (sender, e) => checkControl_Commanding(sender, e);
                    }
                    
                    // Runs after every box is bound, so the OK button's starting state matches the
                    // boxes as initialized.
                    activateOkButton();
		}

		/// <summary>
		/// Returns without effect when the layout has no IDC_Ok button; otherwise the button's
		/// enabled state equals getCheckState().
		/// </summary>
		private void activateOkButton()
		{
			DialogButton okButton = Find("IDC_Ok", true) as DialogButton;
			if (okButton == null) return;
			
			bool isChecked = getCheckState();
			if (isChecked)
			{
				okButton.IsEnabled = true;
			}
			else
			{
				okButton.IsEnabled = false;
			}
		}

		/// <summary>
		/// Returns true at the first checked box, in the order first row, last row, left column,
		/// right column. IsChecked is compared with true, so null counts as unchecked. Each lookup
		/// is dereferenced directly, so all four boxes must exist in the layout.
		/// </summary>
		private bool getCheckState()
		{
			bool result = false;

			ICheckable firstRow = Find("IDC_FirstRow", true) as ICheckable;
			if (firstRow.IsChecked == true)
			{
				result = true;
				return result;
			}

			ICheckable lastRow = Find("IDC_LastRow", true) as ICheckable;
			if (lastRow.IsChecked == true)
			{
				result = true;
				return result;
			}

			ICheckable leftCol = Find("IDC_LeftCol", true) as ICheckable;
			if (leftCol.IsChecked == true)
			{
				result = true;
				return result;
			}

			ICheckable rightCol = Find("IDC_RightCol", true) as ICheckable;
			if (rightCol.IsChecked == true)
			{
				result = true;
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ignores senders that are not ICheckable; otherwise it recomputes the OK button, so
		/// unchecking the last checked box disables it.
		/// </summary>
		private void checkControl_Commanding(object sender, System.EventArgs e)
		{
			ICheckable checkedItem = sender as ICheckable;
			if (checkedItem == null) return;
			activateOkButton();
		}
		
	}
}
