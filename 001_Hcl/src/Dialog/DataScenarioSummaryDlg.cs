/*
 * Asks for a result cell reference and checks it with a validator that the owning scenario dialog
 * supplies through the IsValidRanges event. The reference is written into the shared parameter set
 * before the dialog closes with OK. The scenario dialog then runs the summary action on that set.
 */
using System;
using System.Collections.Generic;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	public class DataScenarioSummaryDlg : HclRangePickableDlg
	{
		public DataScenarioSummaryDlg( Engine engine, HclAppModule.HclMarker marker , HncParameterSet set )
            : base(engine, "hcell_data_scenario_summary_dlg.xml")
		{
			Marker = marker;
			Set = set;
		}

		#region Delegate

		/// <summary>
		/// Uses the same CompareExchange retry loop as the scenario dialog's events. The owner must
		/// subscribe before OK is pressed, since OnOK invokes the handler directly.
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
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposed )
				return;

			if( disposing )
			{
				UnregisterEvent();
			}
			base.Dispose( disposing );
			disposed = true;
		}
		private void UnregisterEvent()
		{
			validRangesHandler.Dispose();
		}
		#endregion
		#region override EventHandler
		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			resultCell = Find( "IDC_ResultCell" ) as PickRangePanel;
			if( resultCell != null )
			{
				resultCell.SetOption( this, 8U );
				
				resultCell.PanelDialog = this;
			}
		}

		/// <summary>
		/// An empty reference, or one the validator rejects, shows a message and returns without
		/// base.OnOK, so the dialog stays open. When the panel is missing, the empty string is
		/// written to key 16389 and OK proceeds.
		/// </summary>
		protected override void OnOK()
		{
			string range = "";
			if( resultCell != null )
			{
				if( string.IsNullOrEmpty( resultCell.Text ) == true )
				{
                    Engine.Framework.ErrorMessageUsingKey("IDS_MSG_RESULT_CELL", "", 0U, null, 0U, "");
                    return;
				}

				if( validRangesHandler( resultCell.Text ) == false )
				{
					Engine.Framework.ErrorMessageUsingKey( "IDS_INVALID_REF", "", 0U, null, 0U, "" );
					return;
				}

				range = resultCell.Text;
			}

			//	att_result_cell	att_prefix_ref Set 상
			Set.SetString( 16389, range ); 

			base.OnOK();
		}
		#endregion

		#region private fields

		#region delegate field

		/// <summary>
		/// Set only through the event accessors; DataScenarioDlg adds its own validator here.
		/// </summary>
		private Func<string, bool> validRangesHandler = null;

		#endregion

		#region dispose flag
		private bool disposed = false;
		#endregion

		#region panels
        private PickRangePanel resultCell;
		#endregion
		#endregion
	}
}
