/*
 * Takes a new password in two boxes of up to 255 characters each and closes on OK only when they
 * match. On a mismatch it warns, moves focus to the second box and stays open. The caller reads
 * the accepted text from the password property.
 */
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using HclAppModule;

namespace Hcl.Dialog
{
	internal class AllowEditRangesNewPasswordDlg : HclParameterSetDlg
	{
		public string password { get; set; }

		private Password passwordEdit;
		private Password passwordConfirmEdit;

		public AllowEditRangesNewPasswordDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_allow_edit_ranges_password_new_dlg.xml")
		{
		}

		public AllowEditRangesNewPasswordDlg(Hnc.Controls.Engine engine, HclMarker marker)
			: this(engine)
		{
			this.Marker = marker;
		}

		

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			passwordEdit = this.Find("IDC_Password", true) as Password;
			passwordEdit.MaxLength = 255;
			passwordConfirmEdit = this.Find("IDC_PasswordConfilrm", true) as Password;
			passwordConfirmEdit.MaxLength = 255;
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
			// password is assigned before the check, so it holds the first box even when the
			// dialog stays open.
			password = passwordEdit.Text;

			if (password.CompareTo(passwordConfirmEdit.Text) == 0)
			{
				base.OnOK();
			}
			else
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_MsgInvalidePassword");
				passwordConfirmEdit.Focus();
			}
		}
	}
}
