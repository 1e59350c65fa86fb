/*
 * Lists the scenarios stored in a shared parameter set and drives add, edit, delete, display and
 * summary operations on them. UpdateList copies five parallel arrays from the set into lists
 * indexed by scenario position, then fills the list control, tagging each row with that position;
 * selection, edit, delete and display read the tag back. Add, edit and summary hide this window
 * and run child dialogs on the same set. Add and edit then rebuild the list by re-running
 * OnInitDialog and show the window again. Sheet protection, range validation and scenario display
 * come from handlers that the owner subscribes through the three events.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Hnc.MVVM;

namespace Hcl.Dialog
{
	public class DataScenarioDlg : HclParameterSetDlg
	{
		[DllImport( "user32" )] private static extern int GetWindowLong( IntPtr hWnd, int nIndex );
		[DllImport( "user32" )] private static extern int SetWindowLong( IntPtr hWnd, int nIndex, int dwNewLong ); 

		#region Delegate

		/// <summary>
		/// Each accessor reads the current delegate, builds the combined or reduced one and swaps
		/// it in with CompareExchange. If another thread changed the field meanwhile, the exchange
		/// returns a different delegate and the loop retries with it. The other two events follow
		/// the same pattern.
		/// </summary>
		public event Func<int, bool> DisplayScenario
		{
			add 
			{
				Func<int, bool> oldHandler;
				Func<int, bool> assumed;

				oldHandler = displayScenarioHandler;

				do 
				{
					assumed = oldHandler;
					Func<int, bool> newHandler = (Func<int, bool>)Delegate.Combine( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<int, bool>>( ref displayScenarioHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
			remove 
			{
				Func<int, bool> oldHandler;
				Func<int, bool> assumed;

				oldHandler = displayScenarioHandler;

				do 
				{
					assumed = oldHandler;
					Func<int, bool> newHandler = (Func<int, bool>)Delegate.Remove( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<int, bool>>( ref displayScenarioHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
		}

		/// <summary>
		/// UpdateList invokes this handler without a null check, so an owner must subscribe before
		/// the dialog initialises.
		/// </summary>
		public event Func<bool> GetEnableScenarioSheetProtection
		{
			add 
			{
				Func<bool> oldHandler;
				Func<bool> assumed;

				oldHandler = sheetProtectionHandler;

				do 
				{
					assumed = oldHandler;
					Func<bool> newHandler = (Func<bool>)Delegate.Combine( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<bool>>( ref sheetProtectionHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
			remove 
			{
				Func<bool> oldHandler;
				Func<bool> assumed;

				oldHandler = sheetProtectionHandler;

				do 
				{
					assumed = oldHandler;
					Func<bool> newHandler = (Func<bool>)Delegate.Remove( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<bool>>( ref sheetProtectionHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
		}

		/// <summary>
		/// Not invoked here; the handler is forwarded to the summary dialog's IsValidRanges, which
		/// uses it to check the typed result reference.
		/// </summary>
		public event Func<string, bool> IsValidRanges
		{
			add 
			{
				Func<string, bool> oldHandler;
				Func<string, bool> assumed;

				oldHandler = validRangesHandler;

				do 
				{
					assumed = oldHandler;
					Func<string, bool> newHandler = (Func<string, bool>)Delegate.Combine( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<string, bool>>( ref validRangesHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
			remove 
			{
				Func<string, bool> oldHandler;
				Func<string, bool> assumed;

				oldHandler = validRangesHandler;

				do 
				{
					assumed = oldHandler;
					Func<string, bool> newHandler = (Func<string, bool>)Delegate.Remove( assumed, value );
					oldHandler = System.Threading.Interlocked.CompareExchange<Func<string, bool>>( ref validRangesHandler, newHandler, assumed);
				} 
				while (oldHandler != assumed);
			}
		}
		#endregion
		#region constructor, destructor

        /// <summary>
        /// The five lists start empty and are refilled by UpdateList each time the dialog
        /// initialises.
        /// </summary>
        public DataScenarioDlg(Engine engine)
            : base(engine, "hcell_data_scenario_dlg.xml")
        {
            NameList = new List<string>();
            ChangeCellList = new List<string>();
            DescriptionList = new List<string>();
            ProtectList = new List<int>();
            HideList = new List<int>();
		}

		/// <summary>
		/// The disposed flag makes calls after the first return immediately.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposed )
				return;

			if( disposing )
			{
				#region dispose
				UnregisterEvent();

				scenarioList = null;
				changeCell = null;
				explain = null;

				addScenario = null;
				editScenario = null;
				deleteScenario = null;
				display = null;
				summuary = null;

                if (NameList != null)
                {
                    NameList.Clear();
                    NameList = null;
                }

                if (ChangeCellList != null)
                {
                    ChangeCellList.Clear();
                    ChangeCellList = null;
                }

                if (DescriptionList != null)
                {
                    DescriptionList.Clear();
                    DescriptionList = null;
                }

                if (ProtectList != null)
                {
                    ProtectList.Clear();
                    ProtectList = null;
                }

                if (HideList != null)
                {
                    HideList.Clear();
                    HideList = null;
                }

				#endregion
			}
			base.Dispose( disposing );
			disposed = true;
		}

        private void UnregisterEvent()
        {
            displayScenarioHandler.Dispose();
            sheetProtectionHandler.Dispose();
            validRangesHandler.Dispose();
        }

		#endregion
		#region override EventHandler

		/// <summary>
		/// Runs at first show and again after the add and edit child dialogs close. Removing each
		/// handler before adding it keeps a control at a single subscription when this method is
		/// re-entered.
		/// </summary>
		protected override void OnInitDialog()
		{ 
			base.OnInitDialog();

			addScenario = Find( "IDC_Add" ) as Button;
			if( addScenario != null )
			{
				addScenario.Commanding -= addScenario_Commanding;
				addScenario.Commanding += addScenario_Commanding;
			}

			editScenario = Find( "IDC_Edit" ) as Button;
			if( editScenario != null )
			{
				editScenario.Commanding -= editScenario_Commanding;
				editScenario.Commanding += editScenario_Commanding;
			}

			deleteScenario = Find( "IDC_Delete" ) as Button;
			if( deleteScenario != null )
			{
				deleteScenario.Commanding -= deleteScenario_Commanding;
				deleteScenario.Commanding += deleteScenario_Commanding;
			}

			display = Find( "IDC_Show" ) as DialogButton;
			if( display != null )
			{
				display.Commanding -= display_Commanding;
				display.Commanding += display_Commanding;
			}

			summuary = Find( "IDC_Summary" ) as DialogButton;
			if( summuary != null )
			{
				summuary.Commanding -= summuary_Commanding;
				summuary.Commanding += summuary_Commanding;
			}

			changeCell = Find( "IDC_ChangeCell" ) as ITextable;
			explain = Find( "IDC_Explain" ) as ITextable;
			
			scenarioList = Find( "IDC_ScenarioList" ) as List;
			if( scenarioList != null )
			{
				scenarioList.Commanding -= scenarioList_Commanding;
				scenarioList.Commanding += scenarioList_Commanding;
			}

			// Rebuilding the list here is what refreshes the view after add and edit, since those
			// handlers call OnInitDialog again.
			UpdateList();

            // Sets bit 0x08000000 in the window value at index -16 of each frame while this dialog
            // is open; OnClosing clears it again.
            SetModelessDialog(false);
        }
		#endregion
		#region private method

		/// <summary>
		/// Position i in each list refers to the same scenario. The loop runs over the name count
		/// and reads the other four arrays at the same index, so all five arrays must be at least
		/// as long as the name array.
		/// </summary>
		private void UpdateList()
		{
            if (NameList != null && ChangeCellList != null && DescriptionList != null)
            {
                NameList.Clear();
                ChangeCellList.Clear();
                DescriptionList.Clear();
                ProtectList.Clear();
                HideList.Clear();
            }
            
            #region Scenario_List
            if (Set.ItemExist(16419) == true)	// att_scenario_list  상
            {
                HncParameterSet sce = Set.GetItemSet(16419);	//att_scenario_list  상

                HncParameterArray name = sce.GetItemArray(16420);	// att_scenario_name  상
                HncParameterArray changeCell = sce.GetItemArray(16422);	//att_make_change_cell_ref  상
                HncParameterArray desc = sce.GetItemArray(16421);		// att_change_desc   상
                HncParameterArray protect = sce.GetItemArray(16423);	// att_protection   상
                HncParameterArray hide = sce.GetItemArray(16424);		//	att_hide   상                

                if (NameList != null && DescriptionList != null)
                {
                    for (int i = 0; i < name.GetCount(); i++)
                    {
                        NameList.Add(name.GetString(i));
                        DescriptionList.Add(desc.GetString(i));
                        ChangeCellList.Add(changeCell.GetString(i));
                        ProtectList.Add(protect.GetInt(i));
                        HideList.Add(hide.GetInt(i));
                    }

                    name.Dispose();
                    changeCell.Dispose();
                    desc.Dispose();
                    protect.Dispose();
                    hide.Dispose();
                }
            }
            #endregion

			// Clears the control first so that repeated calls do not append duplicate rows.
			if( scenarioList.ItemsCount > 0 )
				scenarioList.RemoveAll();

			// On a protected sheet, scenarios whose hide flag is nonzero are left out, but each
			// shown row keeps its position as Tag. For example, names A, B, C with hide flags 0,
			// 1, 0 give rows A (tag 0) and C (tag 2).
			bool isProtectedSheet = sheetProtectionHandler();

			if( NameList != null )
			{
				for( int i=0 ; i < NameList.Count ; i++ )
				{
					if( isProtectedSheet == false || ( isProtectedSheet == true && HideList[i] == 0 ) )
					{
						string name = NameList[i];
						scenarioList.AddItem( new Data( name, null, i ) );
					}
				}
			}

            if (scenarioList.ItemsCount > 0)
            {
                int indexTemp;

                // Selection defaults to the last row and takes the stored index from key 16416
                // only when it does not exceed that row. With three rows, a stored 1 selects row 1
                // and a stored 5 falls back to row 2.
                indexTemp = scenarioList.ItemsCount - 1;

                if (Set.ItemExist(16416) && indexTemp >= Set.GetInt(16416))	// att_scenario_selected_index  상
                {
                    indexTemp = Set.GetInt(16416);	// att_scenario_selected_index  상
                }

                scenarioList.SelectedIndex = indexTemp;
                // Called directly with null arguments to fill the description and changing-cell
                // text for the new selection and to store its tag in the set.
                scenarioList_Commanding(null, null);

                // Turns all four action buttons on; edit and delete are then recomputed from the
                // protection flags.
                EnalbleCotrols(true);

                // This reads ProtectList at the tag, which is the scenario position rather than
                // the row index.
                bool isProtected = (ProtectList[(int)scenarioList.SelectedItem.Tag] == 1);

                if (isProtectedSheet == true && isProtected == true)
                {
                    editScenario.IsEnabled = false;
                    deleteScenario.IsEnabled = false;
                }
                else
                {
                    editScenario.IsEnabled = true;
                    deleteScenario.IsEnabled = true;
                }
            }
            else
            {
                // With no rows, the empty-list message is shown only if the string resource
                // exists. Both text boxes are cleared and the action buttons disabled.
                string message = Engine.StringManager.GetString("IDS_NoDefinedScenario");
                if (string.IsNullOrEmpty(message) == false)
                {
                    scenarioList.SetNoList(message);
                }

                if (changeCell != null && string.IsNullOrEmpty(changeCell.Text) == false)
                {
                    changeCell.Text = string.Empty;
                }

                if (explain != null && string.IsNullOrEmpty(explain.Text) == false)
                {
                    explain.Text = string.Empty;
                }

                EnalbleCotrols(false);
            }
		}
		#endregion

		#region override EventHandler

		protected override void OnCancel()
		{
			base.OnCancel();
         
			// Closes explicitly when the window is still shown after the base cancel handling.
			if( IsShow == true )
				Close();
		}

        protected override void OnClosing()
        {
            base.OnClosing();
          
            // Clears the bit set on each frame window at initialisation, undoing
            // SetModelessDialog(false).
            SetModelessDialog(true);
        }

		protected override void OnClosed()
		{
			base.OnClosed();
		}
		#endregion

		#region private method

		/// <summary>
		/// Add is not included, so adding stays available when the list is empty.
		/// </summary>
		private void EnalbleCotrols( bool isEnabled )
		{
			if( editScenario != null )
				editScenario.IsEnabled = isEnabled;
			if( deleteScenario != null )
				deleteScenario.IsEnabled = isEnabled;
			if( display != null)
				display.IsEnabled = isEnabled;
			if( summuary != null )
				summuary.IsEnabled = isEnabled;
		}

		#endregion
		#region button event

		/// <summary>
		/// Reads the scenario position from the selected row's tag rather than the row index, so
		/// hidden scenarios do not shift the parallel lists. Text boxes are overwritten only when
		/// the stored string is non-empty. Edit and delete are disabled only when both the sheet
		/// flag in key 16432 and this scenario's protect flag equal 1.
		/// </summary>
		private void scenarioList_Commanding( object sender, EventArgs e )
		{
			int selectedIndex = (int)scenarioList.SelectedItem.Tag;
			if( selectedIndex < 0 )
				return;

			string Description = DescriptionList[selectedIndex];
			if( string.IsNullOrEmpty( Description ) == false )
				explain.Text = DescriptionList[selectedIndex];

			string changingCell = ChangeCellList[selectedIndex];
			if( string.IsNullOrEmpty( changingCell ) == false )
				changeCell.Text = ChangeCellList[selectedIndex];

			bool isProtectedSheet = (Set.GetInt( 16432 ) == 1);	// att_is_protected_scenario_xl_sheet 상
			bool isProtected = ( ProtectList[selectedIndex] == 1 );

			if( isProtectedSheet == true && isProtected == true )
			{
				editScenario.IsEnabled = false;
				deleteScenario.IsEnabled = false;
			}
			else
			{
				editScenario.IsEnabled = true;
				deleteScenario.IsEnabled = true;
			}

			// att_scenario_selected_index  상
			Set.SetInt( 16416, 5, selectedIndex );
		}

		/// <summary>
		/// Defaults for the add action fill the set and the add dialog collects name and flags; on
		/// OK the value dialog then collects cell values. OnInitDialog and ShowWindow run on every
		/// path, so the list reflects whatever the child actions stored.
		/// </summary>
		private void addScenario_Commanding( object sender, EventArgs e )
		{
			// 모델리스로 호출하는 모든 경우, hide 함수 호출 필요, false 후에 ShowDialog호출 
			HideWindow( false );

			HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();
			actionManager.GetDefault( Marker, 54034/*addb_scenario_add_scenario_name*/, Set );

			#region DataScenarioAddDlg

			// The child shares this dialog's set, so the values it writes are visible to the later
			// actions and to UpdateList.
			DataScenarioAddDlg dlg1 = new DataScenarioAddDlg( Engine, Marker, Set, false );
			dlg1.SetOwner( this );
			bool? ok1 = dlg1.ShowDialog();
			if( ok1 == true && ok1 != null )
			{
				actionManager = HclAppModule.HclActionManager.GetInstance();
				actionManager.GetDefault( Marker, 54036/*addb_scenario_change_cell_ref*/, Set );

				#region DataScenarioValueDlg

					DataScenarioValueDlg dlg2 = new DataScenarioValueDlg( Engine, Marker, Visibility.Visible, false );
					dlg2.SetOwner( this );
					dlg2.Set = Set;
					bool? ok2 = dlg2.ShowDialog();
					if( ok2 == true && ok2 != null )
					{
						actionManager = HclAppModule.HclActionManager.GetInstance();
						// Only a confirmed value dialog runs this extra defaults call before the
						// list is rebuilt; cancelling either child just rebuilds the list and
						// shows the window.
						actionManager.GetDefault( Marker, 54032/*addb_scenario_update_list_cansel*/, Set );
						OnInitDialog();
						ShowWindow();
					}

					else
					{
						OnInitDialog();
						ShowWindow();
					}

					dlg2.Set = null;
					dlg2.Dispose();
					dlg2 = null;

				#endregion
			}

			else
			{
				OnInitDialog();
				ShowWindow();
			}

			// The shared set stays in use here after the child is gone, so the child's reference
			// is dropped before the child is disposed.
			dlg1.Set = null;
			dlg1.Dispose();
			dlg1 = null;
			#endregion

            // Reactivates the current frame once the child dialogs are finished.
            Engine.FrameSite.CurrentFrame.Activate();
        }

		/// <summary>
		/// Writes the selected tag to key 16416 and the shown changing-cell text to key 16389
		/// before the edit defaults are loaded, so the edit dialog opens on the selected scenario.
		/// Unlike the add flow, a confirmed value dialog here also executes the edit change-cell
		/// action before the list is rebuilt.
		/// </summary>
		private void editScenario_Commanding( object sender, EventArgs e )
		{
			// 모델리스로 호출하는 모든 경우, hide 함수 호출 필요, false 후에 ShowDialog호출 
			HideWindow( false );

			int selectedIndex = (int)scenarioList.SelectedItem.Tag;
			Set.SetInt( 16416, 5, selectedIndex );

			Set.SetString( 16389, changeCell.Text );

			HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();

			actionManager.GetDefault( Marker, 54035/*addb_scenario_edit_scenario_name*/, Set );

			DataScenarioAddDlg dlg1 = new DataScenarioAddDlg( Engine, Marker, Set, true );
			dlg1.SetOwner( this );
			bool? ok1 = dlg1.ShowDialog();
			if( ok1 == true && ok1 != null )
			{
				actionManager = HclAppModule.HclActionManager.GetInstance();
				actionManager.GetDefault( Marker, 54038/*addb_scenario_edit_change_cell_ref*/, Set );

				#region DataScenarioValueDlg

				DataScenarioValueDlg dlg2 = new DataScenarioValueDlg( Engine, Marker, Visibility.Editing , true );
				dlg2.Set = Set;
				dlg2.SetOwner( this );

				bool? ok2 = dlg2.ShowDialog();
				if( ok2 == true && ok2 != null )
				{
					actionManager.ExecuteAction( Marker, 54038/*addb_scenario_edit_change_cell_ref*/, Set );

					actionManager = HclAppModule.HclActionManager.GetInstance();
					actionManager.GetDefault( Marker, 54032/*addb_scenario_update_list_cansel*/, Set );
					OnInitDialog();
					ShowWindow();
				}
				else
				{
					OnInitDialog();
					ShowWindow();
				}

				dlg2.Set = null;
				dlg2.Dispose();
				dlg2 = null;

				#endregion
			}
			else
			{
				OnInitDialog();
				ShowWindow();
			}

			dlg1.Set = null;
			dlg1.Dispose();
			dlg1 = null;

            Engine.FrameSite.CurrentFrame.Activate();
        }

		/// <summary>
		/// Hands the range validator to the summary dialog through its event. On OK it runs the
		/// summary action and closes this dialog; otherwise it shows this dialog again.
		/// </summary>
		private void summuary_Commanding( object sender, EventArgs e )
		{
			// 모델리스로 호출하는 모든 경우, hide 함수 호출 필요, false 후에 ShowDialog호출 	상
			HideWindow( false );

			DataScenarioSummaryDlg dlg = new DataScenarioSummaryDlg( Engine, Marker , Set );

			if( dlg == null )
			{
				// 모델리스로 호출하는 모든 경우, ShowWindow 함수 호출 필요,  상
				ShowWindow();

				return;
			}

			dlg.IsValidRanges += validRangesHandler;

			bool? ok = dlg.ShowDialog();
			if( ok == true && ok != null )
			{	
				//addb_scenario_create_summary_sheet (54037)이 실행되는 과정에서 add_or_empty_named_sheet(umap_sheet_name_cells)가 실행된다.  상
				HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();
				actionManager.ExecuteAction( Marker, 54037/*addb_scenario_create_summary_sheet*/, Set );

				Close();
			}
			else
			{
				// 모델리스로 호출하는 모든 경우, ShowWindow 함수 호출 필요,  상
				ShowWindow();
			}

			dlg.Set = null;
			dlg.Dispose();
			dlg = null;
		}

		/// <summary>
		/// Runs the delete action at once, with no confirmation, on the current set, whose key
		/// 16416 holds the index stored at the last selection. The list is then rebuilt.
		/// </summary>
		private void deleteScenario_Commanding( object sender, EventArgs e )
		{
			// addb_scenario_delete_scenario_name	(54039) 실행	상
			HclAppModule.HclActionManager actionManager = HclAppModule.HclActionManager.GetInstance();
			actionManager.ExecuteAction( Marker, 54039/*addb_scenario_delete_scenario_name*/, Set );

			if( scenarioList != null )
				UpdateList();
		}

		/// <summary>
		/// Passes the scenario position from the tag, not the row index, to the display handler;
		/// the handler's return value is ignored.
		/// </summary>
		private void display_Commanding( object sender, EventArgs e )
		{
			int selectedIndex = (int)scenarioList.SelectedItem.Tag;
			if( selectedIndex < 0 )
				return;

			displayScenarioHandler( selectedIndex );
		}

		/// <summary>
		/// For each frame, the value at index -16 first has bit 0x08000000 cleared; when enabled is
		/// false, the bit is set again. Frames whose handle is zero are skipped.
		/// </summary>
		private void SetModelessDialog( bool enabled )
		{
			IntPtr hwnd = System.IntPtr.Zero;

            Dictionary<string, FrameWindow> frames = HclDlgApp.FrameManager.GetFrames();
            if (frames != null)
            {
                foreach (FrameWindow frame in frames.Values)
                {
                    hwnd = frame.GetWindowHandle(true);

                    if (hwnd != System.IntPtr.Zero)
                    {
                        SetWindowLong(hwnd, -16, (GetWindowLong(hwnd, -16) & ~0x08000000)
                               | (enabled ? (int)0 : 0x08000000));
                    }
                }
            }
		}

		#endregion
		#region private fields
        private List scenarioList;

        private ITextable changeCell;
        private ITextable explain;
        
        private Button addScenario;
        private Button editScenario;
        private Button deleteScenario;
        private DialogButton display;
        private DialogButton summuary;

        /// <summary>
        /// Parallel lists indexed by scenario position, which is the Tag of each list row.
        /// </summary>
        private List<string> NameList;
        private List<string> ChangeCellList;
        private List<string> DescriptionList;
        private List<int> ProtectList;
        private List<int> HideList;
		#region delegate field

		/// <summary>
		/// Filled only through the event accessors; they stay null until an owner subscribes.
		/// </summary>
		private Func<int, bool> displayScenarioHandler = null;
		private Func<bool> sheetProtectionHandler = null;
		private Func<string, bool> validRangesHandler = null;

		#endregion

		#region dispose flag

		private bool disposed = false;

		#endregion
		#endregion
	}
}
