/*
 * Collects the name, range and password of one protected range, for adding when isAddMode is true
 * and for editing otherwise. The caller fills name, ranges and password before ShowDialog and
 * reads them back after OK. OnOK checks, in order, that the name is present, unique through the
 * owning AllowEditRangesDlg and made of valid characters, then the range text, then the password
 * confirmation. It stays open on the first failure.
 */
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using HclAppModule;

namespace Hcl.Dialog
{
	public class AllowEditRangesNewDlg : HclRangePickableDlg
	{
		AllowEditRangesDlg mainDlg;

		public string name { get; set; }
		public string ranges { get; set; }
		public string password { get; set; }

		string beforeName;
		Edit nameEdit;
		PickRangePanel rangesEdit;
		Password passwordEdit;
		bool isAddMode = true;

		public AllowEditRangesNewDlg(Hnc.Controls.Engine engine, HclParameterSetDlg mainDlg, bool isAddMode)
			: base(engine, "hcell_allow_edit_ranges_new_dlg.xml")
		{
			this.mainDlg = mainDlg as AllowEditRangesDlg;
			this.isAddMode = isAddMode;
			this.Marker = mainDlg.Marker;
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			nameEdit = this.Find("IDC_Name", true) as Edit;
			rangesEdit = this.Find("IDC_NewRange", true) as PickRangePanel;
			rangesEdit.PanelDialog = this;

			passwordEdit = this.Find("IDC_RangePassword", true) as Password;
			passwordEdit.MaxLength = 255;
			

			nameEdit.Text = name;
			// The picker text carries a leading "=", which OnOK strips with Substring(1) before
			// checking the ranges.
			rangesEdit.Text = "=" + ranges;

			if (!isAddMode)
			{
				base.Caption = this.Engine.StringManager.GetString("IDS_RangeEdit", Hnc.Controls.ContainerType.Dialog);
				beforeName = name;
				
				// password must not be null in edit mode; the parent passes "" when a range has no
				// password. When a password exists, the plain box is collapsed and a button opens
				// AllowEditRangesNewPasswordDlg instead, so the box stays empty unless a new
				// password is set there.
				if (password.Length > 0)
				{
					Panel PasswordContainer = this.Find("IDC_PasswordContainer", true) as Panel;
					PasswordContainer.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					Button passwordDlgButton = this.Find("IDC_PasswordDlg", true) as Button;
					passwordDlgButton.Commanding += new System.EventHandler(NewPassword_Executor);
					Panel rangePasswordContainer = this.Find("IDC_RangePasswordContainer", true) as Panel;
					rangePasswordContainer.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
				}
			}
			rangesEdit.SetOption(this, 27);

		}
		protected override void OnInitFocus()
		{
			if (isAddMode)
			{
				this.passwordEdit.Focus();
			}
			else
			{
				Button b = this.Find("IDC_PasswordDlg", true) as Button;
				b.Focus();
			}
		}

		protected override void OnOK()
		{
			name = nameEdit.Text;
			if (string.IsNullOrEmpty(name))
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_ProtectionRangeErrorEmptyName");
				return;
			}

			if (mainDlg.FindProtectedRangeByName(name, beforeName))
			{
				string formatStr = this.Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorUniqueName", Hnc.Controls.ContainerType.Dialog);
				string message = string.Format(formatStr, name.Replace("\t", " ").ToString());
				this.Engine.Framework.WarningMessage(message);
				rangesEdit.Focus();
				return;
			}

			{
				int len = name.Length;
				// The name must start with a letter and contain only letters, digits, spaces,
				// underscores and dots. Example: "Sales_2.a" passes, "2Sales" fails on its first
				// character and "A-b" fails at the hyphen.
				if (char.IsLetter(name[0]) == true)
				{
					for (int i = 0; i < len; i++)
					{
						if (char.IsLetterOrDigit(name[i]) == false && name[i] != ' ' && name[i] != '_' && name[i] != '.')
						{
							string formatStr = this.Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorValidTitle", Hnc.Controls.ContainerType.Dialog);
							string message = string.Format(formatStr, name.Replace("\t", " ").ToString());
							this.Engine.Framework.WarningMessage(message);
							return;
						}
					}
				}
				else
				{
					string formatStr = this.Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorValidTitle", Hnc.Controls.ContainerType.Dialog);
					string message = string.Format(formatStr, name.Replace("\t", " ").ToString());
					this.Engine.Framework.WarningMessage(message);
					return;
				}
			}

			string ref_range = rangesEdit.Text.Substring(1);
			// CheckRangesString can rewrite the text through ref, and ranges receives the
			// rewritten text.
			if (DocProxy.CheckRangesString(ref ref_range))
			{
				ranges = ref_range;
			}
			else
			{
				string formatStr = this.Engine.StringManager.GetFormatString("IDS_ProtectionRangeErrorRange", Hnc.Controls.ContainerType.Dialog);
				string message = string.Format(formatStr, name.Replace("\t", " ").ToString());
				this.Engine.Framework.WarningMessage(message);
				rangesEdit.Focus();
				return;
			}

			{
				string newPassword = passwordEdit.Text;

				if (newPassword.Length > 0)
				{
					// A second confirmation is asked for when adding or when the range had no
					// password. Otherwise the text came from AllowEditRangesNewPasswordDlg, which
					// already compared two boxes. Cancelling or a mismatch returns and leaves this
					// dialog open.
					if (isAddMode || password.Length == 0)
					{
						var dlg = new AllowEditRangesNewPasswordConfirmDlg(this.Engine, this.Marker);
						var retOK = dlg.ShowDialog();
						if (true == retOK)
						{
							if (newPassword.CompareTo(dlg.password) != 0)
							{
								this.Engine.Framework.WarningMessageUsingKey("IDS_MsgInvalidePassword");
								dlg.Dispose();
								dlg = null;
								return;
							}
						}
						else
						{
							dlg.Dispose();
							dlg = null;
							return;
						}
						dlg.Dispose();
						dlg = null;
					}
					password = newPassword;
				}
				else
				{
					// Empty text gives null, which AllowEditRangesDlg reads as no new password for
					// the row.
					password = null;
				}
			}

			
			base.OnOK();
		}

		private void NewPassword_Executor(object sender, System.EventArgs e)
		{
			using (var dlg = new AllowEditRangesNewPasswordDlg(this.Engine,this.Marker))
			{
				var retOK = dlg.ShowDialog();
				if (true == retOK)
				{
					// This only fills the box; the password is taken when OnOK runs.
					passwordEdit.Text = dlg.password;
				}
			}
		}
	}
}
