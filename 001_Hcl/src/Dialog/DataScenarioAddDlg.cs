/*
 * Edits one scenario's name, changing-cell reference, description and two flags, all held in a
 * parameter set shared with the caller, then runs the add or edit scenario action on OK. The
 * constructor picks the mode. OnInitDialog loads or clears the name, binds the other widgets to
 * set keys and forces both flags off on a protected sheet. The text handler keeps OK enabled only
 * while a name is typed. OnOK writes the name into the set before the action runs.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System.Windows.Controls;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	public class DataScenarioAddDlg : HclRangePickableDlg
	{
		/// <summary>
		/// isEdit picks the mode. True loads the existing name from key 16385 and writes it back
		/// there on OK; false starts with an empty name and writes it to key 16388.
		/// </summary>
		public DataScenarioAddDlg(Engine engine, HclAppModule.HclMarker marker, HncParameterSet set, bool isEdit)
            : base(engine, "hcell_data_scenario_add_dlg.xml")
		{
			Marker = marker;
			Set = set;
			this.isEdit = isEdit;
		}
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposed )
				return;

			if( disposing )
			{			
				ok = null;
				scenarioName = null;
			}
			base.Dispose( disposing );
			disposed = true;
		}

		#endregion
		#region override EventHandler

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

            if (isEdit)
            {
                string captionName = Engine.StringManager.GetString("IDS_ScenarioEdit");
                if (!string.IsNullOrEmpty(captionName))
                {
                    Caption = captionName;
                }
            }
            else
            {
                Help = "/menu/tool/make_scenario.htm";
            }

            // OK starts disabled. It is enabled only when a name exists, either loaded here in
            // edit mode or typed later through the TextChanged handler.
            ok = Find("IDC_Ok") as DialogButton;
            if (ok != null)
                ok.IsEnabled = false;


			scenarioName = Find( "IDC_ScenarioName" ) as ITextEditable;
			if ( scenarioName != null )
			{
				// In add mode any text left in the box is cleared, so a new scenario starts
				// without a name.
				if ( isEdit == false )
				{
					if ( string.IsNullOrEmpty( scenarioName.Text ) == false )
						scenarioName.Text = string.Empty;
				}
				else
				{
					if ( Set.ItemExist( 16385 ) == true) // att_hidden_scenario_name  상
					{
						scenarioName.Text = Set.GetString( 16385 );
						ok.IsEnabled = true;
					}
				}
				(scenarioName as Edit).TextChanged += new TextChangedEventHandler(DataScenarioAddDlg_TextChanged);
			}

            PickRangePanel rangepanel = Find("IDC_ChangeCell") as PickRangePanel;
            if (rangepanel != null)
            {
                Binder.BindEdit(rangepanel, Set, 16389); // att_make_change_cell_ref	상
                rangepanel.PanelDialog = this;
            }

            ITextEditable description = Find("IDC_Description") as ITextEditable;
            if (description != null)
            {
                // Add and edit modes bind the description to different set keys, so the text lands
                // under a different key in each mode.
                if (isEdit == false)
                {
                    Binder.BindEdit(description, Set, 16391); // att_desc  상
                }
                else
                {
                    Binder.BindEdit(description, Set, 16387); // att_change_desc    상
                }

            }

            ICheckable protect = Find("IDC_PreventChange") as ICheckable;
            if (protect != null)
            {
                Binder.BindCheck(protect, Set, 16392); // att_protection
            }

            ICheckable hide = Find("IDC_Hide") as ICheckable;
            if (hide != null)
            {
                Binder.BindCheck(hide, Set, 16393); // att_hide
            }

            // On a protected sheet both flags are forced to 0 in the set and their boxes disabled,
            // whatever was bound above. In add mode on an unprotected sheet, protection defaults
            // to checked with the set value 1. Edit mode on an unprotected sheet keeps the bound
            // values.
            bool isProtectedSheet = (Set.GetInt(16432) == 1); // 	att_is_protected_scenario_xl_sheet

            if (isEdit == false)
            {
                if (isProtectedSheet == true)
                {
                    protect.IsEnabled = false;
                    protect.IsChecked = false;

                    hide.IsEnabled = false;

                    Set.SetInt(16393, 5, 0);
                    Set.SetInt(16392, 5, 0);
                }
                else
                {
                    protect.IsChecked = true;
                    Set.SetInt(16392, 5, 1);
                }
            }
            else
            {
                if (isProtectedSheet == true)
                {
                    protect.IsEnabled = false;
                    protect.IsChecked = false;

                    hide.IsEnabled = false;
                    hide.IsChecked = false;

                    Set.SetInt(16393, 5, 0);
                    Set.SetInt(16392, 5, 0);
                }
            }
		}
		#endregion

        void DataScenarioAddDlg_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Enables OK exactly when the box holds at least one character; clearing the box
            // disables OK again.
            Edit sce = sender as Edit;

            if (sce.Text.Length > 0)
            {
                ok.IsEnabled = true;
            }
            else
            {
                ok.IsEnabled = false;
            }
        }

		/// <summary>
		/// Returning early when the action reports false skips base.OnOK, so the dialog stays open
		/// with the typed values. An empty name leaves the set key untouched.
		/// </summary>
		protected override void OnOK()
		{
			if( isEdit == false )
			{
				// att_scenario_name
				if( string.IsNullOrEmpty( scenarioName.Text ) == false )
					Set.SetString( 16388, scenarioName.Text );

				// 실행 addb_scenario_add_scenario_name (54034)
				HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();
				if( actionManager.ExecuteAction( Marker, 54034/*addb_scenario_add_scenario_name*/, Set ) == false )
					return;
			}
			else 
			{
				if( string.IsNullOrEmpty( scenarioName.Text ) == false )
					Set.SetString( 16385, scenarioName.Text );				

				// 실행 addb_scenario_edit_scenario_name (54035)
				HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();
				if( actionManager.ExecuteAction( Marker, 54035/*addb_scenario_edit_scenario_name*/, Set ) == false )
					return;
			}
			
			base.OnOK();
		}
		#region private fields
        private bool isEdit = false;

        private DialogButton ok = null;

		private ITextEditable scenarioName = null;

		#region dispose flag

		private bool disposed = false;

		#endregion
		
		#endregion
	}
}
