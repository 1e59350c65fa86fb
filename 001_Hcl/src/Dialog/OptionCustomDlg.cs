/*
 * Lets the user view and edit a list of custom entries held in a parameter-set array, each entry
 * being a group of comma-separated values. The list shows a localized new-item placeholder at
 * index 0, followed by the stored entries. The first stored entries, as many as the
 * FixedItemsCountParamId value, are locked. Entries are displayed with ", " separators and edited
 * one value per line; CheckItemString normalizes them before they are inserted, and OnOK writes
 * them back with bare "," separators. UpdateEnabled decides which of the editor, Add and Delete
 * can be used for the current selection.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;


namespace Hcl.Dialog
{
    class OptionCustomDlg : HclParameterSetDlg
    {
        #region Fields
        /// <summary>
        /// Parameter-set keys for the stored entry array, the number of locked entries, the changed
        /// flag written on OK, and the text of the selected entry.
        /// </summary>
        private const int UserDefinedListParamId  = 16385;
        private const int FixedItemsCountParamId  = 16386;
        private const int ChangedParamId          = 16387;
        private const int SelectedOptionParamId   = 16388;
        /// <summary>
        /// Maximum length applied to the editor text box in OnInitDialog.
        /// </summary>
        private const int MaxInputTextLength      = 259;
        private const int IntValueType            = 4;
        /// <summary>
        /// Error codes passed from CheckItemString to the message switch in OnAppend_Commanding.
        /// </summary>
        private const int ErrorEmptyItem          = 124;
        private const int ErrorSameItem           = 125;
        private const int ErrorNoText             = 126;
        private const int ErrorOneItem            = 129;
        private const int MessageYesNo            = 4;
        private const int ResultYes               = 6;

        private Hnc.Controls.Widgets.List userDefindList                = null;
        private Hnc.Controls.Widgets.Edit listItem                      = null;
        private Hnc.Controls.Widgets.Button append                      = null;
        private Hnc.Controls.Widgets.Button delete                      = null;

        /// <summary>
        /// Index of the first editable entry: 1 for the placeholder plus the locked count read from
        /// the set. With two locked entries, indices 1 and 2 are read-only and index 3 onward can
        /// be changed or deleted.
        /// </summary>
        private int       fixedItemsCount;
        /// <summary>
        /// Becomes true after any successful add, replace or confirmed delete, and is reported
        /// through ChangedParamId on OK.
        /// </summary>
        private bool      isChanged;
        private bool disposed;
		#endregion

        #region Ctors and Disposer
        public OptionCustomDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_option_custom_dlg.xml")
        {
            fixedItemsCount = 0;
            isChanged = false;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Called before the control fields are cleared because it dereferences each of
                // them.
                UnregisterEvent();            	
            	
				userDefindList = null;
				listItem       = null;
				append         = null;
				delete         = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }
        /// <summary>
        /// Detaches every handler attached in OnInitDialog. None of the four controls is
        /// null-checked, so it relies on OnInitDialog having found them all.
        /// </summary>
        protected void UnregisterEvent()
        {
            userDefindList.Commanding -= OnSelectListUserCategory_Commanding;
            listItem.TextChanged      -= ListItem_TextChanged;
            append.Commanding         -= OnAppend_Commanding;
            delete.Commanding -= OnDelete_Commanding;
        }
        #endregion

        #region Initialization
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            userDefindList   = Find("IDC_UserDefindList", true) as Hnc.Controls.Widgets.List;
            listItem         = Find("IDC_ListItem", true) as Hnc.Controls.Widgets.Edit;
            append           = Find("IDC_Add", true) as Hnc.Controls.Widgets.Button;
            delete           = Find("IDC_Delete", true) as Hnc.Controls.Widgets.Button;

            userDefindList.Commanding += OnSelectListUserCategory_Commanding;
            listItem.TextChanged      += ListItem_TextChanged;
            append.Commanding         += OnAppend_Commanding;
            delete.Commanding         += OnDelete_Commanding;

            // The placeholder is added before the stored entries, so stored entry i lands at list
            // index i + 1; OnOK undoes this offset when writing back.
            HncParameterSetModule.HncParameterArray customList = Set.GetItemArray(UserDefinedListParamId);
            int customListLength = customList.GetCount();
            string itemx = Engine.StringManager.GetString("IDS_NewItem", false);
            userDefindList.AddItem(new Hnc.Controls.Widgets.Data(itemx, null));

            for (int i = 0; i < customListLength; i++)
            {
                String item = customList.GetString(i);
                // Stored entries use bare commas and are widened for display, e.g. "red,green"
                // shows as "red, green".
                item = item.Replace(",", ", ");
                userDefindList.AddItem(new Hnc.Controls.Widgets.Data(item, null));
            }
            userDefindList.SelectedIndex = 0;
            
            fixedItemsCount = 1;

            fixedItemsCount += Set.GetInt(FixedItemsCountParamId);
            listItem.MaxLength = MaxInputTextLength;
            UpdateEnabled();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Re-enables Add whenever the editor text changes, so an editable entry that UpdateEnabled
        /// left with Add off can be saved once it is modified.
        /// </summary>
        private void ListItem_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if ((append.IsEnabled) == false)
            {
                append.IsEnabled = true;
            }
        }
        /// <summary>
        /// Loads the selected entry into the editor with one value per line, e.g. "red, green"
        /// becomes "red\r\ngreen"; selecting the placeholder clears the editor instead.
        /// </summary>
        private void OnSelectListUserCategory_Commanding(object sender, EventArgs e)
        {
            int index = userDefindList.SelectedIndex;
            if (index == -1) return;

            if (index == 0)
            {
                listItem.Text = "";
            }
            else
            {
                String itemText;


                Hnc.Controls.Widgets.Data item = userDefindList.GetItemAt(index);
                itemText = item.Caption;
                itemText = itemText.Replace(", ", "\r\n");
                listItem.Text = itemText;
            }

            UpdateEnabled();
        }

        /// <summary>
        /// Placeholder: edit and add, but no delete. Locked entry: everything disabled. Any other
        /// entry: edit and delete, with Add off until the text changes.
        /// </summary>
        private void UpdateEnabled()
        {
            int index = userDefindList.SelectedIndex;

            if (index == -1)
            {
                return;
            }

            if (index == 0)
            {
                listItem.IsEnabled     = true;
                append.IsEnabled       = true;
                delete.IsEnabled       = false;
            }
            else if (index < fixedItemsCount)
            {
                listItem.IsEnabled = false;
                append.IsEnabled   = false;
                delete.IsEnabled   = false;
            }
            else
            {
                listItem.IsEnabled = true;
                append.IsEnabled   = false;
                delete.IsEnabled   = true;
            }
        }

        private void OnAppend_Commanding(object sender, EventArgs e)
        {
            string itemText = listItem.Text;
            int index = 0;
            int currentSel = 0;

            // Only a fully empty editor is caught here; whitespace-only text reaches
            // CheckItemString and comes back as ErrorEmptyItem.
            if (itemText.Length == 0)
    	    {
	            Engine.Framework.InfoMessageUsingKey("IDS_ErrorUserListEmpty");

				return;
            }

			int	error = CheckItemString(ref itemText);
            
            if(error != 0 || error == ErrorNoText)
            {
                String msg = "";
                // Maps the error code to a localized message key and shows it; the list is left
                // unchanged.
                switch (error)
                {
                    case ErrorEmptyItem:
                        msg = Engine.StringManager.GetString("IDS_ErrorUserListEmpty", false);
                        break;
                    case ErrorOneItem:
                        msg = Engine.StringManager.GetString("IDS_ErrorUserListOneItem", false);
                        break;
                    case ErrorNoText:
                        msg = Engine.StringManager.GetString("IDS_ErrorUserListNoText", false);
                        break;
                    case ErrorSameItem:
                        msg = Engine.StringManager.GetString("IDS_ErrorUserListSameItem", false);
                        break;
                }

				Engine.Framework.InfoMessage(msg);

                return;
            }

            isChanged = true;

            // With the placeholder selected, the text becomes a new last entry. With any other
            // entry selected, the text replaces that entry in place, keeping its position and the
            // selection.
            if ((index = userDefindList.SelectedIndex) != 0)
            {
                userDefindList.RemoveItemAt(index);
                userDefindList.InsertItem(index, new Hnc.Controls.Widgets.Data(itemText, null));
                currentSel = index;
            }
            else
            {
                userDefindList.AddItem(new Hnc.Controls.Widgets.Data(itemText, null));
                currentSel = userDefindList.ItemsCount - 1;					
            }

            // The editor is refreshed from the normalized text, so stray spaces and blank lines
            // the user typed disappear.
            listItem.Text = itemText.Replace(", ", "\r\n");

            userDefindList.SelectedIndex = currentSel;
            userDefindList.ScrollToBottom();

            UpdateEnabled();
        }
        private void OnDelete_Commanding(object sender, EventArgs e)
        {
            int index = userDefindList.SelectedIndex;
            if (index == -1)
    	    {
		        return;
    	    }

            // Locked entries, and the placeholder (index 0 is always below fixedItemsCount), only
            // produce a beep.
            if (index < fixedItemsCount)
            {
                SystemSounds.Play(SystemSounds.Type.Beep);
                return;
            }

            // Deletes only after the user answers Yes in the confirmation box; the selection then
            // returns to the placeholder and the editor is cleared.
            if (Engine.Framework.InfoMessageUsingKey("IDS_DeletePatternMsgBoxTip", "", MessageYesNo, null, 0, "") == ResultYes)
            {
                isChanged = true;
                userDefindList.RemoveItemAt(index);
                userDefindList.SelectedIndex = 0;
                listItem.Text = "";
                UpdateEnabled();
			}
        }

		/// <summary>
		/// Normalizes the editor text in place through the ref parameter and returns 0,
		/// ErrorEmptyItem or ErrorSameItem. Values may be separated by CR, LF or commas; blank
		/// pieces are dropped and spaces are trimmed, so "red\r\n green ,\r\n\r\nblue" becomes
		/// "red, green, blue".
		/// </summary>
		private int CheckItemString(ref string str)
		{
			String str1 = "";
	
		    string[] splitdata = str.Split('\r', ',', '\n');
		    int count = splitdata.Length;
		    if (count > 0)
		    {
		        int idx = 0;
		        for (int i = 0; i < count; i++)
		        {
                    if (!String.IsNullOrWhiteSpace(splitdata[i]))
		            {
		                if (idx > 0)
		                    str1 += ", ";

                        str1 += splitdata[i].Trim(' ');
		                idx++;
		            }
		        }
		    }
		    else
		    {
		        str1 = str;
		    }
		    String str2 = "";
            // Splits on the two-character sequence CR LF and joins the non-empty parts with ", ".
            // The split above already removed every CR and LF, so the first pass takes the whole
            // string. HclRight with a negative count then empties str1 and the loop ends; an empty
            // str1 yields an empty result.
            while (true)
            {
                String str3 = HclSpanExcluding(ref str1, "\r\n");
                str1 = HclRight(str1, str1.Length - str3.Length - 2);
                str3.Trim();
                if (str3.Length > 0)
                   str2 += str3;
                if (str1.Equals(""))
                   break;

                if (str3.Length > 0)
                    str2 += ", ";
            }
            str = str2;
            if (str.Equals(""))
            {
                return ErrorEmptyItem;
            }
            // Rejects the entry when GetFirstItemIndex finds the normalized text already in the
            // list.
            if (userDefindList.GetFirstItemIndex(str) != -1)
            {
                return ErrorSameItem;
            }
			return 0;
		}

        /// <summary>
        /// Returns the part of s before the first occurrence of the whole string lpszCharSet, or
        /// all of s when it does not occur; s itself is not modified. For "ab\r\ncd" and "\r\n" the
        /// result is "ab".
        /// </summary>
        private String HclSpanExcluding(ref String s, String lpszCharSet)
        {
            int cnt = 0;
            cnt = s.IndexOf(lpszCharSet);
            if ((cnt != -1) && (cnt != (s.Length - 1)))
                return s.Substring(0, cnt);
            else
                return s;
        }

        /// <summary>
        /// Returns the last cnt characters of str: an empty string for a negative cnt, and str
        /// unchanged when cnt reaches its length. For example, HclRight("ab\r\ncd", 2) is "cd".
        /// </summary>
        private String HclRight(String str, int cnt)
        {
            if (cnt < 0)
                return str.Substring(0, 0);
            if (cnt >= str.Length)
                return str;
            return str.Substring(str.Length - cnt);
        }

        protected override void OnOK()
        {
            // Only a real entry, not the placeholder, is reported as the selection, stored with
            // its displayed ", " separators.
            int index = userDefindList.SelectedIndex;
            if (index > 0)
            {
                Hnc.Controls.Widgets.Data item = userDefindList.GetItemAt(index);
                String itemText = item.Caption;
                Set.SetString(SelectedOptionParamId, itemText);
            }

            // Rewrites the whole stored array from the list, resized to one less than the list to
            // skip the placeholder. List item i goes to slot i - 1 with separators narrowed back,
            // so [placeholder, "red, green", "blue"] stores "red,green" and "blue".
            HncParameterSetModule.HncParameterArray customList = Set.GetItemArray(UserDefinedListParamId);
			int count = userDefindList.ItemsCount;
			customList.SetCount(count - 1);
            for (int i = 1; i < count; i++)
            {
                Hnc.Controls.Widgets.Data item = userDefindList.GetItemAt(i);
                String itemText = item.Caption;
                itemText = itemText.Replace(", ", ",");
                customList.SetString(i - 1, itemText);
            }
            // Stored as an int of the IntValueType kind: 1 if the list was edited, otherwise 0.
            Set.SetInt(ChangedParamId, IntValueType, isChanged ? 1 : 0);

			base.OnOK();
		}
		#endregion
    }
}
