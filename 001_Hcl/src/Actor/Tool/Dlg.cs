/*
 * Actors behind spreadsheet protection, private-info replacement and form-download dialogs. Each
 * dialog actor overrides OnCreateParameterSetConverter to pair keys of the dialog's parameter set
 * with keys of the engine set, so values move between the two through ParameterSetConverter. The
 * password actors attach a CheckPassword handler to their dialog in OnInit and detach it in
 * Dispose, so OnInit has to run first. Their CheckPassword verifies against DocProxy using either
 * a version number or four salt and hash strings read from the dialog set. Two plain actors
 * inspect the current sheet or book protection state and either switch it off directly or open the
 * matching protect or unprotect dialog.
 */
using System.Windows;
using Hcl;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncOfficeModule;
using HncParameterSetModule;
using HclAppModule;
using Hcl.Dialog;

namespace Hcl.Actor.Tool
{
	/// <summary>
	/// Holds the direction value that every converter entry in this file is registered with.
	/// </summary>
	static class ConvertDirection
	{
		/// <summary>
		/// Built by casting the integer 3 to the converter's direction enum rather than naming an
		/// enum member.
		/// </summary>
		internal const Hnc.Office.Dlg.ParameterSetConverter.ConvertDir Both = (Hnc.Office.Dlg.ParameterSetConverter.ConvertDir)3;
	}

    /// <summary>
    /// Drives the private-info dialog: maps its fields to the engine set and sends check, find,
    /// replace and replace-all actions to the action manager.
    /// </summary>
    class ReplacePrivateInfoDlgActor : HclDlgActor
	{
		/// <summary>
		/// In each Add the first number is the dialog-set key and the third is the engine-set key;
		/// OnUpdateDlgSet depends on the pairs 14↔16398 and 15↔16399.
		/// </summary>
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(11, 3, 16396, 3, false, ConvertDirection.Both);
			converter.Add(0, 1, 16385, 1, false, ConvertDirection.Both);
			converter.Add(1, 1, 16386, 1, false, ConvertDirection.Both);
			converter.Add(2, 1, 16387, 1, false, ConvertDirection.Both);
			converter.Add(3, 1, 16388, 1, false, ConvertDirection.Both);
			converter.Add(4, 1, 16389, 1, false, ConvertDirection.Both);
			converter.Add(5, 1, 16390, 1, false, ConvertDirection.Both);
			converter.Add(6, 1, 16391, 1, false, ConvertDirection.Both);
			converter.Add(7, 1, 16392, 1, false, ConvertDirection.Both);
			converter.Add(8, 6, 16393, 6, false, ConvertDirection.Both);
			converter.Add(10, 1, 16395, 1, false, ConvertDirection.Both);
			converter.Add(13, 1, 16397, 1, false, ConvertDirection.Both);
			converter.Add(14, 1, 16398, 1, false, ConvertDirection.Both);
			converter.Add(15, 1, 16399, 1, false, ConvertDirection.Both);
			converter.Add(10, 1, 16395, 1, false, ConvertDirection.Both);
			converter.Add(9, 1, 16394, 1, false, ConvertDirection.Both);

			return converter;
		}
		/// <summary>
		/// Copies the two strings back into the dialog as absolute paths, using the pairs
		/// registered above.
		/// </summary>
		protected override void OnUpdateDlgSet(HncParameterSetModule.HncParameterSet dlgSet)
		{
			// Builds an engine set from the current dialog values, so the paths are read after the
			// converter mapping has been applied.
			var engineSet = ParameterSetConverter.ToEngineSet(Dlg.Set);
			var findWhat = engineSet.GetString(16398);
			var replaceWith = engineSet.GetString(16399);

			// Each value passes through PathUtil.PathToAbsolute before it is stored, so the dialog
			// keeps the absolute form even if the engine set held a relative one.
			dlgSet.SetString(14, PathUtil.PathToAbsolute(findWhat));
			dlgSet.SetString(15, PathUtil.PathToAbsolute(replaceWith));
		}

		/// <summary>
		/// Each of the four handlers converts the current dialog values into a new engine set and
		/// runs one action id under this actor's Marker; they differ only in that id.
		/// </summary>
		private void ReplacePrivateInfoDlgActor_ExecuteCheck(object sender, RoutedEventArgs e)
		{
			// The using block disposes the engine set once ExecuteAction returns, so a set is
			// never reused between clicks.
			using (var set = ParameterSetConverter.ToEngineSet(Dlg.Set))
			{
				HclActionManager.GetInstance().ExecuteAction(Marker, 34272, set);
			}
		}

		private void ReplacePrivateInfoDlgActor_ExecuteFind(object sender, RoutedEventArgs e)
		{
			using (var set = ParameterSetConverter.ToEngineSet(Dlg.Set))
			{
				HclActionManager.GetInstance().ExecuteAction(Marker, 34273, set);
			}
		}

