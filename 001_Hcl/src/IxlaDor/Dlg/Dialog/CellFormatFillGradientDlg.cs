/*
 * Lets the user pick a two-color gradient fill for cells. A radio group chooses one of six shading
 * styles, a two-column image list shows that style's variants, and a preview shows the chosen
 * variant. Starting colors and variant come from a parameter set that the dialog creates and
 * disposes itself. The current choice lives in GradientIndex, ShadingSelectedIndex and the
 * GradientColors map, and every color or style change redraws the variant thumbnails and the
 * preview. Controls are located in InitCtrl before InitData fills them, and the caller reads the
 * result through GetGradientInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Foundation.Interface;

using HncOfficeModule;
using HncParameterSetModule;
using HncHyperLinkModule;

using Hcl.Dialog;
using Hcl.Define;
using Hcl.Dialog.User;
using Hcl.Dialog.Receiver;
using Hcl.Widgets;

using HclAppModule;

namespace IxlaDor.Dlg.Dialog
{
	class CellFormatFillGradientDlg : Hcl.Dialog.HclParameterSetDlg
	{
		HncParameterSetModule.HncParameterSet GradientSet;
		ColorButton FirstColor;
		ColorPicker FirstColorPicker;
		ColorButton SecondColor;
		ColorPicker SecondColorPicker;
		Radio ShadingStyles;
		PatternPreview SamplePreview;
		/// <summary>
		/// Position in the shading radio group. Elsewhere it is cast straight to ShadingStyle, so
		/// the radio order must match that enum.
		/// </summary>
		int ShadingSelectedIndex;
		/// <summary>
		/// Selected variant number, normally 0 to 16. The list, the preview and GetGradientInfo all
		/// share it.
		/// </summary>
		int GradientIndex;
		/// <summary>
		/// Keyed by the ColorIndex values 0 and 1, and passed whole to the thumbnail renderer and
		/// to the preview.
		/// </summary>
		Dictionary<int, uint> GradientColors;
		public CellFormatFillGradientDlg(Hnc.Controls.Engine engine, HncParameterSetModule.HncParameterSet Set, HclMarker marker)
			: base(engine, "hcell_cell_format_fill_gradient_dlg.xml")
		{
			// The dialog reads its starting values only from GradientSet, which it creates here
			// and frees in Dispose.
			GradientSet = new HncParameterSet(1098);
			Set.Clone(GradientSet);
			Marker = marker;
		}

		protected override void OnInitDialog()
		{
			// Base setup runs first. Controls must then be found before InitData writes to them,
			// so swapping InitCtrl and InitData would dereference null controls.
			base.OnInitDialog();

			InitCtrl();
			InitData();
		}

		void InitCtrl()
		{
			// 선내부설정 - 그러데이션
			FirstColor = this.Find("IDC_GradientFirstColor", true) as ColorButton;
			FirstColorPicker = this.Find("IDC_ColorPicker_GradientFirst", true) as ColorPicker;
			// Both pickers share OnColorChanged, which tells them apart by their Id.
			FirstColorPicker.CurrentColorChanged += new EventHandler(OnColorChanged);
			SecondColor = this.Find("IDC_GradientSecondColor", true) as ColorButton;
			SecondColorPicker = this.Find("IDC_ColorPicker_GradientSecond", true) as ColorPicker;
			SecondColorPicker.CurrentColorChanged += new EventHandler(OnColorChanged);
			ShadingStyles = this.Find("IDC_Gradient_ShadingStyles", true) as Radio;
			ShadingStyles.Commanding += new System.EventHandler(OnShadingStylesClicked);
			// This panel must be found before InitColorList runs, because that method adds the
			// list into it.
			GradientVariantsPanel = this.Find("IDC_GradientVariantsPanel", true) as Linear;
			SamplePreview = this.Find("IDC_Gradient_Preview", true) as PatternPreview;
			SamplePreview.Marker = Marker;

			InitColorList();
		}

		List<int> GradientTypeList = new List<int>();
		Linear GradientVariantsPanel;
		List GradientListControl;

		void InitColorList()
		{
			GradientListControl = List.Create(this.Engine);
			// The list has two fixed columns in a 160 by 160 box with vertical scrolling off. The
			// largest set, the four corner variants, fills two rows of 60 by 60 thumbnails.
			GradientListControl.ColCount = 2;
			GradientListControl.IsFixColCount = true;
			GradientListControl.ContainerType = ContainerType.Internal;
			GradientListControl.Style = ListItemStyle.Image;
			GradientListControl.Commanding += GradientList_Commanding;
			GradientListControl.Width = 160;
			GradientListControl.Height = 160;
			GradientListControl.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled;
			GradientVariantsPanel.Add(GradientListControl);
		}

		void InitData()
		{
			// Fallback colors, used when the set has no entry 100 or 101.
			uint firstColor = 16777215;
			uint secondColor = 4292189019;
			ShadingSelectedIndex = 0;
			// When entry 98 exists, its stored variant is kept. For example, 13 maps through
			// GetShadingIndex to FromCorner, so the list shows 12 to 15 and the preview shows 13.
			// Without it, GradientIndex keeps its default 0, the first horizontal variant.
			if (GradientSet.ItemExist(98) == true)
			{
				GradientIndex = GradientSet.GetInt(98);
				ShadingSelectedIndex = GetShadingIndex(GradientIndex);
			}
			else{
				GradientTypeList.Add(0);
				GradientTypeList.Add(1);
				GradientTypeList.Add(2);
			}
			if (GradientSet.ItemExist(100) == true)
				firstColor = (uint)GradientSet.GetInt(100);
			if (GradientSet.ItemExist(101) == true)
				secondColor = (uint)GradientSet.GetInt(101);
			GradientColors = new Dictionary<int, uint>();
			// Each color goes to both the picker and its button, and the same values seed the map
			// that later drives rendering.
			FirstColorPicker.CurrentColor = new ColorInfo(HclUtil.IntToColor(firstColor));
			FirstColor.ColorInfo = new ColorInfo(HclUtil.IntToColor(firstColor));
			SecondColorPicker.CurrentColor = new ColorInfo(HclUtil.IntToColor(secondColor));
			SecondColor.ColorInfo = new ColorInfo(HclUtil.IntToColor(secondColor));
			GradientColors.Add((int)ColorIndex.FirstColor, firstColor);
			GradientColors.Add((int)ColorIndex.SecondColor, secondColor);

			ShadingStyles.SelectedIndex = ShadingSelectedIndex;
			// The return value is ignored here, so the stored variant survives instead of being
			// reset to the style's first variant.
			UpdateGradientVariants();
			UpdateGradientPreview(GradientIndex);
		}

		void GradientList_Commanding(object sender, EventArgs e)
		{
			List list = sender as List;
			if (list != null)
			{
				// The variant number stored with each item in UpdateGradientVariants is read back
				// here to drive the preview.
				GradientIndex = (int)list.SelectedItem.Tag;
				UpdateGradientPreview(GradientIndex);
			}
		}

		bool disposed = false;
		protected override void Dispose(bool disposing)
		{
			// This guard lets Dispose be called twice without disposing the controls again.
			if (disposed == true) return;

			if (disposing == true)
			{
				if(FirstColor != null)
				{
					FirstColor.Dispose();
					FirstColor = null;
				}
				if (FirstColorPicker != null)
				{
					// Handlers are detached before each control is disposed, so no callback
					// reaches a disposed picker.
					FirstColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
					FirstColorPicker.Dispose();
					FirstColorPicker = null;
				}
				if (SecondColor != null)
				{
					SecondColor.Dispose();
					SecondColor = null;
				}
				if (SecondColorPicker != null)
				{
					SecondColorPicker.CurrentColorChanged -= new EventHandler(OnColorChanged);
					SecondColorPicker.Dispose();
					SecondColorPicker = null;
				}
				if (ShadingStyles != null)
				{
					ShadingStyles.Commanding -= new System.EventHandler(OnShadingStylesClicked);
					ShadingStyles.Dispose();
					ShadingStyles = null;
				}
				if (GradientListControl != null)
				{
					GradientListControl.Commanding -= GradientList_Commanding;
					GradientListControl.Dispose();
					GradientListControl = null;
				}
				if (SamplePreview != null)
				{
					SamplePreview.Dispose();
					SamplePreview = null;
				}
				// GradientSet is owned by this dialog because it was created in the constructor.
				GradientSet.Dispose();
			}
			base.Dispose(disposing);
			disposed = true;
		}

		protected override void OnOK()
		{
			base.OnOK();
			// 파라미터를 넘겨주는 부분이 없는 것으로 보임.
		}

		/// <summary>
		/// colors receives the live dictionary rather than a snapshot, so color changes made later
		/// in the dialog show through the caller's reference.
		/// </summary>
		public void GetGradientInfo(ref int index, ref Dictionary<int, uint> colors)
		{
			index = GradientIndex;
			colors = GradientColors;
		}

		private enum ColorIndex
		{
			FirstColor,
			SecondColor
		}

		/// <summary>
		/// The order follows the radio group positions, because OnShadingStylesClicked casts
		/// SelectedIndex directly to this type.
		/// </summary>
		private enum ShadingStyle
		{
			Horizontal,
			Vertical,
			DiagonalUp,
			DiagonalDown,
			FromCorner,
			FromCenter
		}

		private void OnColorChanged(object sender, EventArgs e)
		{
			var vs = sender as ColorPicker;
			if (vs.Id == "IDC_ColorPicker_GradientFirst")
				GradientColors[(int)ColorIndex.FirstColor] = HclUtil.ColorToInt(((sender as ColorPicker).CurrentColor.Argb));
			else if (vs.Id == "IDC_ColorPicker_GradientSecond")
				GradientColors[(int)ColorIndex.SecondColor] = HclUtil.ColorToInt(((sender as ColorPicker).CurrentColor.Argb));
			// Thumbnails are redrawn with the new colors while the selected variant stays the
			// same.
			UpdateGradientVariants();
			UpdateGradientPreview(GradientIndex);
		}

		private void OnShadingStylesClicked(object sender, EventArgs e)
		{
			ShadingSelectedIndex = (sender as ISelectEditable).SelectedIndex;
			// Changing the style resets the selection to that style's first variant. For example,
			// DiagonalDown at position 3 gives variants 9 to 11 and sets GradientIndex to 9.
			GradientIndex = UpdateGradientVariants();
			UpdateGradientPreview(GradientIndex);
		}

		/// <summary>
		/// Maps a variant number back to its style position. The first four styles have three
		/// variants each, FromCorner has 12 to 15 and FromCenter has only 16. Any other number
		/// gives -1.
		/// </summary>
		private int GetShadingIndex(int index)
		{
			if (index >= 0 && index <= 2)
				return (int)ShadingStyle.Horizontal;
			if (index >= 3 && index <= 5)
				return (int)ShadingStyle.Vertical;
			if (index >= 6 && index <= 8)
				return (int)ShadingStyle.DiagonalUp;
			if (index >= 9 && index <= 11)
				return (int)ShadingStyle.DiagonalDown;
			if (index >= 12 && index <= 15)
				return (int)ShadingStyle.FromCorner;
			if (index == 16)
				return (int)ShadingStyle.FromCenter;
			return -1;
		}
		
		private int UpdateGradientVariants()
		{
			// A position that matches no enum value hits no case, which leaves the list empty and
			// returns -1.
			int newIndex = -1;
			GradientTypeList.Clear();
			switch ((ShadingStyle)ShadingSelectedIndex)
			{
				case ShadingStyle.Horizontal:
					GradientTypeList.Add(0);
					GradientTypeList.Add(1);
					GradientTypeList.Add(2);
					newIndex = 0;
					break;
				case ShadingStyle.Vertical:
					GradientTypeList.Add(3);
					GradientTypeList.Add(4);
					GradientTypeList.Add(5);
					newIndex = 3;
					break;
				case ShadingStyle.DiagonalUp:
					GradientTypeList.Add(6);
					GradientTypeList.Add(7);
					GradientTypeList.Add(8);
					newIndex = 6;
					break;
				case ShadingStyle.DiagonalDown:
					GradientTypeList.Add(9);
					GradientTypeList.Add(10);
					GradientTypeList.Add(11);
					newIndex = 9;
					break;
				case ShadingStyle.FromCorner:
					GradientTypeList.Add(12);
					GradientTypeList.Add(13);
					GradientTypeList.Add(14);
					GradientTypeList.Add(15);
					newIndex = 12;
					break;
				case ShadingStyle.FromCenter:
					GradientTypeList.Add(16);
					newIndex = 16;
					break;
			}
			// All old thumbnails are removed before the new set is rendered, so styles never mix
			// in the list.
			GradientListControl.RemoveAll();
			// Each thumbnail is rendered into a 60 by 60 box at the origin.
			Rect rt = new Rect(0.0, 0.0, 60.0, 60.0);
			int count = GradientTypeList.Count;
			for (int index = 0; index < count; ++index)
			{
				var hBitmap = DocProxy.GetGradientImage(rt.Left, rt.Top, rt.Right, rt.Bottom,
							(int)GradientTypeList[index], GradientColors);
				Image item = Image.CreateFromHBitmap(this.Engine, hBitmap);
				// The variant number is stored with each item so that a click can recover which
				// gradient it shows.
				Data data = new Data(null, item, (int)GradientTypeList[index]);
				GradientListControl.AddItem(data);
			}
			return newIndex;
		}

		private void UpdateGradientPreview(int type)
		{
			SamplePreview.GradientType = type;
			SamplePreview.SetGradient(GradientColors);
		}
	}
}
