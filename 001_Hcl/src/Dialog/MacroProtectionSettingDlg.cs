/*
 * Shows the macro security level as a radio selection and lists protected objects read from the
 * parameter set. Changes are reported to the host through the SecurityLevel and DeleteObject
 * callbacks rather than written to the set here. The level and the radio index are mirror images
 * of each other, converted in both directions by subtracting from 3. The object list is built in
 * OnInitDialog, and the public UpdateRegisteredObjectList rebuilds it from the set whenever it is
 * called.
 */
using System;
using System.Linq;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Foundation.Extensions;

namespace Hcl.Dialog
{
        internal class MacroProtectionSettingDlg : HclParameterSetDlg
        {

            public event Action<string, string> DeleteObject;                   // 등록된 오브젝트 삭제.
            public event Action<int> SecurityLevel;                             // 보안 레벨 bind

            public enum ItemId : int                                           // 대화 상자 아이템 ID
            {
                None = -1,
                IDC_Macro_Protection,
                IDC_ObjectList,                                                 // 보호된 오브젝트 목록.
                IDC_MacroRegisterDelet                                            // 오브젝트 삭제 버튼
            };

            public enum NameId : int                                            // 보호된 오브젝트 목록 컬럼 이름.
            {
                registeredObject,                                               // 등록된 오브젝트
                description                                                     // 설명.
            };

            public enum SetId : int
            {
                Main = 0,
            };

            /// <summary>
            /// The base for the mirror mapping between the stored level and the radio index.
            /// </summary>
            private const int SecurityLevelVal = 3;

            private const int WarnYesNo = 4;                                    // 예/아니오 메시지
            private const int WarnYes = 6;                                      // 예 선택

            private bool disposed;

            public MacroProtectionSettingDlg(Engine engine)
                : base(engine, "common_macro_protection_setting_dlg.xml")
            {
            }

            protected override void Dispose(bool disposing)
            {
                // Returns at once after the first full Dispose, so the callbacks are not disposed
                // twice.
                if (this.disposed) return;
                if (disposing)
                    UnregisterEvent();

                base.Dispose(disposing);
                this.disposed = true;
            }

            private void UnregisterEvent()
            {
                this.DeleteObject.Dispose();
                this.SecurityLevel.Dispose();
            }

            /// <summary>
            /// The mapping is its own inverse: a stored level of 1 selects index 2, and choosing
            /// index 0 reports level 3.
            /// </summary>
            private int ConvertSecurityLevel(int securityLevel)
            {
                return SecurityLevelVal - securityLevel;
            }

            protected override void OnInitDialog()
            {
                base.OnInitDialog();

                // The radio and the delete button are used without null checks, so both must exist
                // in the layout.
                var btnMacroProtection = this.Find("IDC_Macro_Protection", true) as Radio;
                ((ISelectable)btnMacroProtection).SelectedIndex = ConvertSecurityLevel((int)this.Set.GetUInt((uint)SetId.Main));
                btnMacroProtection.Commanding += this.OnChangeSelect;

                var btnMacroRegisterDelete = this.Find("IDC_MacroRegisterDelete", true) as Button;
                btnMacroRegisterDelete.Commanding += this.Delete;

                UpdateRegisteredObjectList();
            }

            /// <summary>
            /// 보호된 object 목록(ListView) 리스트를 갱신
            /// </summary>
            public void UpdateRegisteredObjectList()
            {
                var listView = this.Find("IDC_MacroProtectionName", true) as ListView;
                listView.Clear();
                // Each entry of the item array supplies one row, with string 0 as the object id
                // and string 1 as the description.
                var item = this.Set.GetItemArray((uint)ItemId.IDC_ObjectList);
                var count = item.GetCount();

                for (var i = 0; i < count; i++)
                {
                    var setItem = item.GetItemSet(i);
                    var id = setItem.GetString(0);
                    var desc = setItem.GetString(1);

                    listView.AddRow(new object[] { id, desc });
                }

                // The delete button is disabled when the list is empty and enabled otherwise.
                this.Find("IDC_MacroRegisterDelete", true).IsEnabled = count == 0 ? false : true;
            }

            private void Delete(object sender, EventArgs e)
            {
                var listView = this.Find("IDC_MacroProtectionName", true) as ListView;
                var selectedIndex = listView.SelectedIndexes;
                // With no selection nothing happens. With several rows selected, only the first is
                // used.
                if (!selectedIndex.Any()) return;
                var objId = listView.GetItem(selectedIndex[0], 0, false) as string;
                var description = listView.GetItem(selectedIndex[0], 1, false) as string;

                var title = base.Engine.StringManager.GetString("IDS_SCRMACRO_SECURITY_TITLE");

                var msg = base.Engine.StringManager.GetString("IDS_SCRMACRO_SECURITY_DELETE");
                var retVal = base.Engine.Framework.WarningMessage(msg, title, WarnYesNo);
                // DeleteObject is raised only when the user answers yes. The list is not refreshed
                // here.
                if (retVal == WarnYes)
                {
                    this.DeleteObject(objId, description);
                }
            }

            private void OnChangeSelect(object sender, EventArgs e)
            {
                // The sender is cast directly, so this handler must only be attached to a
                // selectable control such as the radio.
                var select = (ISelectable)sender;
                this.SecurityLevel(ConvertSecurityLevel(select.SelectedIndex));
            }
        }
}