		private void ReplacePrivateInfoDlgActor_ExecuteReplace(object sender, RoutedEventArgs e)
		{
			using (var set = ParameterSetConverter.ToEngineSet(Dlg.Set))
			{
				HclActionManager.GetInstance().ExecuteAction(Marker, 34274, set);
			}
		}

		private void ReplacePrivateInfoDlgActor_ExecuteReplaceAll(object sender, RoutedEventArgs e)
		{
			using (var set = ParameterSetConverter.ToEngineSet(Dlg.Set))
			{
				HclActionManager.GetInstance().ExecuteAction(Marker, 34275, set);
			}
		}
	}

	/// <summary>
	/// Maps one dialog key, 0, to engine key 40961; the base class supplies everything else.
	/// </summary>
	class DownloadFormsDlgActor : HclDlgActor
	{
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 1, 40961, 1, false, ConvertDirection.Both);

			return converter;
		}
	}

    /// <summary>
    /// Opens the dialog that suits the sheet's current protection state instead of a fixed dialog.
    /// </summary>
    class ProtectionSheetDlgActor : HclActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // Without a document proxy there is no state to read, so the actor reports failure.
            if (null == DocProxy)
            {
                return false;
            }

            var result = true;

            // Protected with a password: ask for it through UnprotectSheetDlg. Protected without
            // one: switch protection off at once and return true. Not protected: open
            // ProtectSheetDlg.
            if (DocProxy.GetEnableSheetProtection())
            {
                if (DocProxy.HasSheetProtectionPassword())
                {
                    // Whatever the actor manager returns for the dialog run becomes this actor's
                    // result.
                    result = HclDlgApp.ActorManager.Run("UnprotectSheetDlg", Marker);
                }
                else
                {
                    DocProxy.SetEnableSheetProtection(false);
                }
            }
            else
            {
                result = HclDlgApp.ActorManager.Run("ProtectSheetDlg", Marker);
            }

            return result;
        }
    }

	/// <summary>
	/// Dialog keys 0 through 16 each appear once; key 1 is registered with type 1 and every other
	/// key with type 5.
	/// </summary>
	class ProtectSheetDlgActor : HclDlgActor
	{
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 5, 16385, 5, false, ConvertDirection.Both);
			converter.Add(1, 1, 16386, 1, false, ConvertDirection.Both);
			converter.Add(15, 5, 16391, 5, false, ConvertDirection.Both);
			converter.Add(16, 5, 16392, 5, false, ConvertDirection.Both);
			converter.Add(4, 5, 16393, 5, false, ConvertDirection.Both);
			converter.Add(5, 5, 16394, 5, false, ConvertDirection.Both);
			converter.Add(6, 5, 16395, 5, false, ConvertDirection.Both);
			converter.Add(7, 5, 16396, 5, false, ConvertDirection.Both);
			converter.Add(8, 5, 16397, 5, false, ConvertDirection.Both);
			converter.Add(9, 5, 16398, 5, false, ConvertDirection.Both);
			converter.Add(10, 5, 16399, 5, false, ConvertDirection.Both);
			converter.Add(11, 5, 16400, 5, false, ConvertDirection.Both);
			converter.Add(2, 5, 16401, 5, false, ConvertDirection.Both);
			converter.Add(12, 5, 16402, 5, false, ConvertDirection.Both);
			converter.Add(13, 5, 16403, 5, false, ConvertDirection.Both);
			converter.Add(14, 5, 16404, 5, false, ConvertDirection.Both);
			converter.Add(3, 5, 16405, 5, false, ConvertDirection.Both);

			return converter;
		}
	}

	/// <summary>
	/// Unprotect dialog whose password check runs here against the document rather than inside the
	/// dialog.
	/// </summary>
	class UnprotectSheetDlgActor : HclDlgActor
	{
		/// <summary>
		/// Stops a second Dispose call from detaching the handler twice or disposing the base
		/// again.
		/// </summary>
		bool disposed = false;

		/// <summary>
		/// base.OnInit runs first, so the handler is attached to Dlg as it stands after base setup;
		/// the base result is returned unchanged.
		/// </summary>
		protected override bool OnInit(HclCommand command)
		{
			var result = base.OnInit(command);

			(Dlg as UnprotectSheetDlg).CheckPassword += CheckPassword;

			return result;
		}

		/// <summary>
		/// The handler is removed only when disposing is true, and that happens before base.Dispose
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				UnregisterEvent();
			}

			base.Dispose(disposing);

			disposed = true;
		}

		protected void UnregisterEvent()
		{
			(Dlg as UnprotectSheetDlg).CheckPassword -= CheckPassword;
		}

		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 5, 16385, 5, false, ConvertDirection.Both);
			converter.Add(1, 7, 16386, 7, false, ConvertDirection.Both);
			converter.Add(2, 1, 16387, 1, false, ConvertDirection.Both);
			converter.Add(3, 1, 16388, 1, false, ConvertDirection.Both);
			converter.Add(4, 1, 16389, 1, false, ConvertDirection.Both);
			converter.Add(5, 1, 16390, 1, false, ConvertDirection.Both);
			converter.Add(6, 5, 16406, 5, false, ConvertDirection.Both);
			converter.Add(7, 1, 16407, 1, false, ConvertDirection.Both);

			return converter;
		}

		/// <summary>
		/// Dialog keys 1 to 5 come from engine keys 16386 to 16390 through the converter below, so
		/// they hold the protection data read from the engine.
		/// </summary>
		private bool CheckPassword(string password)
		{
			// A nonzero version selects the one-value check; the ushort cast keeps only the low 16
			// bits, so 65536 becomes 0 and takes the salt-and-hash path.
			var version = (ushort)(Dlg as UnprotectSheetDlg).Set.GetInt(1);
			if (version != 0)
			{
				return DocProxy.CheckPassword(password, version);
			}

			// With version 0 the password is checked against the four strings stored under keys 2
			// to 5.
			var salt = (Dlg as UnprotectSheetDlg).Set.GetString(2);
			var saltContent = (Dlg as UnprotectSheetDlg).Set.GetString(3);
			var verify = (Dlg as UnprotectSheetDlg).Set.GetString(4);
			var verifyHash = (Dlg as UnprotectSheetDlg).Set.GetString(5);
			return DocProxy.CheckPassword(password, salt, saltContent, verify, verifyHash);
		}
	}

	/// <summary>
	/// Connects the edit-ranges dialog to the document: it supplies the current selection, applies
	/// changes and can open the sheet-protection dialog.
	/// </summary>
	class AllowEditRangesDlgActor : HclDlgActor
	{
		/// <summary>
		/// Prevents the three handlers from being detached twice on repeated Dispose calls.
		/// </summary>
		bool disposed = false;

		protected override bool OnInit(HclCommand command)
		{
			var result = base.OnInit(command);

			(Dlg as AllowEditRangesDlg).GetSelection += GetSelection;
			(Dlg as AllowEditRangesDlg).ChangedApply += ChangedApply;
			(Dlg as AllowEditRangesDlg).ShowSheetProtection += ShowSheetProtection;

			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				UnregisterEvent();
			}

			base.Dispose(disposing);

			disposed = true;
		}

		protected void UnregisterEvent()
		{
			(Dlg as AllowEditRangesDlg).GetSelection -= GetSelection;
			(Dlg as AllowEditRangesDlg).ChangedApply -= ChangedApply;
			(Dlg as AllowEditRangesDlg).ShowSheetProtection -= ShowSheetProtection;
		}

		/// <summary>
		/// Passes false to DocProxy.GetSelection and returns the string unchanged.
		/// </summary>
		protected string GetSelection()
		{
			return DocProxy.GetSelection(false);
		}

		/// <summary>
		/// Runs OnExecute on the dialog's current set and returns its result.
		/// </summary>
		protected bool ChangedApply()
		{
			if (OnExecute(Dlg.Set))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Opens ProtectSheetDlg under the same Marker; the result of that run is discarded.
		/// </summary>
		public void ShowSheetProtection()
		{
			HclDlgApp.ActorManager.Run("ProtectSheetDlg", Marker);
		}
	}

	/// <summary>
	/// Same password flow as the unprotect dialogs, attached to the edit-ranges password dialog.
	/// </summary>
	class AllowEditRangesPasswordDlgActor : HclDlgActor
	{
		bool disposed = false;

		protected override bool OnInit(HclCommand command)
		{
			var result = base.OnInit(command);

			(Dlg as AllowEditRangesPasswordDlg).CheckPassword += CheckPassword;

			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				UnregisterEvent();
			}

			base.Dispose(disposing);

			disposed = true;
		}

		protected void UnregisterEvent()
		{
			(Dlg as AllowEditRangesPasswordDlg).CheckPassword -= CheckPassword;
		}

		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 5, 16385, 5, false, ConvertDirection.Both);
			converter.Add(1, 7, 16386, 7, false, ConvertDirection.Both);
			converter.Add(2, 1, 16387, 1, false, ConvertDirection.Both);
			converter.Add(3, 1, 16388, 1, false, ConvertDirection.Both);
			converter.Add(4, 1, 16389, 1, false, ConvertDirection.Both);
			converter.Add(5, 1, 16390, 1, false, ConvertDirection.Both);

			return converter;
		}

		/// <summary>
		/// Reads version and salt data from dialog keys 1 to 5, which the converter fills from
		/// engine keys 16386 to 16390.
		/// </summary>
		private bool CheckPassword(string password)
		{
			var version = (ushort)(Dlg as AllowEditRangesPasswordDlg).Set.GetInt(1);
			if (version != 0)
			{
				return DocProxy.CheckPassword(password, version);
			}

			var salt = (Dlg as AllowEditRangesPasswordDlg).Set.GetString(2);
			var saltContent = (Dlg as AllowEditRangesPasswordDlg).Set.GetString(3);
			var verify = (Dlg as AllowEditRangesPasswordDlg).Set.GetString(4);
			var verifyHash = (Dlg as AllowEditRangesPasswordDlg).Set.GetString(5);
			return DocProxy.CheckPassword(password, salt, saltContent, verify, verifyHash);
		}
	}

	/// <summary>
	/// Workbook counterpart of ProtectionSheetDlgActor, with the same three outcomes applied to
	/// book protection.
	/// </summary>
	class ProtectionDocDlgActor : HclActor
	{
		protected override bool OnRun(RunEventArgs args)
		{
			if (null == DocProxy)
			{
				return false;
			}

			var result = true;

			if (DocProxy.GetEnableBookProtection())
			{
				if (DocProxy.HasBookProtectionPassword())
				{
					result = HclDlgApp.ActorManager.Run("UnprotectDocDlg", Marker);
				}
				else
				{
					// An unprotected-by-password book is switched off directly, with no dialog,
					// and the actor returns true.
					DocProxy.SetEnableBookProtection(false);
				}
			}
			else
			{
				result = HclDlgApp.ActorManager.Run("ProtectDocDlg", Marker);
			}

			return result;
		}
	}

	/// <summary>
	/// Maps only the first two keys used by ProtectSheetDlgActor.
	/// </summary>
	class ProtectDocDlgActor : HclDlgActor
	{
		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 5, 16385, 5, false, ConvertDirection.Both);
			converter.Add(1, 1, 16386, 1, false, ConvertDirection.Both);

			return converter;
		}
	}

	/// <summary>
	/// Unprotect dialog for the workbook; its converter matches AllowEditRangesPasswordDlgActor's.
	/// </summary>
	class UnprotectDocDlgActor : HclDlgActor
	{
		bool disposed = false;

		protected override bool OnInit(HclCommand command)
		{
			var result = base.OnInit(command);

			(Dlg as UnprotectDocDlg).CheckPassword += CheckPassword;

			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				UnregisterEvent();
			}

			base.Dispose(disposing);

			disposed = true;
		}

		protected void UnregisterEvent()
		{
			(Dlg as UnprotectDocDlg).CheckPassword -= CheckPassword;
		}

		protected override IParameterSetConverter OnCreateParameterSetConverter()
		{
			var converter = new ParameterSetConverter(0, SetId);
			converter.Add(0, 5, 16385, 5, false, ConvertDirection.Both);
			converter.Add(1, 7, 16386, 7, false, ConvertDirection.Both);
			converter.Add(2, 1, 16387, 1, false, ConvertDirection.Both);
			converter.Add(3, 1, 16388, 1, false, ConvertDirection.Both);
			converter.Add(4, 1, 16389, 1, false, ConvertDirection.Both);
			converter.Add(5, 1, 16390, 1, false, ConvertDirection.Both);

			return converter;
		}

		/// <summary>
		/// Follows the same version-or-hash rule as the sheet version, then clears the four locals
		/// before returning the stored result.
		/// </summary>
		private bool CheckPassword(string password)
		{
			var version = (ushort)(Dlg as UnprotectDocDlg).Set.GetInt(1);
			if (version != 0)
			{
				return DocProxy.CheckPassword(password, version);
			}

			var salt = (Dlg as UnprotectDocDlg).Set.GetString(2);
			var saltContent = (Dlg as UnprotectDocDlg).Set.GetString(3);
			var verify = (Dlg as UnprotectDocDlg).Set.GetString(4);
			var verifyHash = (Dlg as UnprotectDocDlg).Set.GetString(5);
			var result = DocProxy.CheckPassword(password, salt, saltContent, verify, verifyHash);

			salt = null;
			saltContent = null;
			verify = null;
			verifyHash = null;

			return result;
		}
	}

	/// <summary>
	/// The actor classes from here on add nothing; all their behaviour comes from HclDlgActor or
	/// HclParamActor.
	/// </summary>
	class ConfigInternetFolderDlgActor : HclDlgActor
	{
	}

	class HIMKeyboardDlgActor : HclParamActor
	{
	}

	class HIMKeyboardViewOptionDlgActor : HclParamActor
	{
	}

	class HIMKeyboardLangOptionDlgActor : HclParamActor
	{
	}

	class AutoHIMKeyboardActor : HclParamActor
	{
    }
}
