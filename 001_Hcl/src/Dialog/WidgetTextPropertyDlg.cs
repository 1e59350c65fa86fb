/*
 * Shows the property dialog for a text widget. It binds a single text edit to item 16544, and when
 * the parameter set holds item 16386 it adjusts the edit's layout before binding.
 */
using System;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using HclAppModule;
using Hcl.Widgets;

namespace Hcl.Dialog
{
	public class WidgetTextPropertyDlg : HclParameterSetDlg
	{
		#region Enum

		public enum SetId { Main = 0, }
		public enum ItemId
		{
			None = -1,
		}

		#endregion

		#region Constructor/Destructor

		public WidgetTextPropertyDlg(Engine engine) : base(engine, "hcell_widget_properties_text.xml")
		{
		}

		public WidgetTextPropertyDlg(Engine engine, HclMarker marker) : this(engine)
		{
			this.Marker = marker;
		}
		#endregion

		
		#region Method

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			///*********************************************************************/
			/// IDC_Edit_Text
			///********************************************************************/
			Edit text = this.Find("IDC_Edit_Text", true) as Edit;
			if (text != null)
			{
				// Multiline is turned on only when the value equals 4096, but the minimum height
				// is tripled whenever the item exists, whatever its value. Example: MinHeight 20
				// becomes 60.
				if (this.Set.ItemExist(16386))
				{
					// VTextAlign.Center:4096
					text.Multiline = this.Set.GetInt(16386) == 4096;
					text.MinHeight = text.MinHeight * 3;
				}
				Binder.BindEdit(text, this.Set, 16544, false);
			}
		}

		#endregion				
	}
}
