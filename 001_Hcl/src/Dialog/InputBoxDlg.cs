/*
 * Shows a prompt with a single input field and returns the value entered. Prompt, initial input,
 * caption, position and input type come from Set entries when present, with a localized caption as
 * fallback. On OK the text and type go to the ExcuteInputValue handler, which decides whether the
 * input is accepted and hands back the result through its ref parameter; that result is stored
 * under ID_ReturnValue before the base OK runs. A rejection shows a message chosen by type and
 * keeps the dialog open.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hcl.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
	/// <summary>
	/// 문자열 입력 다이얼로그
	/// </summary>
	public class InputBoxDlg : HclRangePickableDlg
	{
		/// <summary>
		/// hcell_application_input_box.xml 컨트롤 ID
		/// </summary>
		public enum ItemId : int
		{
            /// <summary> </summary>
            None = -1,
			/// <summary>Prompt</summary>
			IDC_Prompt,
			/// <summary>입력값</summary>
			IDC_DefaultInput,
            /// <summary> </summary>
            ID_Title,
			/// <summary> </summary>
			ID_Left,
            /// <summary> </summary>
            ID_Top,
            /// <summary> </summary>
            ID_HelpFile,
            /// <summary> </summary>
            ID_HelpContextID,
			/// <summary> </summary>
			ID_Type,
			/// <summary> 입력값 </summary>
			ID_ReturnValue,
		};

		/// <summary>
		/// 문자열 입력 다이얼로그 데이터
		/// </summary>
        public enum SetId : int
        {
			/// <summary> </summary>
			Main,
		}

		#region 이벤트
        /// <summary>
        /// Invoked from OnOK with the entered text and type, so a handler must be attached before
        /// OK is pressed.
        /// </summary>
        public event ExcuteInputValueRef ExcuteInputValue;
		#endregion

        private PickRangePanel defaultInputWidget; //DataEntry

        private bool disposed;

        #region 생성자
        public InputBoxDlg(Engine engine)
            : base(engine, "hcell_application_input_box.xml")
        {
        }
        #endregion

        #region 생성자/소멸자
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }

        /// <summary>
        /// GetInvocationList returns a separate array, so removing each delegate inside the loop
        /// empties the event without disturbing the iteration.
        /// </summary>
        private void UnregisterEvent()
        {
            if (ExcuteInputValue != null)
            {
                foreach (var d in ExcuteInputValue.GetInvocationList())
                {
                    ExcuteInputValue -= d as ExcuteInputValueRef;
                }
            }
        }
        #endregion

        #region 호환성
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Prompt
            Label prompt = this.Find("IDC_Prompt", true) as Label;
            // SetId.Main has value 0, the same slot as ItemId.IDC_Prompt, so the prompt text comes
            // from that entry.
            if (prompt != null)
                Binder.BindText(prompt, this.Set, (int)SetId.Main);

            // DefaultInput
            defaultInputWidget = this.Find("IDC_DefaultInput", true) as PickRangePanel;
            if (defaultInputWidget != null)
            {
                Binder.BindEdit(defaultInputWidget, this.Set, (int)InputBoxDlg.ItemId.IDC_DefaultInput);

                // The range-picker button is hidden, leaving only the text box.
                defaultInputWidget.SetOption(this, 8);
                defaultInputWidget.GetPickRangeButton().Visibility = AttrType.Visibility.Collapsed;
            }

            // Title
            if (this.Set.ItemExist((int)ItemId.ID_Title))
            {
                // A stored title overrides the localized default caption.
                base.Caption = this.Set.GetString((int)ItemId.ID_Title);
            }
            else
            {
                base.Caption = this.Engine.StringManager.GetString("IDS_AUTOMATION_INPUT", ContainerType.Cell, false);
            }

            // Left
            if (this.Set.ItemExist((int)ItemId.ID_Left))
            {
                // Left and Top are stored as integers and applied only when present; otherwise the
                // base placement holds.
                base.Left = Convert.ToDouble(this.Set.GetInt((int)ItemId.ID_Left));
            }

            // Top
            if (this.Set.ItemExist((int)ItemId.ID_Top))
            {
                base.Top = Convert.ToDouble(this.Set.GetInt((int)ItemId.ID_Top));
            }

            if (this.Set.ItemExist((int)ItemId.ID_Type))
            {
                // Read in OnOK; stays -1 when no type was stored.
                type = this.Set.GetInt((int)ItemId.ID_Type);
            }
        }
        /// <summary>
        /// Set only in OnInitDialog, which therefore has to run before OnOK.
        /// </summary>
        private int type = -1;

        protected override void OnOK()
        {
            string defaultInput = "";
            if (defaultInputWidget != null)
            {
                defaultInput = defaultInputWidget.GetText();
            }

            // Empty input is refused before the handler is called.
            if (string.IsNullOrEmpty(defaultInput))
            {
                this.Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                return;
            }

            string returnValue = "";

            // A false return means rejection: type 1 reports a not-a-number message, and any other
            // type reports an invalid-reference message.
            if (!ExcuteInputValue(defaultInput, type, ref returnValue))
            {
                if (type == 1)
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_NotNumber");
                }
                else
                {
                    this.Engine.Framework.InfoMessageUsingKey("IDS_InvalidRef");
                }
                return;
            }

            // Holds whatever the handler wrote, or the empty string it started as.
            this.Set.SetString((int)ItemId.ID_ReturnValue, returnValue);

            base.OnOK();
        }
        #endregion

        /// <summary>
        /// Returns whether value is accepted for the given type; on success returnValue carries the
        /// result the dialog stores.
        /// </summary>
        public delegate bool ExcuteInputValueRef(string value, int type, ref string returnValue);
    }
}
