using System;
using Hnc.Controls;

using HncParameterSet = HncParameterSetModule;
using HclApp = HclAppModule;

namespace Hcl.Actor
{
	// ParamActor, 초기화과정에서 파라미터셋을 가져온다, 변경유무를 물어본다, 마지막으로 실행
	public abstract class HclParamActor : IHclParamActor
	{
		private bool disposed;

		/// <summary>
		/// 초기화 여부
		/// </summary>
		protected bool IsInit { get; set; }
		
		/// <summary>
		/// 명령 ID ( -1이면 생성하지 않은 것 )
		/// </summary>
		protected int ActionId { get; set; }

		/// <summary>
		/// 파라미터셋 ID ( -1이면 파라미터 셋이 없는 것 )
		/// </summary>
		protected int SetId { get; set; }

		/// <summary>
		/// 액션 인터페이스
		/// </summary>
		protected HncParameterSet.HncAction Action { get; set; }
		
		// 생성자
		public HclParamActor() { 
			IsInit   = false;
			ActionId = -1;
			SetId    = -1;
			Action   = null;
		}

		// 해제함수
		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Guard makes repeated Dispose calls harmless.
			if (disposed) return;

			// Free any other managed objects here.
			if (disposing) {
				if (Action != null) {
					Action.Dispose();
					Action = null;
				}
			}

			disposed = true;
		}

		// 실행함수
		public bool Run(RunEventArgs args)
		{
			// This guard only rejects a null Command; a non-null Command of another type passes
			// and reaches the HclCommand casts below as null, which Init then rejects.
			if( args.Command == null && !(args.Command is HclCommand) ) return false;

			if( !HclActorHelper.CheckDRMExecute(args.Command as HclCommand) ) return false;

			// 초기화함수를 호출 한다.
			if( !Init( args.Command as HclCommand ) ) return false;

			// 실행가능 여부를 판단 한다.
			if( !IsEnabled( args.Command as HclCommand ) ) return false;

			// RunEventArgs 의 값을 설정한다.
			OnSetRunEventArgs( args );

			HncParameterSet.HncParameterSet set = null;

			// A parameter set is built only when an action exists and the manager reports
			// parameters for ActionId; otherwise Modify and Execute receive null.
			if( Action != null && HclApp.HclActionManager.GetInstance().HasParam( ActionId ) ) {
				set = new HncParameterSet.HncParameterSet( Action.GetSetId() );
				if( !GetDefault( set ) ) {
					if( set != null ) set.Dispose();
					return false;
				}
			}

			// 값을 설정하여 변경을 할 필요가 없다면 실행하지 않는다.
			if( Modify( set ) == 0 ) {
				if( set != null ) set.Dispose();
				return false;
			}

			// 실행 한다.
			bool ret = Execute( set );

			// History is recorded and focus restored only on success; the set is disposed and the
			// action history view refreshed on every path that reaches Execute.
			if( ret ) {
				if(args.Sender is Hnc.Controls.Widgets.Check) {
					var rect = (args.Sender as  Hnc.Controls.Widgets.Check).ContainerType;

					// Toolbar toggles from table, cell, shape or word art containers hand focus
					// back to the editing view so typing continues there.
					if( rect == ContainerType.Table|| 
						rect == ContainerType.TableRowCell || 
						rect == ContainerType.Shape || 
						rect == ContainerType.WordArt ) {
						if(args.Engine !=null &&args.Engine.FrameSite!=null && args.Engine.FrameSite.CurrentFrame!=null)
							args.Engine.FrameSite.CurrentFrame.FocusEditingView();
					}
				}
				HclApp.HclActionHistoryProxy.Instance.AddAction( ActionId );
			}

			if( set != null ) set.Dispose();
			(HclDlgApp.Framework as Hnc.Controls.Framework).Update(Hnc.Controls.UpdateTargets.ACTION_HISTORY, false);
			return ret;
		}
		#region HCell에서 필요한 Property

		HclApp.HclMarker marker = null;
		public HclApp.HclMarker Marker
		{
			get
			{
				// The marker is fetched lazily from the current marker on first use and then kept,
				// unless set explicitly.
				if (marker == null)
					marker = HclDlgApp.CurrentMarker;
				return marker;
			}
			set
			{
				marker = value;
			}
		}

		/// <summary>
		/// DocProxy를 반환한다.
		/// </summary>
		public HclApp.HclDocProxy DocProxy
		{
			get {
                                if(Marker==null)return null;
				return Marker.GetDocProxy();
			}
		}
		#endregion

		// 초기화 과정.
		// Command 가 없으면 false를 반환
		public bool Init( HclCommand command )
		{
			if( command == null ) return false;

			return OnInit( command );
		}

		// 파라미터 값 및 속성
		public bool GetDefault( HncParameterSet.HncParameterSet set )
		{
			// Every public step refuses to run until Init has succeeded.
			if( !IsInit ) return false;

			return OnGetDefault( set );
		}

		// 시스템에서 파라미터 셋을 변경 한다.
		// 값을 셋팅 하는 부분
		public int Modify( HncParameterSet.HncParameterSet set )
		{
			if( !IsInit ) return 0;

			return OnModify( set );
		}

		// 실행 하는 부분
		public bool Execute( HncParameterSet.HncParameterSet set )
		{
			if( !IsInit ) return false;

			return OnExecute( set );
		}

		// RunEventArgs 의 값을 설정한다.
		protected virtual void OnSetRunEventArgs( RunEventArgs args )
		{
		}

		// 초기화과정. Command 초기화
		protected virtual bool OnInit(HclCommand command )
		{
			if( command == null ) return false;
			// Init is idempotent: ActionId, SetId and Action are set once per instance and later
			// Run calls reuse the same action.
			if( IsInit ) return true;

			// Command Setting
			ActionId = command.ActionId;
			SetId    = command.ParameterSetId;

			// 액션을 생성 한다.
			if( ActionId != -1 ) {
				HncParameterSet.HncAction action = HclApp.HclActionManager.GetInstance().CreateAction(Marker,ActionId);
				if( action == null ) return false;
				Action = action;
			}

			// 초기화여부 설정
			IsInit = true;
			return true;
		}

		// 기본 파라미터셋 및 속성을 받아온다.
		protected virtual bool OnGetDefault( HncParameterSet.HncParameterSet set )
		{
			return Action.GetDefault( set );
		}

		// 파라미터 변경
		protected virtual int OnModify( HncParameterSet.HncParameterSet set )
		{
			return 1;
		}

		// 실행 하는 부분
		protected virtual bool OnExecute( HncParameterSet.HncParameterSet set )
		{
			return Action.Execute( set );
		}

		// 실행 가능 여부를 체크 한다.
		bool IsEnabled( HclCommand command )
		{
			// 액션
			if( ActionId != -1 && !HclApp.HclActionManager.GetInstance().IsEnabledAction(Marker,ActionId) ) return false;

			return true;
		}
	}
}
