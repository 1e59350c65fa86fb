/*
 * A parameter-set dialog, loaded from its XML layout, where the user picks a screen type and an
 * image format for copying as a picture. OnInitDialog finds the two selection widgets and binds
 * them to the set's items. It selects the first entry of each when the set holds no value for it,
 * and enables the format group only while the first screen type is chosen. Afterwards the
 * screen-type widget's Commanding handler keeps that group's enabled state in step. Dispose
 * detaches that handler and disposes the group box before base disposal.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl;
using Hcl.Widgets;
using HncEngineModule = Hnc.Controls.Engine;

namespace Hcl.Dialog
{
	public class CopyAsPictureDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Item ids in the parameter set: IDC_Type is 0 and IDC_Format is 1 after the cast passed
		/// to Binder, and None is -1.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_Type,
			IDC_Format,
		};

		public enum SetId
		{
			Main,
		};

		// Members
		private ISelectEditable screenTypeWidget;
		private GroupBox formatWidget;
		private ISelectEditable imageFormatWidget;
		private bool disposed;

		// Constructor
		public CopyAsPictureDlg(HncEngineModule engine) : base(engine, "hcell_copy_picture.xml") { }

		// Overriden
		protected override void Dispose(bool disposing)
		{
			// Guards against a second call, so the handler is detached and the group box disposed
			// only once.
			if (disposed) { return; }

			if (disposing)
			{
				UnregisterEvent();

				if (null != screenTypeWidget)
				{
					screenTypeWidget = null;
				}

				if (null != formatWidget)
				{
					formatWidget.Dispose();
					formatWidget = null;
				}

				if (null != imageFormatWidget)
				{
					imageFormatWidget = null;
				}
			}

			base.Dispose(disposing);

			disposed = true;
		}

		protected void UnregisterEvent()
		{
			if (null != screenTypeWidget)
			{
				screenTypeWidget.Commanding -= CopyAsPictureDlg_ScreenTypeWidget_Commanding;
			}
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Screen type ids
			screenTypeWidget = Find("IDC_Radio_ScreenType", true) as ISelectEditable;
			if (screenTypeWidget != null)
			{
				Binder.BindSelect(screenTypeWidget, Set, (int)ItemId.IDC_Type, 9);
				screenTypeWidget.Commanding += CopyAsPictureDlg_ScreenTypeWidget_Commanding;
			}

			// Format type ids
			formatWidget = Find("IDC_Group_Format", true) as GroupBox;

			imageFormatWidget = Find("IDC_Radio_ImageFormat", true) as ISelectEditable;
			if (imageFormatWidget != null)
			{
				Binder.BindSelect(imageFormatWidget, Set, (int)ItemId.IDC_Format, 9);
			}

			// Index 0 becomes the default only when the set has no stored screen type; otherwise
			// the bound widget is left as it is.
			if (!Set.ItemExist((int)ItemId.IDC_Type))
			{
				// Default : Copy drawing
				if (screenTypeWidget != null)
				{
					screenTypeWidget.SelectedIndex = 0;
				}
			}

			if (!Set.ItemExist((int)ItemId.IDC_Format))
			{
				if (imageFormatWidget != null)
				{
					imageFormatWidget.SelectedIndex = 0;
				}
			}

			if (formatWidget != null && screenTypeWidget != null)
			{
				// Drawing 을 선택하지 않은 경우 Disable
				formatWidget.IsEnabled = screenTypeWidget.SelectedIndex == 0;
			}
		}

		/// <summary>
		/// This handler is subscribed only when screenTypeWidget was found, so it can read that
		/// field without a null check; index 0 enables the format group and any other index
		/// disables it.
		/// </summary>
		private void CopyAsPictureDlg_ScreenTypeWidget_Commanding(System.Object sender, System.EventArgs e)
		{
			// Drawing 을 선택하지 않은 경우 Disable
			if (formatWidget != null)
			{
				// Drawing 을 선택하지 않은 경우 Disable
				formatWidget.IsEnabled = screenTypeWidget.SelectedIndex == 0;
			}
		}
	}
}
