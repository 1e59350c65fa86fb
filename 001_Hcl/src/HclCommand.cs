namespace Hcl {
	using HclAppModule;

	/// <summary>
	/// HCellDlg에서 쓰이는 커맨드 클래스.
	/// </summary>
	public sealed class HclCommand : Hnc.Controls.Command {
		/// <summary>
		/// 액션의 고유 번호.
		/// </summary>

		public int ActionId { get; set; }
		
		/// <summary>
		/// 팔레트 다이얼로그 파라미터
		/// </summary>
		public int ParameterSetId { get; set; }
		public string DlgName { get; set; }
		public bool IsFocusToMain { get; set; }
		public HclCommand(string commandName)
			: base(commandName) {
		}

		/// <summary>
		/// Enablement is computed on each read: ActionId -1 or no current marker means always
		/// enabled, else the action manager decides.
		/// </summary>
		public override bool IsEnabled {
			get {
				if (ActionId == -1)
					return true;

				if (HclDlgApp.CurrentMarker == null)
					return true;

				return HclActionManager.GetInstance().IsEnabledAction(
								HclDlgApp.CurrentMarker, ActionId);
			}
			// The value written here never affects the getter above.
			set {
				base.IsEnabled = value;
			}
		}
	}
}
