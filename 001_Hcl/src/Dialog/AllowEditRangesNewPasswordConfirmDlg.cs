/*
 * Takes a password a second time, up to 255 characters, and hands it back through the password
 * property on OK without comparing it. AllowEditRangesNewDlg compares it with the first entry.
 */
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HclAppModule;

namespace Hcl.Dialog
{
	internal class AllowEditRangesNewPasswordConfirmDlg : HclParameterSetDlg
	{
		public string password { get; set; }

		private Password passwordEdit;

		public AllowEditRangesNewPasswordConfirmDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_allow_edit_ranges_password_confirm_dlg.xml")
		{
		}

		public AllowEditRangesNewPasswordConfirmDlg(Hnc.Controls.Engine engine, HclMarker marker)
			: this(engine)
		{
			this.Marker = marker;
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			passwordEdit = this.Find("IDC_Password", true) as Password;
			passwordEdit.MaxLength = 255;
		}

		protected override void OnInitFocus()
		{
			if (this.passwordEdit != null)
			{
				this.passwordEdit.Focus();
			}
		}

		protected override void OnOK()
		{
			password = passwordEdit.Text;
			base.OnOK();
		}
	}
}
