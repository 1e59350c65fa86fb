/*
 * Sets up the value-format and alignment parts of a cell format dialog. The fraction, exponent,
 * text, etc and user-defined init methods each show or hide editor controls, and the list-based
 * ones refill the shared dateTimeItemList. Each then writes the resulting format string into
 * ValueFormat().Format and calls UpdateDisplay. For user-defined formats, valFormatNum maps list
 * positions to format table indices, and FindValueFormatIndex and UpdateDeleteButton read that
 * map. The minus list builds negative-number sample captions from the locale, currency placement
 * and decimal digits, and BindingAlignmentTab finds alignment controls by id, binds them to Set
 * and attaches change handlers.
 */
using AttrType = Hnc.Controls.AttrType;
namespace Hcl.Dialog {
	using Hnc.Controls;
	using Hnc.Controls.Security;
	using Modules.Office;
	using Hcl.Api;
	using Hcl.Actor;
	using Hnc.Controls.Helper;
	using Hnc.Office.Common;
	using Hnc.Office.Dlg;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Ui;
	using System;
	
	
	/// <summary>
	/// 셀 서식 다이얼로그 컨트롤러
	/// </summary>
	public partial class ShowCellFormatDlg : HclParameterSetDlg {

		#region Fraction Format
		/// <summary>
		/// 분수 서식 리스트를 초기화합니다.
		/// </summary>
		private void InitFractionFormatList() {
			// The setup runs only when all four controls were found; otherwise the list and the
			// format are left as they were. Fraction formats reuse dateTimeItemList and hide the
			// user-defined editor and the add and delete buttons.
			if (userDefineEdit != null && dateTimeItemList != null && formatAddBtn != null && formatDelBtn != null) {
				userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
				formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
				formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
				dateTimeItemList.RemoveAll();
				string formatString = Engine.StringManager.GetString("IDS_FORMAT_FRACTION", false);
				// The resource string holds the choices separated by ';', and each piece becomes
				// one item, so "a;b;c" gives items at positions 0 to 2.
				string[] strFormat = formatString.Split(';');
				foreach (string str in strFormat) {
					Data data = new Data();
					data.Caption = str;
					dateTimeItemList.AddItem(data);
				}
				// A FormatIndex kept from another category can exceed the new list; with 3 items a
				// stored index of 5 is reset to 0, so the selection below stays in range.
				if (ValueFormat().FormatIndex >= dateTimeItemList.ItemsCount) {
					ValueFormat().FormatIndex = 0;
				}
				dateTimeItemList.SelectedIndex = ValueFormat().FormatIndex;
				// The format string is derived from the selected position, so the selection must
				// be set before this call.
				UpdateFractionFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// 분수 서식 문자열을 업데이트 합니다.
		/// </summary>
		private void UpdateFractionFormatString() {
			// Reads SelectedIndex, so it relies on InitFractionFormatList having set a valid
			// selection first.
			string newFormat = ValueFormat().GetFractionFormatString(dateTimeItemList.SelectedIndex);
			ValueFormat().Format = newFormat;
		}
		#endregion

		#region Science Format
		/// <summary>
		/// 지수 서식 리스트를 초기화 합니다.
		/// </summary>
		private void InitExponentFormatList() {
			// Exponent formats fill no list; they only hide the comma check, the symbol label and
			// combo, the number list label and the minus list.
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null) {
				commaCheck.Visibility = AttrType.Visibility.Collapsed;
				symbolLabel.Visibility = AttrType.Visibility.Collapsed;
				symbolCombo.Visibility = AttrType.Visibility.Collapsed;
				numListLabel.Visibility = AttrType.Visibility.Collapsed;
				minusItemList.Visibility = AttrType.Visibility.Collapsed;
				UpdateExponentFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// 지수 서식 문자열을 업데이트 합니다.
		/// </summary>
		private void UpdateExponentFormatString() {
			// The exponent string depends only on the decimal place count from fractionPointSpin,
			// converted with an int cast.
			string newFormat = ValueFormat().GetExponentFormatString((int)fractionPointSpin.CurValue);
			ValueFormat().Format = newFormat;
		}
		#endregion

		#region Text Format
		/// <summary>
		/// 텍스트 서식 리스트를 초기화 합니다.
		/// </summary>
		private void InitTextFormatList() {
			// The text format path runs only if this label is found, and the label then shows the
			// explanatory string.
			Label label = this.Find("IDC_General_TextLabel", true) as Label;
			if (label != null) {
				label.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainText", false);
				UpdateStringFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// 텍스트 서식 문자열을 업데이트 합니다.
		/// </summary>
		private void UpdateStringFormatString() {
			string newFormat = ValueFormat().GetStringFormatString();
			ValueFormat().Format = newFormat;
		}
		#endregion

		#region Etc Format
		/// <summary>
		/// 기타 서식 리스트를 초기화 합니다.
		/// </summary>
		private void InitEtcFormatList() {
			// Same steps as the fraction path, but the choices come from IDS_FORMAT_ETC and the
			// format from GetEtcFormatString.
			if (userDefineEdit != null && dateTimeItemList != null && formatAddBtn != null && formatDelBtn != null) {
				userDefineEdit.Visibility = AttrType.Visibility.Collapsed;
				formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
				formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
				dateTimeItemList.RemoveAll();
				string formatString = Engine.StringManager.GetString("IDS_FORMAT_ETC", false);
				string[] strFormat = formatString.Split(';');
				foreach (string str in strFormat) {
					Data data = new Data();
					data.Caption = str;
					dateTimeItemList.AddItem(data);
				}
				// Resets a stored index that is too large for the etc list, as in the fraction
				// path.
				if (ValueFormat().FormatIndex >= dateTimeItemList.ItemsCount) {
					ValueFormat().FormatIndex = 0;
				}
				dateTimeItemList.SelectedIndex = ValueFormat().FormatIndex;
				UpdateEtcFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// 기타 서식 문자열을 업데이트 합니다.
		/// </summary>
		private void UpdateEtcFormatString() {
			string newFormat = ValueFormat().GetEtcFormatString(dateTimeItemList.SelectedIndex);
			ValueFormat().Format = newFormat;
		}
		#endregion

		#region UserDefine Format
		/// <summary>
		/// 사용자 정의 서식 리스트를 초기화 합니다.
		/// </summary>
		private void InitUserDefineFormatList() {
			// User-defined formats show the editor, while the add and delete buttons stay
			// collapsed.
			if (userDefineEdit != null && dateTimeItemList != null && formatAddBtn != null && formatDelBtn != null) {
				userDefineEdit.Visibility = AttrType.Visibility.Visible;
				formatAddBtn.Visibility = AttrType.Visibility.Collapsed;
				formatDelBtn.Visibility = AttrType.Visibility.Collapsed;
				dateTimeItemList.RemoveAll();
				// valFormatNum is rebuilt together with the list: each key is a list position and
				// each value the index in ValueFormat's table.
				valFormatNum.Clear();
				int nrFormats = ValueFormat().GetValueFormats();
				int index = 0;
				for (int i = 0; i < nrFormats; i++) {
					string strValue = "";
					// Entries for which GetValueFormat returns false are skipped, and index
					// advances only for added items, so positions and table indices can differ: if
					// entry 1 of 3 fails, positions 0 and 1 map to table indices 0 and 2.
					if (ValueFormat().GetValueFormat(i, ref strValue)) {
						Data data = new Data();
						data.Caption = strValue;
						dateTimeItemList.AddItem(data);
						valFormatNum.Add(index++, (ulong)i);
					}
				}

				// Check if current format is already in user format
				if (ValueFormat().FindValueFormat(ValueFormat().Format) == -1) {  // Not found
					// A current format missing from the table is appended as the last item and
					// mapped to NOT_INSERTED_YET, which lets FindValueFormatIndex select it.
					Data data = new Data();
					data.Caption = ValueFormat().Format;
					dateTimeItemList.AddItem(data);
					valFormatNum.Add(index, NOT_INSERTED_YET);
				}

				// Must follow the complete filling of valFormatNum, since FindValueFormatIndex and
				// UpdateDeleteButton both read the map.
				dateTimeItemList.SelectedIndex = FindValueFormatIndex();
				UpdateUserDefineFormatString();
				UpdateDeleteButton();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// 사용자 정의 서식 인덱스를 확인 합니다.
		/// </summary>
		/// <returns>사용자 정의 서식 인덱스</returns>
		private int FindValueFormatIndex() {
			int index = ValueFormat().FindValueFormat(ValueFormat().Format);
			
			// A -1 lookup means the current format was appended last by InitUserDefineFormatList,
			// so the last item is selected. Otherwise the table index is mapped to its list position.
			if (index == -1)
				return dateTimeItemList.ItemsCount - 1;
			
			// For a found format, the positions are scanned for its table index; in the example
			// above, table index 2 is at position 1, so 1 is returned.
			for (int pos = 0; pos < dateTimeItemList.ItemsCount; pos++) {
				if (valFormatNum[pos] == (ulong)index)
					return pos;
			}
			
			// Falls back to the first item when the table index is not in the map, for example
			// when GetValueFormat failed for that entry.
			return 0;
		}

		/// <summary>
		/// 사용자 정의 서식 문자열을 업데이트 합니다.
		/// </summary>
		private void UpdateUserDefineFormatString() {
			// The caption of the selected item becomes the format; for the appended item this is
			// the current format itself, so the format is unchanged.
			string newFormat = dateTimeItemList.GetItemAt(dateTimeItemList.SelectedIndex).Caption;
			ValueFormat().Format = newFormat;
		}

		/// <summary>
		/// 사용자 정의 서식 버튼을 업데이트 합니다.
		/// </summary>
		private void UpdateDeleteButton() {
			int nrSelected = dateTimeItemList.SelectedIndex;
			// Indexes the map by the selected position, so a selection must exist and be mapped.
			// Delete stays disabled for code -1 or any code below kNrDefValFormats, so only table
			// entries at or above that count can be deleted.
			int nrSelectCode = (int)valFormatNum[nrSelected];
			if (deleteButton != null) {
				if (nrSelectCode == -1 || nrSelectCode < kNrDefValFormats) {
					deleteButton.IsEnabled = false;
				}
				else {
					deleteButton.IsEnabled = true;
				}
			}
		}
		#endregion

		#region Number Format (minesItemList)
		/// <summary>
		/// 마이너스 리스트를 초기화 합니다.
		/// </summary>
		private void InitMinusList(string sBase, bool isCurrency, string currencySymbol, bool isCurrencyFront, int minusPosition) {
			string sFraction = "";
			bool bRed = false;

			// Without the minus list there is nothing to build, and the other arguments are
			// ignored.
			if (minusItemList == null) {
				return;
			}
			minusItemList.RemoveAll();

			// The fraction suffix is computed once from the spin value and shared by every item.
			sFraction = MakeFractionPointString((int)fractionPointSpin.CurValue);
			// The item count depends on the locale and isCurrency, and it limits which cases of
			// the item builders are reached.
			for (int i = 0; i < GetItemCount(isCurrency); i++) {

				Data data = new Data();
				string sMinusItem = MakeMinusItem(i, sBase, currencySymbol, isCurrencyFront, sFraction, out bRed, minusPosition);
				data.Caption = sMinusItem;
				// bRed, set by the builder, picks the caption color so that red-sample items show
				// in red.
				if (bRed) {
					data.CaptionColor = System.Windows.Media.Brushes.Red;
				}
				else {
					data.CaptionColor = System.Windows.Media.Brushes.Black;
				}
				minusItemList.AddItem(data);
			}

			minusItemList.SelectedIndex = lastSelMinusIndex;
		}

		/// <summary>
		/// 숫자 갯수를 확인 합니다.
		/// </summary>
		private int GetItemCount(bool isCurrency) {
			int itemCount = 0;
			// The counts bound the index given to MakeMinusItem: Korean with 6 reaches case 5, and
			// 1041 without currency, with 7, is the only way to reach case 6 of the front builder.
			switch (ValueFormat().RegLocaldID) {
				case LOCALE_KOR:
					itemCount = 6;
					break;
				case 1028:
				case LOCALE_CHS:
					itemCount = 5;
					break;
				case 1041:
					itemCount = isCurrency ? 5 : 7;
					break;
				default:
					itemCount = 4;
					break;
			}
			return itemCount;
		}

		/// <summary>
		/// 서식 문자열의 소수점을 추가 합니다.
		/// </summary>
		private string MakeFractionPointString(int fractionPoint) {
			// The culture is built from the locale id and used only for its decimal separator.
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(ValueFormat().RegLocaldID);
			System.Globalization.NumberFormatInfo numberFormatInfo = cultureInfo.NumberFormat;
			string strResult = "";

			string numberStr = "9876543210";
			// Makes fractionPoint digits taken from the end of the digit string. For 3, 3 % 10 is
			// 3, giving "210" with no repeats, and then ".210" with a '.' separator. For 12 it
			// gives "10" plus one full "9876543210". For 0 the result is empty and no separator is
			// added.
			strResult = numberStr.Substring(numberStr.Length - (fractionPoint % 10), fractionPoint % 10);
			for (int i = 0; i < (fractionPoint / 10); i++) {
				strResult += numberStr;
			}

			if (strResult.Length > 0) {
				strResult = numberFormatInfo.NumberDecimalSeparator + strResult;
			}

			return strResult;
		}

		/// <summary>
		/// 음수 서식 리스트를 생성 합니다.
		/// </summary>
		private string MakeMinusItem(int index, string sBase, string currencySymbol, bool isCurrencyFront, string sFraction, out bool bRed, int minusPosition) {
			// Chooses the builder by where the currency symbol sits; every argument is passed
			// through unchanged.
			if (!isCurrencyFront) {
				return MakeBackCurrencyMinusItem(index, sBase, currencySymbol, isCurrencyFront, sFraction, out bRed, minusPosition);
			}
			else {
				return MakeFrontCurrencyMinusItem(index, sBase, currencySymbol, isCurrencyFront, sFraction, out bRed, minusPosition);
			}
		}

		/// <summary>
		/// 앞쪽 통화 서식에서 음수 리스트를 생성 합니다.
		/// </summary>
		private string MakeFrontCurrencyMinusItem(int index, string sBase, string currencySymbol, bool isCurrencyFront, string sFraction, out bool bRed, int minusPosition) {
			string strResult = "";
			bRed = false;

			// hasPreParen implies hasParenthesis; of the listed locales only LOCALE_ENU has
			// parentheses without the earlier parenthesized options.
			bool hasParenthesis = HasParenthesis();
			bool hasPreParen = HasPreParen();

			// With symbol "$", base "1,234" and fraction ".00" in a pre-paren locale: case 0 gives
			// red "($1,234.00)", case 1 the same in black, case 2 red "$1,234.00", and case 3
			// black "-$1,234.00" when minusPosition is 0. Elsewhere minusPosition 0 puts the sign
			// before the symbol and any other value puts it between the symbol and the digits.
			switch (index) {
				case 0:
					if (hasPreParen) {
						bRed = true;
						strResult = "(" + currencySymbol + sBase + sFraction + ")";
					}
					else {
						if (minusPosition == 0) {
							strResult = "-" + currencySymbol + sBase + sFraction;
						}
						else {
							strResult = currencySymbol + "-" + sBase + sFraction;
						}
					}
					break;
				case 1:
					if (hasPreParen) {
						strResult = "(" + currencySymbol + sBase + sFraction + ")";
					}
					else {
						bRed = true;
						strResult = currencySymbol + sBase + sFraction;
					}
					break;
				case 2:
					if (hasPreParen) {
						bRed = true;
						strResult = currencySymbol + sBase + sFraction;
					}
					else {
						if (hasParenthesis) {
							strResult = "(" + currencySymbol + sBase + sFraction + ")";
						}
						else {
							if (minusPosition == 0) {
								strResult = "-" + currencySymbol + sBase + sFraction;
							}
							else {
								strResult = currencySymbol + "-" + sBase + sFraction;
							}
						}
					}
					break;
				case 3:
					if (hasPreParen) {
						if (minusPosition == 0) {
							strResult = "-" + currencySymbol + sBase + sFraction;
						}
						else {
							strResult = currencySymbol + "-" + sBase + sFraction;
						}
					}
					else {
						bRed = true;
						if (hasParenthesis) {
							strResult = "(" + currencySymbol + sBase + sFraction + ")";
						}
						else {
							if (minusPosition == 0) {
								strResult = "-" + currencySymbol + sBase + sFraction;
							}
							else {
								strResult = currencySymbol + "-" + sBase + sFraction;
							}
						}
					}
					break;
				case 4:
					bRed = true;
					if (minusPosition == 0) {
						strResult = "-" + currencySymbol + sBase + sFraction;
					}
					else {
						strResult = currencySymbol + "-" + sBase + sFraction;
					}
					break;
				// Case 5 is red only for the Korean locale, and case 6 is reached only when the
				// item count is 7.
				case 5:
					if (ValueFormat().RegLocaldID == LOCALE_KOR)
						bRed = true;

					strResult = "△" + currencySymbol + sBase + sFraction;
					break;
				case 6:
					strResult = "▲" + currencySymbol + sBase + sFraction;
					break;
			}
			// An index outside the handled cases returns an empty caption with bRed false.
			return strResult;
		}

		/// <summary>
		/// 뒤쪽 통화 서식의 음수 리스트를 생성합니다.
		/// </summary>
		private string MakeBackCurrencyMinusItem(int index, string sBase, string currencySymbol, bool isCurrencyFront, string sFraction, out bool bRed, int minusPosition) {
			// Puts the symbol after the digits with a space. In cases 3 and 4, minusPosition 1
			// puts the sign in front, and any other value puts it between the fraction and the
			// symbol in place of the space, for example "1,234.00-kr". Index 6 returns an empty
			// string.
			string strResult = "";
			bRed = false;
			switch (index) {
				case 0:
					bRed = true;
					strResult = "(" + sBase + sFraction + " " + currencySymbol + ")";
					break;
				case 1:
					strResult = "(" + sBase + sFraction + " " + currencySymbol + ")";
					break;
				case 2:
					bRed = true;
					strResult = sBase + sFraction + " " + currencySymbol;
					break;
				case 3:
					if (minusPosition == 1) {
						strResult = "-" + sBase + sFraction + " " + currencySymbol;
					}
					else {
						strResult = sBase + sFraction + "-" + currencySymbol;
					}
					break;
				case 4:
					bRed = true;
					if (minusPosition == 1) {
						strResult = "-" + sBase + sFraction + " " + currencySymbol;
					}
					else {
						strResult = sBase + sFraction + "-" + currencySymbol;
					}
					break;
				case 5:
					bRed = true;
					strResult = "△" + sBase + sFraction + " " + currencySymbol;
					break;
			}
			return strResult;
		}

		/// <summary>
		/// 괄호 사용유무 확인
		/// </summary>
		private bool HasParenthesis() {
			// Locales listed here offer parenthesized negatives; every other locale gets only the
			// minus-sign, plain and triangle forms.
			switch (ValueFormat().RegLocaldID) {
				case 1028:
				case LOCALE_ENU:
				case 1041:
				case LOCALE_KOR:
				case LOCALE_CHS:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Narrows HasParenthesis by excluding LOCALE_ENU, which moves parenthesized items to the
		/// first positions of the front-currency list.
		/// </summary>
		private bool HasPreParen() {
			if (HasParenthesis()) {
				switch (ValueFormat().RegLocaldID) {
					case 1028:
					case 1041:
					case LOCALE_KOR:
					case LOCALE_CHS:
						return true;
					default:
						return false;
				}
			}
			return false;
		}
		#endregion

		#region Alignment
		/// <summary>
		/// 셀 서식에서 사용되는 콤보박스를 바인드 합니다.
		/// </summary>
		private void BindingAlignmentTab() {
			// Each control is bound and given its handler only if the lookup finds it and it
			// implements the cast interface; missing controls are skipped.
			h_AlignmentCombo = this.Find("IDC_H_AlignmentCombo", true) as ISelectEditable;
			if (h_AlignmentCombo != null) {
				Binder.BindSelect(h_AlignmentCombo, Set, 18, 4);
				h_AlignmentCombo.Commanding += new System.EventHandler(OnHoriAlignCombo);
			}

			v_AlignmentCombo = this.Find("IDC_V_AlignmentCombo", true) as ISelectEditable;
			if (v_AlignmentCombo != null) {
				Binder.BindSelect(v_AlignmentCombo, Set, 19, 4);
				v_AlignmentCombo.Commanding += new System.EventHandler(OnChanged);
			}

			wordWrapCheck = this.Find("IDC_WordWrapCheck", true) as ICheckable;
			if (wordWrapCheck != null) {
				Binder.BindCheck(wordWrapCheck, Set, 20, true);
				wordWrapCheck.Commanding += new System.EventHandler(OnWordWrap);
			}

			fitInfoCellCheck = this.Find("IDC_FitIntoCellCheck", true) as ICheckable;
			if (fitInfoCellCheck != null) {
				Binder.BindCheck(fitInfoCellCheck, Set, 21, true);
				fitInfoCellCheck.Commanding += new System.EventHandler(OnChanged);
			}

			mergeCellCheck = this.Find("IDC_MergeCellCheck", true) as ICheckable;
			if (mergeCellCheck != null) {
				Binder.BindCheck(mergeCellCheck, Set, 22, true);
				mergeCellCheck.Commanding += new System.EventHandler(OnChanged);
			}

			leftMarginSpin = this.Find("IDC_LeftMarginSpin", true) as INumberEditable;
			if (leftMarginSpin != null) {
				// After binding, the control is cast to Spin to limit the margin to
				// 0..Alignment().ColWidth in character units, so the found control must be a Spin.
				Binder.BindNumberEdit(leftMarginSpin, Set, 23, 4);
				(leftMarginSpin as Spin).Min = 0;
				(leftMarginSpin as Spin).Max = Alignment().ColWidth;
				(leftMarginSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				leftMarginSpin.Commanding += new System.EventHandler(OnChangeLeftMargin);
			}

			rightMarginSpin = this.Find("IDC_RightMarginSpin", true) as INumberEditable;
			if (rightMarginSpin != null) {
				// The right margin has the same 0..ColWidth bound as the left margin.
				Binder.BindNumberEdit(rightMarginSpin, Set, 24, 4);
				(rightMarginSpin as Spin).Min = 0;
				(rightMarginSpin as Spin).Max = Alignment().ColWidth;
				(rightMarginSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				rightMarginSpin.Commanding += new System.EventHandler(OnChangeRightMargin);
			}

			indentationRadio = this.Find("IDC_IndentationRadio", true) as ISelectEditable;
			if (indentationRadio != null) {
				Binder.BindSelect(indentationRadio, Set, 25, 5);
				indentationRadio.Commanding += new System.EventHandler(OnChangeIndentationRadio);
			}

			indentationSpin = this.Find("IDC_IndentationSpin", true) as INumberEditable;
			if (indentationSpin != null) {
				// Indentation, like the paragraph top and bottom spins below, is bounded by
				// Alignment().BlockHeight rather than the column width.
				Binder.BindNumberEdit(indentationSpin, Set, 26, 4);
				(indentationSpin as Spin).Min = 0;
				(indentationSpin as Spin).Max = Alignment().BlockHeight;
				(indentationSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				indentationSpin.Commanding += new System.EventHandler(OnChangeIndedtationSpin);
			}

			lineSpacingCombo = this.Find("IDC_LineSpacingCombo", true) as ISelectEditable;
			if (lineSpacingCombo != null) {
				Binder.BindSelect(lineSpacingCombo, Set, 27, 5);
				lineSpacingCombo.Commanding += new System.EventHandler(OnLineSpacingCombo);
			}

			lineSpacingSpin = this.Find("IDC_LineSpacingSpin", true) as INumberEditable;
			if (lineSpacingSpin != null) {
				// Line spacing gets only the character unit, with no Min or Max set here.
				Binder.BindNumberEdit(lineSpacingSpin, Set, 28, 4);
				(lineSpacingSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				lineSpacingSpin.Commanding += new System.EventHandler(OnChangeLineSpacing);
			}

			paraTopSpin = this.Find("IDC_ParaTopSpin", true) as INumberEditable;
			if (paraTopSpin != null) {
				Binder.BindNumberEdit(paraTopSpin, Set, 29, 4);
				(paraTopSpin as Spin).Min = 0;
				(paraTopSpin as Spin).Max = Alignment().BlockHeight;
				(paraTopSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				paraTopSpin.Commanding += new System.EventHandler(OnChangeParaTopSpacing);
			}

			paraBottomSpin = this.Find("IDC_ParaBottomSpin", true) as INumberEditable;
			if (paraBottomSpin != null) {
				Binder.BindNumberEdit(paraBottomSpin, Set, 30, 4);
				(paraBottomSpin as Spin).Min = 0;
				(paraBottomSpin as Spin).Max = Alignment().BlockHeight;
				(paraBottomSpin as Spin).Unit = Hnc.Controls.Native.UnitType.Character;
				paraBottomSpin.Commanding += new System.EventHandler(OnChangeParaBottomSpacing);
			}

			korUnitCombo = this.Find("IDC_KorUnitCombo", true) as ISelectEditable;
			if (korUnitCombo != null) {
				Binder.BindSelect(korUnitCombo, Set, 31, 6);
				korUnitCombo.Commanding += new System.EventHandler(OnKorUnitCombo);
			}

			engUnitCombo = this.Find("IDC_EngUnitCombo", true) as ISelectEditable;
			if (engUnitCombo != null) {
				Binder.BindSelect(engUnitCombo, Set, 32, 6);
				engUnitCombo.Commanding += new System.EventHandler(OnEnuUnitCombo);
			}

			minSpacingSpin = this.Find("IDC_MinSpacingSpin", true) as INumberEditable;
			if (minSpacingSpin != null) {
				// The minimum spacing and text rotation spins get no unit or bounds in this
				// method.
				Binder.BindNumberEdit(minSpacingSpin, Set, 33, 6);
				minSpacingSpin.Commanding += new System.EventHandler(OnChangeCondense);
			}

			readOrderRadio = this.Find("IDC_ReadOrderRadio", true) as ISelectEditable;
			if (readOrderRadio != null) {
				Binder.BindSelect(readOrderRadio, Set, 34, 6);
				readOrderRadio.Commanding += new System.EventHandler(OnChangeTextDirection);
			}

			textRotationSpin = this.Find("IDC_TextRotationSpin", true) as INumberEditable;
			if (textRotationSpin != null) {
				Binder.BindNumberEdit(textRotationSpin, Set, 35, 6);
				textRotationSpin.Commanding += new System.EventHandler(OnChangeTextRotation);
			}

			verticalTextCheck = this.Find("IDC_VerticalTextCheck", true) as ICheckable;
			if (verticalTextCheck != null) {
				// The vertical text check is not bound to Set; only its handler is attached.
				verticalTextCheck.Commanding += new System.EventHandler(OnChangeVerticalText);
			}
		}
		#endregion
	}
}
