/*
 * Asks for a range password and leaves the decision to the CheckPassword handler, as the dialog
 * has no checking logic of its own. On failure an info message is shown and the dialog stays open.
 * On success ID_Locked is set to 0 in the parameter set before the base class closes the dialog.
 */
using System;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HclAppModule;
using HncParameterSetModule;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	public class AllowEditRangesPasswordDlg : HclParameterSetDlg
	{
		public enum ItemId
		{
			None = -1,
			ID_Locked,
			ID_Password,
			ID_AlgorithmName,
			ID_SpinCount,
			ID_SaltValue,
			ID_HashValue,
		}
		public enum SetId
		{
			Main
		}

		public event Func<string, bool> CheckPassword;

		private bool disposed = false;

		public AllowEditRangesPasswordDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_allow_edit_ranges_password_dlg.xml")
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (this.disposed) { return; }
			if (disposing) {
				UnregisterEvent();
			}
			base.Dispose(disposing);
			this.disposed = true;
		}

		private void UnregisterEvent()
		{
			this.CheckPassword.Dispose();
		}

		protected override void OnOK()
		{

			var passwordWidget = this.Find("IDC_Password", true) as ITextEditable;
			string password = passwordWidget.Text;

			if (!CheckPassword(password))
			{
				this.Engine.Framework.InfoMessageUsingKey("IDS_Protect_Not_Valid");
				return;
			}

			Set.SetInt((uint)ItemId.ID_Locked, 5, 0);
			base.OnOK();
		}
	}
}
