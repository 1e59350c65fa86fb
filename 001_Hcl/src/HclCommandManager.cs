using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Frame;

using HclEngineWrapper;
using HncOfficeModule;

namespace Hcl
{
    /// <summary>Action들에 대응하는 Command들을 정의하는 파일</summary>
    /// <remarks>Command 명: Action 명 (말줄임)</remarks>
    public sealed class HclCommandManager : IAppCommandManager, IAppDRMManager
    {
        #region IAppCommandManager Implementation

        /// <summary>
        /// Registers the first group of commands, looked up by name in the application's command
        /// table. Each Set call replaces all five fields of its command, so any later Set for the
        /// same name (in this method or InitDelayCommands) wins, whichever runs last.
        /// </summary>
        public void InitCommands()
        {
            // The short forms rely on Set's defaults: parameter set 0, no dialog name, update flag
            // -1, focus not returned to the main window.
            Set("Undo", 53505); /// 되돌리기
            Set("Redo", 53506); /// 다시실행
            Set("ToggleSelection", 45575); /// 전체 선택
            Set("Cut", 53507); /// 오려두기
            Set("Copy", 53508); /// 복사하기
            Set("Paste", 53509); /// 붙이기
            Set("CopyProperty", 53531); /// 서식복사

            // The full form passes action ID, parameter set ID, dialog name and update flag. The
            // two combo boxes share their parameter set and update flag with the font commands
            // that follow.
            Set("FontNameCombo", 53953, 8193, null, 497249); /// <글꼴>
            Set("FontSizeCombo", 53954, 8193, null, 497249); /// <크기>
            // Several commands share one action ID and parameter set but differ in dialog name.
            // For example, 53890 with parameter set 1098 appears here and again under
            // ShowCellFormatDlg and OtherBordersDlg. A lookup by action ID returns only one of
            // them.
            Set("FontDlg", 53890, 1098, "FontDlg", 497249); /// <글자 속성> 8181
            Set("Bold", 53955, 0, null, 497249); /// 진하게 CTRL+B
            Set("Italic", 53956, 0, null, 497249); /// 기울임꼴  CTRL+I
            Set("Underline", 53957, 0, null, 497249); /// 밑줄 CTRL+U
            Set("StrikeOut", 53965, 0, null, 497249); /// 취소선

            Set("TextShadow", 34056, 0, null, 497249); /// 그림자 효과 적용

            Set("ParaLeft", 53968, 0, null, 497249); /// 왼쪽 정렬 CTRL+[
            Set("ParaCenter", 53969, 0, null, 497249); /// 가운데 정렬 CTRL+{
            Set("ParaRight", 53970, 0, null, 497249); /// 오른쪽 정렬 CTRL+]

            Set("LineSpaceCombo", 53979, 0, null, 497249); /// <줄 간격>

            Set("DecreaseLeftMargin", 34172); /// 왼쪽 여백 줄이기 CTRL+Backspace
            Set("IncreaseLeftMargin", 34171); /// 왼쪽 여백 늘이기 CTRL+SHIFT+Backspace
            Set("StatusBarSlider", 55747); /// 표시 비율 조절

            Set("ContainsSelection", 45576); /// 선택 포함

            // A dialog name is passed through unchanged. Commands sharing one action ID can still
            // open different dialogs (FindDlg_HCell here, FindReplaceDlg_HCell below with the same
            // parameter set 1309).
            Set("FindDlg", 53569, 1309, "FindDlg_HCell"); /// 찾기
            // Only three arguments, so no dialog name is stored and the update flag falls back to
            // -1.
            Set("InsertPictureDlg", 45547, 2051); /// 그림 <넣기> 8184

            #region << 다른 대화창 없음.. >>
            // Names with no action ID keep ActionId -1. CheckExecute and CheckEnable then ask the
            // rights manager by command name and window handle instead of by ID.
            Set("LauncherNewDocument"); /// 새문서 열기 아이콘
            Set("LauncherContentsDownload"); /// 양식마당 아이콘 커맨드
            Set("LauncherNetfficeOpen"); /// 넷피스 불러오기 아이콘
            Set("LauncherNetfficeSave"); /// 넷피스 저장하기 아이콘

            Set("New", 53249); /// [새문서 열기 아이콘] <새 문서 열기> 8177, 1046

            Set("OpenDlg", 53253); /// [불러오기 아이콘][문서보관함][넷피스] <열기> 8178

            Set("PageDirectionVert", 53289); /// 세로 
            Set("PageDirectionHoriz", 53288); /// 가로 

            Set("ParaBoth", 34144); /// 양쪽 정렬
            Set("ParaDistribution", 34148); /// 배분 정렬

            Set("Preview", 53285, 1040); /// [편집화면 우측 하단 인쇄미리보기 버튼] 인쇄 미리 보기

            Set("PrintDlg", 53280, 1040, "PrintDlg"); /// <인쇄> 8176

            Set("RecentFileList", 53360); /// 최근 문서 목록

            Set("Save", 53256); /// [저장하기 아이콘][문서보관함][넷피스] <저장>

            Set("TextFillColor", 53982); /// <글자 색> - Text의 배경색

            // An explicit -1 has the same effect as omitting the ID. The command is treated as
            // having no engine action.
            Set("TitleBarViewLarge", -1); /// [넷피스 타이틀바 좌측 상단 아이콘]
            Set("TitleBarHelp", -1); /// [넷피스 타이틀바 우측 상단 도움말 버튼]

            Set("ZoomInc", 53720); /// 확대 CTRL+SHIFT+Home(MS식 단축키는 예외)
            Set("ZoomDec", 53718); /// 축소 CTRL+SHIFT+End(MS식 단축키는 예외)
            Set("ZoomDlg", 53716, 1081, "ZoomDlg_HCell"); /// <확대/축소> CTRL+Home(MS식 단축키는 예외)

            Set("ConvertCaseDlg", 53602, 1062, "ConvertCaseDlg"); /// <영문 전환> 9937
            Set("FindReplaceDlg", 53572, 1309, "FindReplaceDlg_HCell"); /// <찾아 바꾸기> CTRL+H
            Set("OfficeTalkWorkspace", -1); /// [업무도우미] <오피스톡>
            Set("ConvertHanjaDlg", 53796); /// [마우스우클릭][한글/한자 변환] <한글/한자 변환>
            Set("ConvertKoreanDlg", 53600, 1063, "ConvertKoreanDlg"); /// <한글 전환>

            Set("IntersectSelection", 45577); /// 선택 제외
            Set("InsertShapeList", 45571); /// [도형메뉴][도형]
            Set("InsertRowPrev", 53766); /// [편집화면 전체 우클릭메뉴][마우스우클릭] 행 추가
            Set("InsertColPrev", 53768); /// [편집화면 전체 우클릭메뉴][마우스우클릭] 열 추가
            Set("InsertColNext", 54014); /// [편집화면 전체 우클릭메뉴][마우스우클릭] 열 추가
            Set("InsertRowNext", 54013); /// [편집화면 전체 우클릭메뉴][마우스우클릭] 행 추가

            Set("RemoveCol", 53557); /// <열 삭제>
            Set("RemoveRow", 53558); /// <행 삭제>
            #endregion << 다른 대화창 없음.. >>

            #region 가 INSERT_CELL
            Set("AutoDataFilter", 54177); /// [데이터 메뉴][자동 필터]

            // Same action ID and parameter set as FontDlg. Only the dialog name tells the two
            // apart.
            Set("ShowCellFormatDlg", 53890, 1098, "ShowCellFormatDlg"); /// <셀 서식> 4999
            Set("CellFormatCombo", 54012); /// [셀 표시 형식 스타일 드랍다운]
            Set("CellFormatPercentStyle", 53898); /// [셀 표시 형식 스타일 %]

            Set("CellFormatCommaStyle", 53893); /// [셀 표시 형식 스타일 ,]  CTRL+SHIFT+1
            Set("IncDigit", 53900); /// [셀 표시 형식 1개 증가]
            Set("DecDigit", 53901); /// [셀 표시 형식 1개 감소]

            Set("WordWrap", 53980); /// 줄 바꿈
            Set("FunctionAutoSum", 53817); /// 열 영역의 합계 Alt+=

            Set("SystemCurrency", 34313); /// [셀 표시 형식 화폐단위 ￦] CTRL+SHIFT+4

            Set("CellBorder", 53904); /// [셀 테두리 드랍다운]
            // The dialog name InsertCellDlg is shared with InsertCellDlg and InsertPasteCellsDlg,
            // so these commands open the same dialog under different action IDs.
            Set("EditCellDlg", 53814, 1088, "InsertCellDlg"); /// 셀 편집 CTRL+Enter

            Set("FontUnderlineBottom", 53959); /// 밑줄 (아래 밑줄)
            Set("ParaTop", 53971); /// 위쪽 정렬
            Set("ParaMiddle", 53972); /// 가운데 정렬
            Set("ParaBottom", 53973); /// 아래 정렬

            Set("FitCell", 34150); /// 셀에 맞춤
            Set("CellStyleDlg", 53944, 1114, "CellStyleDlg"); /// <셀 스타일>

            Set("CellFillColor", 54784); /// <셀 채우기>

            Set("ConditionFormatStessGreaterDlg", 54557, 1135, "ConditionFormatStessGreaterDlg"); /// <보다 큼> 3954
            Set("InsertCellDlg", 53760, 1088, "InsertCellDlg"); /// [마우스우클릭][셀 추가] <셀 추가> UI 구조가 다름 QI4160
            Set("RemoveDlg", 53559, 1058, "RemoveDlg"); /// <삭제 종류> Ctrl+-, 9473 UI 구조가 다름 QI4161, Alt+k+d

            Set("RowHeightDlg", 53920, 1105, "RowHeightDlg"); /// <행 높이> 4161
            Set("RowHeightAutoFit", 53921); /// 행 높이 자동맞춤
            Set("HideRow", 53922); /// 행 숨기기 Ctrl+9
            Set("CancelHideRow", 53923); /// 행 숨기기 취소 Ctrl+Shift+9

            Set("RowHeightIncDecDlg", 53946, 1107, "RowHeightIncDecDlg"); /// <행 간격 조절> Alt+l+rr 

            Set("ColWidthDlg", 53924, 1106, "ColWidthDlg"); /// <열 너비> Alt+l+cw
            Set("ColWidthAutoFit", 53925); /// 열 너비 자동맞춤 Alt+l+aw
            Set("HideCol", 53926); /// 열 숨기기 Ctrl+0
            Set("CancelHideCol", 53927); /// 열 숨기기 취소 Ctrl+Shift+0
            Set("ColWidthStandardDlg", 53928, 1106, "ColWidthStandardDlg"); /// <표준 열 너비> Alt+l+dw

            Set("ColWidthIncDecDlg", 53947, 1107, "ColWidthIncDecDlg"); /// <열 간격 조절> Alt+l+ls

            Set("MoveCopySheetDlg", 53623, 1059, "MoveCopySheetDlg"); /// <시트 옮기기/복사> Alt+e+m Alt+m Alt+p+m

            Set("HideSheet", 53937); /// 시트 숨기기
            Set("CancelHideSheetDlg", 53938, 1218, "CancelHideSheetDlg"); /// <취소할 시트 숨기기>
            Set("MergeCell", 53974); /// 한 줄 병합 셀 상단 우클릭
            // Passing null explicitly gives the same stored value as omitting the dialog name.
            Set("SwitchCase", 53602, 1062, null); /// [마우스우클릭][영문 전환] UI 구조가 다름
            #endregion

            #region 가 TEXT_GROUP
            Set("TextEffectNone", 45743, 0, null, 33795); /// 글자 효과 없음

            Set("TextLeftToRight", 54398); /// 왼쪽에서 오른쪽으로 Alt+l+kl
            Set("TextRightToLeft", 54399); /// 오른쪽에서 왼쪽으로 Alt+l+lr

            Set("ToggleParaNumber", 34199); /// 문단 번호/글머리표
            #endregion

            #region 가 OBJECT_GROUP
            // Hex and decimal forms of the same value appear in this file. 0x8004 equals 32772,
            // used by the color list commands later.
            Set("FillColor", 45443, 0x8004, null, 1027); /// 채우기 색
            Set("OutlineColor", 45451, 0x8004, null, 1027); /// 윤곽선 색
            Set("DecreaseSpacing", 34072); /// 간격 줄이기
            Set("IncreaseSpacing", 34071); /// 간격 넓히기
            #endregion
        }

        /// <summary>
        /// Registers the remaining commands. A name also set in InitCommands (ColWidthDlg,
        /// ColWidthAutoFit) is overwritten with whatever is given here, including defaults for any
        /// argument left out.
        /// </summary>
        public void InitDelayCommands() // 지연해야 하거나, 않아도 되는 명령
        {
            #region 가 가능한 것
            #region 초기 함수 문서 열기
            // These pass updateFlag -1 explicitly, which is also the default. The stored result is
            // the same as the short form.
            Set("HWPTypeDocument", 53251, 0, null, -1); /// [양식마당][문서열기옵션][hwp]
            Set("HShowTypeDocument", 53252, 0, null, -1); /// [양식마당][문서열기옵션][hsp]
            Set("HWordTypeDocument", 35091, 0, null, -1); /// [양식마당][문서열기옵션][otl]
            #endregion

            #region 가 문서 보관함 
            Set("ConvertPDFToOfficeDlg", 53397); /// [마우스우클릭][PDF 형식 문서 저장] <PDF로 변환> UI 구조가 다름
            #endregion
            #region << SaveAsDlg >>
            Set("SaveAsDlg", 53258); /// [문서보관함][기타] <다른 이름으로 저장>
            Set("SaveAsPDFDlg", 53286); /// [문서보관함][PDF형식 문서로 저장] RunDlg
            #endregion

            #region << 인쇄 영역, 점자, 보내기 >>
            Set("SetPrintArea", 53273); /// [인쇄영역 설정]  지연
            Set("ClearPrintArea", 53274); /// [인쇄영역 해제]  지연
            Set("AddPrintArea", 53272); /// [인쇄영역 추가]  지연

            Set("Close", 53314); /// [종료버튼 우측시트 종료]

            Set("ConvertBrailleCode", 53299); /// <점자 전환>
            Set("ConvertBrailleSelected", 53298); /// < 선택부분 적용>
            Set("ConvertBrailleSettingDlg", 53300, 1794, "ConvertBrailleSettingDlg"); /// <점자/로마자 전환 설정>

            Set("SendMailFileDlg", 53354); /// 문서 보내기
            Set("SendBrowserDlg", 53284); /// 인터넷 보내기

            Set("SendToTalkafe", -1);

            #region >> 파일 삭제 명령
            Set("DeleteNonFile", -1); /// 파일을 불러올 수 없을 경우 문서목록에서 삭제하는 커맨드
            #endregion

            #region >> 외부 저장소 연결
            Set("ThinkfreeConnectDlg", -1);

            #region >> Dropbox 관련 기능

            Set("DropboxDlg", -1);
            Set("SaveDropboxDlg", -1);
            Set("OpenDropboxDlg", -1);
            Set("LogInDropboxDlg", -1);

            #endregion
            #region >> 구글 드라이브 관련 기능

            Set("GoogleDriveDlg", -1);
            Set("SaveGoogleDriveDlg", -1);
            Set("OpenGoogleDriveDlg", -1);
            Set("LogInGoogleDriveDlg", -1);

            #endregion
            #region >> 얀덱스 디스크 관련 기능

            Set("YandexDiskDlg", -1);
            Set("SaveYandexDiskDlg", -1);
            Set("OpenYandexDiskDlg", -1);
            Set("LogInYandexDiskDlg", -1);
            #endregion
            #endregion

            #endregion

            #region 가 문서 닫기, 끝내기
            Set("CloseDocument", 53255); /// <문서 닫기> ALT + F4
            Set("Exit", 53370); /// <한/글 끝내기> ALT + F4
            #endregion
            #region 가 JAVA - Dialog 성격의 것, 특정 대화창을 여는 대화창 명령
            // Several page-setup commands below reuse the PageSetupDlg dialog with parameter set
            // 1034 under different action IDs.
            Set("PageSetupDlg", 53264, 1034, "PageSetupDlg"); /// <편집용지> 9984

            Set("HeaderFooterDlg", 53697, 1034, "PageSetupDlg"); /// <편집용지> 9984  13052
            Set("HeaderFooterSubDlg", 53265, 1039, "HeaderFooterSubDlg"); /// <머리말/꼬리말> Alt+o+h 10046
            Set("HeaderFooterFontSetupDlg", 53952, 1098, "HeaderFooterFontSetupDlg"); /// <머리말/꼬리말> Alt+o+h 10046

            Set("SetupPaperDlg", 54849, 1034, "PageSetupDlg"); /// <편집 용지> 10255 
            Set("OtherPaperSizeDlg", 53292, 1034, "PageSetupDlg"); /// <편집 용지 >10202 <그외 용지>

            Set("PrintTitleDlg", 53294, 1034, "PageSetupDlg");
            Set("TemplateDlg", 53250, 1046, "FileTemplateDlg"); /// <양식마당> 10066
            Set("DocInfoDlg", 53358, 1042, "DocInfoDlg_HCell"); /// <문서정보> Alt+f+i 10031

            Set("DocPasswordDlg", 53260, 1264, "RWPasswordDlg"); /// <파일 암호 설정> 10044

            #region >> 공유마당 저작물
            Set("InsertCCLDlg", 53364, 1047, "InsertCCLDlg"); /// <공유마당 저작물 불러오기> 10254
            Set("InsertKOGLDlg", 53365, 1047, "InsertKOGLDlg"); /// <공유마당 저작물 불러오기> 10254
            #endregion

            // LogInNetffice is set again further down with only an action ID. Because that later
            // call runs later in this same method, its dialog name overwrites this one.
            Set("LogInNetffice", 54157, 0, ""); /// <넷피스 로그인> 10387

            #region << 보안 정보 >>
            Set("DocSecurityDlg", 53398, 16396, "DocSecurityDlg"); /// <보안 정보>  11232
            #endregion

            /* 쓰기암호 확인 Dialog */
            Set("ConfirmRWPasswordReadDlg", 53261, 1031, "ConfirmRWPasswordReadDlg"); /// <암호 확인> 10041
            Set("ConfirmRWPasswordWriteDlg", 53262, 1030, "ConfirmRWPasswordWriteDlg"); /// <암호 확인> 10042

            /* PDF정보 설정 Dialog */
            Set("PdfSecurityConfigDlg", 53399, 16399, "PdfSecurityConfigDlg"); // <형식정보>
            #endregion

            #region 가 JNI - Dialog 성격의 것, JNI로 다른 창을 불러와, 특정 대화창을 여는(정확히는, 모달리스 대화창을 불러오는) 대화창 명령
            #region 가 파일 메뉴
            Set("RecentFile", 53363); /// 최근 문서 [File]
            #endregion

            Set("SaveAsTemp", 53366, 1049, null); /// <사본으로 저장> 10034
            #endregion

            /* Undo, Redo 관련 */
            Set("UndoList", -1, 0, null, -1); /// 되돌리기 목록상자
            Set("RedoList", -1, 0, null, -1); /// 다시 실행 목록상자

            #region 가 EDIT_GROUP
            /* 복사, 붙이기 관련 */
            Set("CopyAsPictureDlg", 53516, 1073, "CopyAsPictureDlg"); /// <그림으로 복사하기> 10212
            Set("ContextPaste", 53517); /// [마우스 우클릭 메뉴] <선택하여 붙이기>
            Set("EditFunction", 53578); /// <함수 마법사 삽입>
            Set("ChangeRowCol", 54027); /// 행/열 바꾸기
            Set("SelectVisibleOnly", 53588); /// 화면에 보이는 셀만
            Set("EditPasteImage", 53533); /// 이미지로 붙여넣기
            Set("EditPasteLinkedImage", 53535); /// 연결된 이미지로 붙여넣기
            #endregion

            #region 가 자료 채우기
            Set("CellFillDown", 53537); /// 자료 채우기 (아래로) 4335
            Set("CellFillRight", 53538); /// 채우기 (오른쪽으로)
            Set("CellFillUp", 53539); /// 채우기 (위쪽으로)
            Set("CellFillLeft", 53540); /// 채우기 (왼쪽으로)
            Set("CellFillSheetGroupDlg", 53543, 1067, "CellFillSheetGroupDlg"); /// <시트 그룹에서 채우기> 4279
            Set("CellFillSeriesDlg", 53541, 1057, "CellFillSeriesDlg"); /// <계열 채우기> 1057
            Set("CellFillBiAlign", 53544); /// 양쪽 맞춤
            Set("CellFillBlank", 53542); /// 공백 셀 채우기
            #endregion

            #region 가 Delete 옵션
            Set("DeleteAll", 53553); /// <모두> Delete Key
            Set("DeleteFormat", 53554); /// <서식>
            Set("DeleteValue", 53555); /// <값>
            Set("DeleteMemo", 53556); /// <메모>
            #endregion

            Set("GotoDlg", 53575, 1061, "GotoDlg"); /// <이동> 4267
            Set("GotoSpecialDlg", 53581, 1070, "GotoOptionDlg"); /// <옵션 지정 이동> 4238

            // The dialog name here is an empty string rather than null. Set stores it as given
            // without treating the two alike.
            Set("WizardPasteDlg", 53534, 0, ""); /// <선택하여 붙이기 창>
            Set("PasteSpecialMainDlg", 53526); /// <선택하여 붙이기> 4247
            Set("PasteSpecialInternalDlg", 53527, 1056, "PasteSpecialInternalDlg"); /// <셀 오려두기/복사하기> 4246
            Set("PasteSpecialDlg", 53528, 0, ""); /// <선택하여 붙이기> 4244

            #region 가 선택하여 붙이기
            // The STPaste commands share parameter set 1056 but each has its own action ID, so a
            // lookup by ID can tell them apart.
            Set("STPasteAll", 55568, 1056); /// STPasteAll 모두
            Set("STPasteFormula", 55569, 1056); /// STPasteFormula 수식(&F)
            Set("STPasteFormulaNNumFormat", 55570, 1056); /// STPasteFormula_n_numFormat 수식/숫자 단위(&N)
            Set("STPasteExcludeBorder", 55571, 1056); /// STPasteExcludeBorder 테두리 제외(&B)
            Set("STPasteColWidth", 55572, 1056); /// STPasteColWidth 열 너비(&C)
            Set("STPasteChangeRowCol", 55573, 1056); /// STPasteChangeRowCol 행/열 바꾸기(&O)
            Set("STPasteValue", 55574, 1056); /// STPasteValue 값만(&V)
            Set("STPasteValueNNumFormat", 55575, 1056); /// STPasteValue_n_numFormat 값/숫자 단위(&U)
            Set("STPasteFormat", 55576, 1056); /// STPasteFormat 서식(&T)
            Set("STPasteConnection", 55577, 1056); /// STPasteConnection 연결하여 붙이기(&A)
            Set("STPasteImage", 55578, 1056); /// STPasteImage 이미지로 붙여넣기(&G)
            Set("STPasteLinkedImage", 55579, 1056); /// STPasteLinkedImage 연결된 이미지로 붙여넣기(&E)
            Set("STFillCopy", 55580); /// 채우기 (계열) 복사
            Set("STFillSeries", 55581); /// 채우기 (계열) 계열
            Set("STFillFormats", 55582); /// 채우기 (계열) 서식만
            Set("STFillValues", 55584); /// 채우기 (계열) 값만
            #endregion

            #region 가 찾아바꾸기
            Set("RepeatFind", 34263, 1309, null); /// <같은 찾기> Shift+F3
            #endregion

            #region 가 명령어에 대한 NOUI DLL
            Set("HanjaNamesDicDlg", 53839); /// <한자 사전> 10180
            #endregion

            // Five commands share action ID 53602 and parameter set 1062, the same pair as
            // ConvertCaseDlg and SwitchCase. Which one GetCommand returns for 53602 depends on the
            // dictionary's enumeration order.
            Set("AllUpperCase", 53602, 1062); /// <모두 대문자>
            Set("AllLowerCase", 53602, 1062); /// <모두 소문자>
            Set("TitleCase", 53602, 1062); /// <각 단어의 첫 글자만 대문자>
            Set("SentenceCase", 53602, 1062); /// <문장의 첫 글자만 대문자>
            Set("SentenceCaseOnly", 53602, 1062); /// <문장의 첫 글자만 대문자>

            /* 한글,한자,일어 관련. 문자 관련 */
            Set("ConvertFullHalfWidthDlg", 53603, 1065, "ConvertFullHalfWidthDlg"); /// <전/반각 전환> 4260
            Set("ConvertJapaneseDlg", 53604, 1064, "ConvertJapaneseDlg"); /// <히라가나/가타가나 전환> 4262
            Set("ConvertJianfanDlg", 53605, 1066, "ConvertJianFanDlg"); /// <간체/번체 전환> 4264

            /* 연결된 개체 편집 관련 */
            Set("LinkOleDlg", 53576); /// <개체연결 정보> 4270
            Set("OlePropertyDlg", 53577); /// <개체 속성> 4271

            Set("EditSelectEqBarEditor", 53591); /// <수식 편집기 속성창>

            Set("ArrangeWindowsIcon", 23349); /// <창을 아이콘으로 정렬>

            Set("InsertACString", 53546, 0); /// <문자열 바로 입력>

            /* 재사용 가능 명령 중에서 대화창과, 기능 명령...*/
            Set("SelectRowCol", 53585); /// 행 / 열 선택
            Set("SelectRow", 53587); /// 행 선택
            Set("SelectCol", 53586); /// 열 선택
            Set("SelectDataRange", 53590); /// 데이터 영역 선택

            Set("SelectAllSheets", 54337); /// 모든 시트와 같은 영역 지정
            Set("SheetGroupCancel", 54336); /// 여러 시트와 같은 영역 지정
            Set("SheetCheckCode", 54338); /// 시트 체크코드 생성
            Set("NextSheetContinuous", 54343); /// 다음 시트 검토(연속 선택)
            Set("NextSheet", 54339); /// 다음 시트 검토
            Set("PrevSheet", 54341); /// 이전 시트 검토

            Set("ObjectEditText", 53624, 0); /// 글상자 안에 글자 넣기

            Set("PageLeft", 53573, 0, null, -1); /// 화면 좌로 이동
            Set("PageRight", 53574, 0, null, -1); /// 화면 우로 이동
            Set("LinkExternDocDlg", 53579, 1068, "LinkExternDocDlg"); /// <다른 문서로 연결> 4268
            Set("SelectSheetDlg", 53580, 1069, "SelectSheetDlg"); /// <여러시트와의 영역 일치> 4241
            Set("SelectionModeExtend", 53594); /// 선택 영역 확장
            Set("SelectionModeAddTo", 53595); /// 선택 영역 추가
            Set("FNRFindDXFSetupDlg", 53620, 1098, "FindReplaceDXFSetupDlg"); /// <글꼴> Alt+E+E
            Set("FNRFindDXFRemove", 53621); /// <글꼴 제거>
            Set("FNRReplaceDXFSetupDlg", 53633, 1098, "FindReplaceDXFSetupDlg"); /// <글꼴> Alt+E+E
            Set("FNRReplaceDXFRemove", 53634); /// <글꼴 제거>
            Set("ExecuteReplace", 34261); /// <바꾸기>
            Set("ExecuteReplaceAll", 34262); /// <모두 바꾸기>

            /* 선택 하여 넣기 관련 */
            Set("PasteAll", 53520); /// <붙이기>
            Set("PasteEquation", 53521); /// <수식으로>
            Set("PasteValue", 53522); /// <값으로>
            Set("PasteIgnoreBorder", 53524); /// <테두리 빼고>
            Set("PasteFormat", 53523); /// <서식으로>
            Set("PasteChangeRowCol", 53525); /// <행/열 바꾸기>
            Set("PasteConnection", 53529); /// <붙여넣기 할 때 참조 복사>
            Set("ShowClipBoardWS", 55273); /// <클립보드>

            /* 셀블록 넣기/지우기 관련 */
            Set("InsertCellsRight", 53762); /// <셀, 오른쪽으로 밀기>
            Set("InsertCellsDown", 53763); /// <셀, 아래로 밀기>
            Set("DeleteCellsLeft", 53561); /// <셀, 왼쪽으로 당기기>
            Set("DeleteCellsTop", 53562); /// <셀, 위쪽으로>

            /* 오름차순, 내림차순 정렬 */
            Set("AscendingSort", 54162); /// <오름차순 정렬>
            Set("DescendingSort", 54164); /// <내림차순 정렬>

            Set("ToggleEditCompatibleHangul", 53592); /// 한글이 2열을 차지함 CTRL+SHIFT+F4
            /* Freeze 명령 */
            Set("FixR1", 53735); /// 첫 행 고정 CTRL+F2
            Set("FixC1", 53736); /// 첫 열 고정 Ctrl+f2
            Set("FixCell1", 53737); /// 첫 행/열 고정 Ctrl+F2
            Set("FixSelectedRow", 53733); /// 행 고정 Ctrl+F2
            Set("FixSelectedCol", 53734); /// 열 고정 Ctrl+F2
            Set("FixSelectedCell", 53731); /// 행/열 고정 Ctrl+F2
            Set("UnFreezePanes", 53732); /// 고정해제 Alt+d+k
            Set("FreezePanes", 54288); /// <구역나누기> Alt+d+z
            Set("SwitchSheetDirection", 53754); /// 시트 방향 전환


            Set("ToggleEquation", -1, 0, null, -1); /// [수식바] 토글
            Set("ToggleStatusBar", -1, 0, null, -1); /// [상태바] 토글

            Set("ToggleCellLine", 53659); /// 셀 라인 보기
            Set("ToggleMemoAll", 54393); /// 메모 모두 보기
            Set("ToggleRowColHeader", 53729); /// 행 머리글과 열 머리글 보기
            Set("ToggleRefCell", 53730); /// 기준 셀 표시하기
            Set("ShowAutoComplete", 53699); /// Alt+Down 자동 완성 목록 표시
            Set("EasterEgg", 35094, 0, null, -1); /// 이스터 에그 출력 명령
            Set("ToggleSelectCellRow", 53726); /// 선택 셀 행 표시
            Set("ToggleSelectCellCol", 53727); /// 선택 셀 열 표시

            Set("SplitScreenNone", 54280); /// 창 나누기 제거
            Set("SplitScreenHoriz", 54281); /// 가로 창 나누기
            Set("SplitScreenVert", 54282); /// 세로 창 나누기
            Set("SplitScreenAll", 54283); /// 창 모두 나누기

            /* [넷피스 상태바 좌측하단] 열려있는 창 목록 리스트 UI */
            Set("WindowList", -1, 0, null, -1);

            Set("WindowListDlg", -1, 0, null, -1);

            Set("FullScreenKey", -1, 0, null); /// 전체화면보기
            Set("CancelFullScreen", -1, 0, null); /// 전체화면보기 취소

            Set("ViewNormalCell", 53648); /// 기본 편집화면
            Set("PreviewPageBreak", 53649); /// 페이지 나누기 미리보기

            Set("BreakPage", 53776); /// 페이지 및 구역 나누기
            Set("RemoveBreakPage", 53564); /// 페이지 나누기 삭제
            Set("ResetAllBreakPage", 53565); /// 모두 재설정

            /* 시트 우클릭시 시트 문서 배경으로 지정 */
            Set("BackgroundDlg", 53653); /// 시트 문서 배경으로 지정

            /* 열린 창 목록 */
            Set("ShowWorkspaces", 53681); /// 워크스페이스 목록 표시

            Set("ZoomByWidth", 53721); /// 문서 폭에 맞추기 Alt+v+r+e
            Set("ZoomByHeight", 53722); /// 문서 높이에 맞추기 Alt+v+r+h
            Set("Zoom100Percent", 53723); /// 100% CTRL+SHIFT+O

            #region 가 PAGE_SETUP_GROUP 용지 방향, 크기
            Set("PageMarginList", 53269); /// <사용자 정의 여백>
            Set("PaperSizeList", 53291, 1035); /// <용지 크기> Alt+o+cs
            #endregion

            #region 가 표 추가 혹은 표 삭제
            Set("InsertRow", 53765); /// 행 삽입 CTRL+Insert
            Set("InsertCol", 53767); /// 열 삽입 CTRL+SHIFT+Insert
            Set("InsertSheet", 53769); /// 시트 삽입 CTRL+F11
            Set("InsertPasteCellsDlg", 53772, 1088, "InsertCellDlg"); /// <셀 추가> QI4160
            Set("InsertPasteRow", 53773); /// 행 붙여넣기 
            Set("InsertPasteCol", 53774); /// 열 붙여넣기
            #endregion

            #region 가 FORM_DRAW_GROUP
            // These two share action ID 45547 and parameter set 2051 with InsertPictureDlg, so
            // they are interchangeable when looked up by ID.
            Set("InsertScreenShotList", 45547, 2051); /// <그림 넣기> PictureManager.cs 에서 커맨드 기반으로 동작중
            Set("InsertScreenShot", 45547, 2051); /// <그림 넣기> PictureManager.cs 에서 커맨드 기반으로 동작중
            Set("InsertScreenShotButton", -1); /// 그림 넣기

            Set("InsertClipartDlg", 45562, 1095, "InsertClipartDlg"); /// <클립아트> 4229
            Set("ImportCharactersFromPictureDlg", 33783, 0, "ImportCharactersFromPictureDlg"); /// <그림에서 문자 불러오기>
            Set("ExtractTextFromPicture", 33782); /// 그림에서 문자 인식

            Set("InsertWordshopList", 53834); /// <워드숍> Alt+b+w
            Set("ObjectInsertText", 53806); /// 글상자 안에 글자 넣기
            Set("ObjectDeleteText", 55697); /// 글상자 글자 지우기

            #region 가 CHART_GROUP
            Set("ChartRecommendationButton", -1);
            Set("ChartRecommendationList", 53816, 2150);
            #endregion

            Set("Camera", 54428); /// 카메라

            /* 그림 및 그리기 개체 삽입 명령, 각각에 대해 서로 다른 커맨드를 보유해야함 */
            Set("InsertOLEDlg", 53794, 1094, ""); /// <개체 넣기> Alt + n + l

            #region 가 FORM_GROUP
            Set("InsertFormCommandButton", 54960); /// <명령 단추> Alt+N+ZC
            Set("InsertFormCheck", 54961); /// <확인란> Alt+N+ZH
            Set("InsertFormRadio", 54963); /// <옵션 단추> Alt+N+ZP
            Set("InsertFormCombo", 54962); /// <콤보 상자> Alt+N+ZO
            Set("InsertFormList", 54964); /// <목록 상자> Alt+N+ZL
            Set("InsertFormScroll", 54965); /// <스크롤바> Alt+N+ZS
            Set("InsertFormSpin", 54966); /// <스핀단추> Alt+N+ZU
            Set("InsertFormLabel", 54967); /// <레이블> Alt+N+ZA
            Set("InsertFormGroupBox", 54968); /// <그룹 상자> Alt+N+ZG

            Set("CodeDlg", 54970, 1538); /// 코드 명령

            Set("EditFormState", 54971); /// 디자인모드 토글 Alt+r+si
            #endregion
            #endregion

            #region 가 BOOK_MARK_GROUP
            Set("AutoTextDlg", 53857, 1304, "AutoTextDlg"); /// 상용구
            Set("RegisterAutoTextDlg", 53858, 1304, "RegisterAutoTextDlg"); /// 상용구 등록/관리
            Set("AutoTextLastSaveDate", 53859); /// 상용구 문서 마지막 저장 일시
            Set("AutoTextLastSavePeople", 53860); /// 상용구 문서 마지막 저장 사람
            Set("AutoTextLastPrintDate", 53869); /// 상용구 문서 마지막 인쇄 일시
            Set("AutoTextCreateDate", 53861); /// 상용구 문서 작성 일시
            Set("AutoTextCreatePeople", 53862); /// 상용구 문서 작성 사람
            Set("AutoTextCreatePeopleCurrentSheetCreateDate", 53870); /// 상용구 현재 시트 작성 일시
            Set("AutoTextDocTitle", 53864); /// 상용구 문서 제목
            Set("AutoTextDocTopic", 53865); /// 상용구 문서 기타
            Set("AutoTextDocComment", 53863); /// 상용구 문서 개요
            Set("AutoTextCentralWord", 53868); /// 상용구 요약 문자열
            Set("AutoTextFileNamePath", 53867); /// 상용구 현재 문서 전체이름
            Set("AutoTextFileName", 53866); /// 상용구 현재 문서 이름
            Set("Idiom", 53856);
            Set("FindForeignWordDlg", 54068, 1272, "FindForeignWordDlg"); /// <용어 목록>
            Set("ChangeRomanDlg", 54069, 1270, "ConvertRomanDlg"); /// <로마자 전환>
            Set("RegisterRomanDlg", 54072, 1271, "RegisterRomanDlg"); /// <로마자 등록>
            Set("DateTimeString", 53801); /// <날짜/시간 형식>
            Set("DateTimeFormatDlg", 53800, 1269, "DateTimeFormatDlg_HCell"); /// <날짜/시간 타입>
            Set("InsertShortcutDate", 53812); /// [날짜단축키] Ctrl + ;
            Set("InsertShortcutTime", 53813); /// [시간단축키] Shift + Ctrl + ;
            Set("UnitConvertDlg", 53778, 1091, "UnitConvertDlg"); /// <단위 변환>

            /* 최근 기호 리스트 */
            Set("InsertRecentSymbol", -1); /// 최근 입력한 기호
            Set("InsertRecentSymbolList", -1);

            Set("InsertSymbolDlg", 53793, 1096, "InsertSymbolDlg"); /// <문자표> 4226
            Set("RegisterHanjaWordDlg", 53799, 1129, "RegisterHanjaWordDlg"); /// <한자 단어 등록> 4276
            Set("HanjaBusuDlg", 53797, 0, "HanjaBusuDlg"); /// 한자 부수, 획수 입력 창
            Set("HanjaMeanDlg", 53798, 0, "HanjaMeanDlg"); /// 한자 뜻, 음 입력 창

            /* 하이퍼링크 만들기, 편집 삭제 */
            Set("HyperlinkDlg", 53795, 1093, "HyperlinkDlg"); /// <하이퍼링크 만들기> 4210
            Set("HyperlinkEditDlg", 55105, 1093, "HyperlinkDlg"); /// <하이퍼링크 편집> 4210
            Set("HyperlinkOpen", 55104); /// <연결하기>
            Set("HyperlinkRemove", 55106); /// <연결 제거>
            #endregion

            #region 가 CHART_GROUP
            Set("InsertChartList", 45749); /// <차트 삽입하기> alt + U + C

            Set("InsertChartToolBoxList", 45749); /// <차트 삽입하기> 툴박스용
            #endregion

            #region 가 EDIT_GROUP visited command
            Set("InsertMemo", 54384, 1553); /// 메모 넣기
            Set("EditMemo", 54387, 1553); /// 메모 편집
            Set("ShowHideMemo", 54390); /// 메모 보이기/감추기
            Set("ToggleMemo", 54391); /// 메모 표시 토글
            Set("PrevMemo", 54388); /// 이전 메모로 이동
            Set("NextMemo", 54389); /// 다음 메모로 이동
            Set("ResizeMemo", 54434); /// 메모 크기 조절하기
            Set("MoveMemo", 54435); /// 메모 위치 이동하기

            Set("MemoObjOrderFirst", 54403); /// 메모 개체, 맨 뒤로 보내기
            Set("MemoObjOrderFront", 54405); /// 메모 개체, 뒤로 보내기
            Set("MemoObjOrderLast", 54404); /// 메모 개체, 맨 앞으로
            Set("MemoObjOrderBack", 54406); /// 메모 개체, 앞으로
            #endregion

            #region 가 FORMULA_GROUP
            Set("InsertEquationLinear", 53836, 2138, "InsertEquationLinear"); /// <수식 삽입> Alt+n+qe QI4231
            Set("InsertEquationList", 53836, 2138, "InsertEquationList"); /// <수식 삽입>
            Set("EquationEditorDlg", 53837, 0); /// 수식 편집기
            #endregion

            #region 가 NUMBER_GROUP
            /* 옆쪽에 있는 셀 표시형식 대화창은 이 커맨드를 사용함 */
            Set("CellFormat", 53889, 1098, "ShowCellFormatDlg"); /// <셀 표시 형식>4999
            Set("CellFormatDateTimeDlg", 53838, 0, "CellFormatDateTimeDlg"); /// <표시형식 날짜/시간 대화창>
            Set("CurrencyWon", 34314); /// 원
            Set("CurrencyDollar", 34315); /// 달러
            Set("CurrencyPound", 34316); /// 파운드
            Set("CurrencyEuro", 34317); /// 유로
            Set("CurrencyYen", 34318); /// 엔
            Set("CurrencyYuan", 34319); /// 위안
            Set("CellFormatTimeStyle", 53896); /// 시간 형식
            Set("CellFormatDateStyle", 53897); /// 날짜 형식
            Set("CellFormatExponentStyle", 53899); /// 과학표기
            #endregion

            #region 가 MERGE_CELL_GROUP
            Set("MergeCellCenter", 53975); /// [셀 병합 드랍다운] 가운데로 셀 병합 Alt+l+cm
            Set("MergeBasic", 53976); /// [셀 병합 드랍다운] 셀 병합 Alt+l+mm
            Set("SelectMergeCell", 53977); /// [셀 병합 드랍다운] 셀 합치기
            Set("SelectUnMergeCell", 53978); /// [셀 병합 드랍다운] 셀 나누기
            #endregion

            #region 가 BORDER_GROUP 테두리
            Set("CellBorderColorDefault", 54951); /// 테두리 색 자동
            // Same action ID as CellBorderColorDefault. Only the command name distinguishes them.
            Set("CellBorderColorList", 54951);
            Set("CellBorderStyleList", 54950);
            Set("CellBorderList", 53905);
            Set("DrawBorder", 54945);
            Set("DrawCellBorder", 54946);
            Set("EraseBorder", 54949);
            Set("OtherBordersDlg", 53890, 1098, "OtherBordersDlg"); /// <테두리/배경> 4999
            Set("FormatCellBorderOutline", 53915, 1539); /// 바깥쪽 테두리
            #endregion

            #region 가 ROW_HEIGHT_GROUP
            Set("RowHeightInc", 53948); /// 행 높이 증가
            Set("RowHeightDec", 53949); /// 행 높이 감소
            Set("EqualCellHeight", 54000); /// 높이를 같게(셀 드랍다운)
            Set("FormatCellHeightEqual", 54006); /// 높이를 같게(서식 드랍다운)
            Set("InsertCellsByRow", 53764); /// 행 단위로 삽입
            Set("EditDeleteCellsByRow", 53563); /// 행 단위로 삭제
            #endregion

            #region 가 COL_WIDTH_GROUP
            // A repeat of the InitCommands entry with identical arguments, so the stored state
            // does not change.
            Set("ColWidthDlg", 53924, 1106, "ColWidthDlg"); /// <열 너비>	
            Set("ColWidthAutoFit", 53925); /// 열 너비 자동맞춤
            Set("ColWidthInc", 53950); /// 열 너비 증가
            Set("ColWidthDec", 53951); /// 열 너비 감소
            Set("EqualCellWidth", 54001); /// 너비를 같게(셀 드랍다운)
            Set("FormatCellWidthEqual", 54007); /// 너비를 같게(서식 드랍다운)
            #endregion

            #region 가 SHEET_GROUP
            Set("RenameSheetDlg", 53936, 1108, "RenameSheetDlg"); /// <시트 이름 바꾸기>
            Set("TapColorEmpty", 53939);
            Set("TapColorList", 53939);
            #endregion

            #region 가 TEXT_GROUP
            Set("BulletDlg", 34192, 1278, "ParagraphNumberDlg_HCell"); /// <문단 번호/글머리표>
            Set("ToggleImageBullet", 34200); /// 그림글머리표
            Set("CharParaShapeDlg", 54418, 0x8024, "ShowShapeFontParaDlg");
            #endregion


            #region 가 CONITION_FORMAT_GROUP
            Set("ConditionFormatDXFFormatDlg", 53943, 1098, "ConditionFormatDXFFormatDlg"); /// [조건부 서식 스타일 대화창]
            Set("ConditionFormatStessSmallerDlg", 54558, 1135, "ConditionFormatStessSmallerDlg"); /// 보다 작음
            Set("ConditionFormatStessIncludeTextDlg", 54561, 1135, "ConditionFormatStessIncludeTextDlg"); /// 텍스트 포함
            Set("ConditionFormatStessDateDlg", 54562, 1135, "ConditionFormatStessDateDlg"); /// 날짜
            Set("ConditionFormatStessBetweenDlg", 54559, 1135, "ConditionFormatStessBetweenDlg"); /// 특정 값 ~ 특정 값 사이
            Set("ConditionFormatStessSameDlg", 54560, 1135, "ConditionFormatStessSameDlg"); /// 같음
            Set("ConditionFormatStessDuplicateDlg", 54563, 1135, "ConditionFormatStessDuplicateDlg"); /// 고유 항목 또는 중복 항목

            Set("ConditionFormatTopBottomTop10Dlg", 54565, 1135, "ConditionFormatTopBottomTop10Dlg"); /// [조건부 서식 상하위 항목]상위 10개 항목
            Set("ConditionFormatTopBottomTop10percentDlg", 54566, 1135, "ConditionFormatTopBottomTop10percentDlg"); /// [조건부 서식 상하위 항목]상위 10% 항목
            Set("ConditionFormatTopBottomBottom10Dlg", 54567, 1135, "ConditionFormatTopBottomBottom10Dlg"); /// [조건부 서식 상하위 항목] 하위 10개 항목
            Set("ConditionFormatTopBottomBottom10percentDlg", 54568, 1135, "ConditionFormatTopBottomBottom10percentDlg"); /// [조건부 서식 상하위 항목]하위 10% 항목
            Set("ConditionFormatTopBottomOverAverageDlg", 54569, 1135, "ConditionFormatTopBottomOverAverageDlg"); /// [조건부 서식 상하위 항목]평균보다 높음
            Set("ConditionFormatTopBottomUnderAverageDlg", 54570, 1135, "ConditionFormatTopBottomUnderAverageDlg"); /// [조건부 서식 상하위 항목]평균보다 낮음

            Set("ConditionFormatDatabar", 54551); /// [조건부 서식 데이터 막대]
            Set("ConditionFormatGradationList", 54552); /// [조건부 서식 색조]
            Set("ConditionFormatIconSets", 54553); /// [조건부 서식 아이콘]

            Set("ConditionFormatDeleteRuleSelectCell", 54613); /// [조건부 서식 셀에서 규칙삭제]
            Set("ConditionFormatDeleteRuleSheet", 54614); /// [조건부 서식 시트에서 규칙삭제]
            Set("ConditionFormatManageRuleDlg", 54556, 1136, "ConditionFormatManageRuleDlg"); /// <조건부 서식 관리>
            #endregion

            Set("NumberToText", 54004); /// 숫자를 텍스트로
            Set("TextToNumber", 54005); /// 텍스트를 숫자로

            #region 가 CHAR_SHAPE_GROUP
            Set("CharShapeSuperscript", 34065); /// 위 첨자 Ctrl+Shift+p
            Set("CharShapeSubscript", 34066); /// 아래 첨자
            Set("CharShapeNormal", 34050); /// 보통 모양
            Set("CharShapeHeightInc", 34067); /// 글자 크기 크게
            Set("CharShapeHeightDec", 34068); /// 글자 크기 작게

            Set("UnderlineShort", 53958, 0, null, 497249); /// 밑줄 (짧게)
            Set("FontUnderlineBottomDouble", 53960, 0, null, 497249); /// 밑줄 (아래 이중 밑줄)
            Set("FontUnderlineTop", 53961, 0, null, 497249); /// 밑줄 (위 밑줄)
            Set("FontUnderlineTopDouble", 53962, 0, null, 497249); /// 밑줄 (위 이중 밑줄)
            Set("FontUnderlineAccount", 53995, 0, null, 497249); /// 밑줄 (회계용 밑줄)
            Set("FontUnderlineAccountDouble", 53996, 0, null, 497249); /// 밑줄 (회계용 이중 밑줄)

            Set("StrikeOutShort", 53964, 0, null, 497249); /// 취소선 (짧게)
            Set("DoubleStrikeOut", 53966, 0, null, 497249); /// 취소선 (이중 취소선)

            // The sixth argument sets IsFocusToMain. The other text-fill entries here leave it
            // false.
            Set("TextColor", 53982, 0, null, 497249, true); /// 글자 색
            // Update flag -1 here, unlike the 497249 used by its neighbours that share action ID
            // 53982.
            Set("TextFillDefault", 53982, 0, null, -1);
            Set("TextFillColorList", 53982, 0, null, 497249, true);
            #endregion

            #region 가 CELL_FILL_GROUP
            Set("CellFillEmpty", 54784);
            Set("CellFillColorList", 54784);
            #endregion

            Set("DecreaseWidth", 34070); /// 너비 줄이기
            Set("IncreaseWidth", 34069); /// 너비 넓히기

            Set("TextDirectionButton", 54397); /// 드랍다운버튼 목록 별도 대화창
            Set("TextContext", 54400);

            /* 개체단위 회전으로써만 지원하는 경로 */
            Set("AngleCounterClockWise", 54410); /// 왼쪽으로 방향
            Set("AngleClockWise", 54411); /// 오른쪽으로 방향
            Set("VerticalText", 54412); /// 세로쓰기
            Set("RotateTextUp", 54413); /// 위로 회전
            Set("RotateTextDown", 54414); /// 아래로 회전

            /* 수식 */
            Set("FunctionDlg", 53777, 1090, "FunctionDlg"); /// <함수 마법사>
            Set("FunctionAlways", 53855, 1090, "FunctionDlg");

            Set("DefineDefinedNameDlg", 53779, 1092, "DefineDefinedNameDlg"); /// <이름 정의> 4202
            Set("ManageDefinedNameDlg", 53783, 1541, "ManageDefinedNameDlg"); /// <이름 관리자> 4217
            Set("ApplyDefinedNameDlg", 53784, 1542, "ApplyDefinedNameDlg"); /// <이름 적용> 4255
            Set("UseDefinedNameButton", 53785); /// <정의된 이름을 수식으로 사용> 목록
            Set("PasteDefinedName", 53780, 1544); /// <이름 붙이기> 4224
            Set("PasteDefinedNameAll", 53781); /// <모든 이름>
            Set("PasteDefinedNameDlg", 53790, 1541, "ManageDefinedNameDlg"); /// <자주 사용 편집>

            Set("CreateDefinedNameFromSelectionDlg", 53787, 1092, "CreateDefinedNameFromSelectionDlg"); /// <선택영역에서 이름 만들기>

            Set("TracePrecedents", 54081); /// 선행 추적
            Set("TraceDependents", 54080); /// 후행 추적
            Set("RemoveAllTraceLines", 54084); /// [모든 추적 화살표 제거]
            Set("RemoveCurrentTraceLine", 54083); /// [현재 추적 화살표 제거]
            Set("RemovePrecedentsTraceLine", 54086); /// [선행 추적 화살표 제거]
            Set("RemoveDependentsTraceLine", 54085); /// [후행 추적 화살표 제거]
            Set("ViewEquation", 53660); /// [수식보기]
            Set("TraceError", 54087); /// [오류 추적]
            Set("CalcFormulaDlg", 54088, 1141, "CalcFormulaDlg"); /// <수식 계산>

            Set("CalcTypeAuto", 54043); /// [자동계산]
            Set("CalcTypeManual", 54044); /// [수동계산] F9
            Set("CalcImmediately", 53616); /// [지금 계산]
            Set("CalcAll", 53617); /// [모두 다시 계산]

            /* 수식 단축키 */
            Set("FunctionSum", 53818); /// [합계] alt + =
            Set("FunctionAver", 53819, 0, null, -1); /// [평균]
            Set("FunctionCount", 53820, 0, null, -1); /// [숫자 개수]
            Set("FunctionMax", 53821, 0, null, -1); /// [최대값]
            Set("FunctionMin", 53822, 0, null, -1); /// [최소값]
            Set("FunctionMaxValue", 53824); /// [최고값] ctrl + shift + H
            Set("OtherFunctionDlg", 53841, 1090, "FunctionDlg"); /// [다른 함수] <함수 마법사>
            Set("RecentFunctionList", 53842, 0, null, -1); /// [최근 사용한 함수]
            Set("FinanceFunctionList", 53843, 0, null, -1); /// [재무]
            Set("StringFunctionList", 53844, 0, null, -1); /// [문자열]
            Set("SearchFunctionList", 53845, 0, null, -1); /// [참조 영역]
            Set("LogicalFunctionList", 53846, 0, null, -1); /// [논리 함수]
            Set("DateTimeFunctionList", 53847, 0, null, -1); /// [날짜/표시]
            Set("MathFunctionList", 53848, 0, null, -1); /// [수학]
            Set("TrigonometricFunctionList", 53849, 0, null, -1); /// [삼각]
            Set("StatisticFunctionList", 53850, 0, null, -1); /// [통계]
            Set("InformationFunctionList", 53851, 0, null, -1); /// [정보]
            Set("ScienceFunctionList", 53852, 0, null, -1); /// [공학]
            Set("DatabaseFunctionList", 53853, 0, null, -1); /// [데이터베이스]
            #region 가 DATA_SORT_GROUP 드랍다운
            Set("DataSortDlg", 54160, 1184, "DataSortDlg"); /// <정렬> Alt+a+s
            Set("OptionCustomDlg", 54110, 1172, "OptionCustomDlg"); /// 사용자 지정 목록 대화창 실행
            #endregion

            #region 가 DATA_FILTER 드랍다운
            Set("ShowAllDataFilter", 54178); /// [모두 표시] Alt+r+l
            Set("AdvancedDataFilterDlg", 54179, 1188, "AdvancedDataFilterDlg"); /// <고급 필터> Alt+r+a
            #endregion

            #region 가 PIVOT_TABLE_GROUP 피봇테이블
            Set("PivotTableDlg", 54208, 1364, "PivotTableDlg"); /// <피벗 테이블 만들기> Alt+ae+p
            Set("PivotTableOptionDlg", 54360, 1363, "PivotTableOptionDlg"); /// <피벗 테이블 옵션> Alt+ap+t
            Set("PivotFieldSettingDlg", 54359, 1360, "PivotFieldSettingDlg"); /// <필드 설정> Alt+ap+c
            Set("PivotDataFieldSettingDlg", 54359, 1360, "PivotDataFieldSettingDlg"); /// <값의 필드 설정> Alt+ap+c
            Set("PivotFieldFormulaDlg", 54356, 1378, "PivotFieldFormulaDlg"); /// <수식 이름> Alt+ap+fm
            Set("PivotFieldUngroup", 54371, 1367); /// 그룹 해제 Alt+ap+p
            Set("PivotFieldSettingAdvDlg", 34832, 1361, "PivotFieldSettingAdvDlg"); /// <필드 고급 설정> Alt+ap+c
            Set("PivotFieldNumGroupDlg", 54370, 1367, "PivotFieldNumGroupDlg"); /// <숫자 레이블 그룹화> Alt+ap+g
            Set("PivotFieldDateTimeGroupDlg", 54370, 1367, "PivotFieldDateTimeGroupDlg"); /// <날짜/시간 레이블 그룹화> Alt+ap+g
            Set("PivotAscendingSort", 54376); /// [오름차순 정렬]
            Set("PivotDescendingSort", 54377); /// [내림차순 정렬]
            Set("PivotFieldGroupDlg", 54370); /// <그룹 레이블 그룹화> Alt+ap+g
            Set("PivotFieldNumDateGroup", 54382); /// <숫자 날짜 그룹화> Alt+ap+g
            Set("PivotFieldSettingCmdDlg", 54359); /// 필드 설정 Command를 보내기 위한 커맨드(<필드 설정> Alt+ap+c) 
            Set("PivotSelectedField", -1); /// 선택 필드
            Set("PivotPageList", -1); /// 페이지 필드
            Set("PivotRowList", -1); /// 행 필드
            Set("PivotColumnList", -1); /// 열 필드
            Set("PivotDataList", -1); /// 값 필드
            Set("PivotFieldProperty", -1); /// 필드 속성
            Set("PivotTableWSFieldSettingDlg", 54365, 1360, "PivotFieldSettingDlg"); /// <필드 설정> Alt+ap+c
            Set("PivotTableWSDataFieldSettingDlg", 54365, 1360, "PivotDataFieldSettingDlg"); /// <값의 필드 설정> Alt+ap+c
            Set("PivotMoveRow", -1); /// 행 이동
            Set("PivotMoveColumn", -1); /// 열 이동
            Set("PivotMovePage", -1); /// 페이지 필드
            Set("PivotMoveData", -1); /// 값 이동
            Set("PivotDeleteField", -1); /// 삭제
            Set("PivotTableName", 34833, 1363); /// 피벗 테이블 이름
            Set("PivotLayoutCompact", 34838, -1); /// 압축 형식으로 표시
            Set("PivotLayoutOutline", 34839, -1); /// 개요 형식으로 표시
            Set("PivotLayoutTable", 34840, -1); /// 표 형식으로 표시
            Set("PivotTableFieldName", 34834, 1360); /// 피벗 테이블 필드 이름

            Set("SummarizeValueTotal", 34816, 1360); /// [합계]
            Set("SummarizeValueCount", 34817, 1360); /// [숫자개수]
            Set("SummarizeValueAverage", 34818, 1360); /// [평균]
            Set("SummarizeValueMax", 34819, 1360); /// [최대값]
            Set("SummarizeValueMin", 34820, 1360); /// [최소값]
            Set("SummarizeValueProduct", 34821, 1360); /// [곱]
            Set("SummarizeValueStddevp", 34822, 1360); /// [표본표준편차]
            Set("SummarizeValueButton", 54394, -1); /// [드랍다운] <값 요약 기준> Alt+ap+c
            Set("PivotRefreshData", 54355); /// <새로 고침> Alt+j+a ALT+F5
            Set("ViewOriginData", 54363); /// 원본 데이터 보기 Alt+j+g
            Set("PivotWizardDlg", 54354, 1364, "PivotTableDlg"); /// <피벗 테이블 마법사> Alt+d+t
            Set("PivotItemHide", 54362, 1365); /// 항목 숨기기 Alt+ap+o
            Set("PivotFieldList", 54364); /// <필드목록>
            Set("PivotHideDetail", 54367, 1366); /// 상세정보 숨기기 Alt+ap+o
            Set("PivotShowDetail", 54368, 1366); /// 상세정보 표시 Alt+ap+o
            #endregion

            #region 가 SMARTTABLE_GROUP 표
            Set("DataSmartTableDlg", 55312, 1329, "DataSmartTableDlg"); /// <표 만들기> Ctrl+L
            Set("SmartTableResizeDlg", 55314, 1329, "SmartTableResizeDlg"); /// <표 크기 조정> Alt+ka+R
            Set("TableHeaderRow", 55317); /// 머리글 행 Alt+ka+Q
            Set("TableLastRow", 55318); /// 요약 행 Alt+ka+S
            Set("TableLineRow", 55322); /// 줄무늬 행 Alt+ka+W
            Set("TableHeaderCol", 55319); /// 첫째 열 Alt+ka+T
            Set("TableLastCol", 55320); /// 마지막 열 Alt+ka+D
            Set("TableLineCol", 55321); /// 줄무늬 열 Alt+ka+E
            Set("SmartTableName", 55328, 1329); /// 이름 상자 Alt+ka+A
            Set("SmartTableToRange", 55315); /// 표를 범위로 변환 Alt+ka+F
            #endregion

            #region 가 SPARKLINE_GROUP 스파크라인
            Set("SparklineLineSparkDlg", 53881, 1097, "SparklineDlg"); /// <스파크라인 추가> 8143(꺾은선형)
            Set("SparklineColumnSparkDlg", 53882, 1097, "SparklineDlg"); /// <스파크라인 추가> 8143(세로막대형)
            Set("SparklineStackedSparkDlg", 53883, 1097, "SparklineDlg"); /// <스파크라인 추가> 8143(승패형)
            Set("SparklineEditGroupAndDataDlg", 55649, 1097, "SparklineDlg"); /// <스파크라인 편집> Alt+ic+ak
            Set("SparklineEditSingleDataDlg", 55650, 1097, "SparklineEditSingleDataDlg"); /// <스파크라인 중 선택 편집> Alt+ic+ac
            Set("SparklineDeleteCurrent", 55684); /// <선택한 스파크라인 삭제> Alt+ic+ef
            Set("SparklineDeleteGroup", 55685); /// <스파크라인 그룹 삭제> Alt+ic+fg
            #endregion

            #region 가 DATA_EXTERN_GROUP 데이터 가져오기
            Set("ImportExternalDataButton", 54233); /// <데이터 가져오기> 드랍다운
            Set("ExecuteQueryDlg", 54224, 1213, "ImportDatabaseDlg"); /// <사용자 정의 쿼리 가져오기>
            Set("NewQueryDlg", 54225, 1213, "QueryDlg"); /// <쿼리 만들기> Alt+dd+nd
            Set("EditQueryDlg", 54226, 1213, "QueryDlg"); /// <쿼리 편집> Alt+dd+cd
            Set("OpenFolderDlg", 54227, 1214, "OpenFolderDlg"); /// <폴더 열기 대화창> Alt+dd+td
            Set("ExternalDataRefresh", 54256); /// <새로 고침> Alt+dd+ee
            #endregion

            #region 가 FORMULA_GROUP
            Set("PartialSumDlg", 54166, 1189, "PartialSumDlg"); /// <부분합> Alt+a+b
            #endregion

            #region 가 DATA_GROUP
            /* 그룹만들기 및 그룹해제 */
            Set("HideDataGroup", 54192); /// 요약정보 행이나 열 숨기기
            Set("ShowDataGroup", 54193); /// 요약정보 행이나 열 표시하기
            Set("GroupDataDlg", 54194, 1199, "GroupDataDlg"); /// 그룹 만들기
            Set("UnGroupDataDlg", 54196, 1199, "GroupDataDlg"); /// 그룹 해제하기
            Set("ResetDataGroup", 54197);
            #endregion

            Set("RemoveDuplicatesDlg", 54174, 1379, "RemoveDuplicatesDlg"); /// <중복된 항목 제거> Alt+a+t
            Set("DataValidateDlg", 54167, 1190, "DataValidateDlg"); /// <데이터 유효성 검사> Alt+a+l

            Set("DataRecordDlg", 54258, 1306, "DataRecordDlg"); /// <데이터 기록 관리> 4205
            Set("DataRecordUpdate", 54266, 1306); /// [업데이트] 리본 컨트롤에서 엔터키 눌렀을때 동작
            Set("DataRecordAdd", 54265, 1306); // 4205
            Set("DataRecordDelete", 54267, 1306); // 4205

            Set("DataMergeDlg", 54171, 1198, "DataMergeDlg"); /// <통합> Alt+a+u
            Set("SplitTextDlg", 54169, 1196, "SplitTextDlg"); /// <텍스트 나누기> Alt+a+e
            Set("MergeTextDlg", 54170, 1197, "MergeTextDlg"); /// <텍스트 합치기> Alt+a+c

            Set("DataScenarioDlg", 54032, 1139, "DataScenarioDlg"); /// <시나리오 관리> 4258
            Set("FindTargetValueDlg", 54241, 1131, "FindTargetValueDlg"); /// <목표값 찾기> 4218
            Set("DataAnalysisDlg", 54168, 1195, "DataAnalysisDlg"); /// <분석수행>

            Set("BenfordAnalysisDlg", 55713, 1381, "BenfordAnalysisDlg"); /// <벤포드 분석>

            Set("SpellingDlg", 54128, 0, "SpellingDlg"); /// <맞춤법 검사>

            Set("MacroRunnerDlg", 54048, 1155, "MacroRunnerDlg"); /// <매크로 실행> 4248
            Set("MacroRecorderDlg", 54049, 1153, "MacroRecorderDlg"); /// <매크로 녹화> 4249
            Set("StopRecordMacro", 54050, 1536); /// 매크로 녹화 중지
            Set("MacroOptionDlg", 54055, 1158, "MacroOptionDlg"); /// 매크로 옵션 설정
            #region 가 환경설정에서 매크로 보안 설정을 선택한 경우 나옴
            Set("MacroProtectionSettingDlg", 54051, 1537, "MacroProtectionSettingDlg"); /// <매크로 보안 설정> 4231
            #endregion
            Set("RecordMacroRelativeRef", 54053); /// 매크로 상대경로로 기록
            Set("ScriptEditorDlg", 54052); /// 스크립트 에디터 실행
            Set("VBAEditorDlg", 54052); /// 스크립트 에디터 실행
            Set("MacroAppointDlg", 54056, 1156, "MacroAppointDlg"); /// 매크로 지정 대화창 실행

            #region 모아지면 Contents 목록

            /* 넷피스에서 최근문서 명령에 대하여 사용하는 커맨드 */
            Set("SaveNetfficeDlg", 53393); // <넷피스에 저장하기>
            Set("LoadNetfficeDlg", 53392); // <넷피스에서 불러오기>

            // This later call resets the dialog name to null and the update flag to -1 for
            // LogInNetffice, replacing the earlier entry in this method.
            Set("LogInNetffice", 54157); /// <넷피스 로그인> 10387
            #endregion

            #region 가 사전
            Set("DicDlg", 54065, 1181, ""); /// <뜻/동의어 사전> 4223
            Set("HanjaDictionaryDlg", 54064, 1183, "HanjaDictionaryDlg"); /// <한자 사전>
            Set("ThesaurusDlg", 54066, 1182, "ThesaurusDlg"); /// <유의어 사전> 4231
            #endregion

            #region 가 텍스트 도구 
            Set("FileFinderDlg", 53359, 0, ""); // <빠른 문서 찾기>
            Set("ReplacePrivateBlock", 34265); /// 개인 정보 치환 표시
            Set("ReplacePrivateInfoDlg", 34266, 1331, "ReplacePrivateInfoDlg"); /// 개인 정보 치환 안내
            // 0x0000A000 is written in hex. It is the same value as the decimal 40960.
            Set("DownloadFormsDlg", 54090, 0x0000A000, "DownloadFormsDlg"); /// 양식 내려받기 버튼 눌렀을 때 나오는 대화창 실행
            #endregion

            #region 통합문서보호 및 시트 보호
            Set("ProtectionSheetDlg", 54017, 0, ""); /// 현재 시트 보호.
            Set("ProtectSheetDlg", 54018, 1159, "ProtectSheetDlg"); /// 시트 보호 설정
            Set("UnprotectSheetDlg", 54019, 1159, "UnprotectSheetDlg"); /// 시트 보호 해제

            Set("ProtectionDocDlg", 54020, 0, ""); /// 통합 문서 보호
            Set("ProtectDocDlg", 54021, 1159, "ProtectDocDlg"); /// 통합 문서 보호 설정
            Set("UnprotectDocDlg", 54022, 1159, "UnprotectDocDlg"); /// 통합 문서 보호 해제

            Set("AllowEditRangesDlg", 54024, 0, "AllowEditRangesDlg"); /// 셀 잠금 영역 설정
            Set("AllowEditRangesPasswordDlg", 54028, 1159, "AllowEditRangesPasswordDlg"); /// 셀 보호 암호 입력창
            #endregion

            #region 가 통합문서공유
            Set("ConfigInternetFolderDlg", 54155, 0, ""); // <인터넷 공유 문서 설정>
            #endregion

            #region 가 한 입력기 - HIM_GROUP
            Set("HIMKeyboardDlg", 53802); // HIM 키보드
            Set("HIMKeyboardViewOptionDlg", 53803); // HIM 키보드 보임 상태 설정 대화창 열기
            Set("HIMKeyboardLangOptionDlg", 53804); // HIM 키보드 언어 선택 대화창 열기
            Set("AutoHIMKeyboard", 54096); // 입력 방식 자동 전환
            #endregion

            Set("AddonManagerDlg", 24133, 0, "AddonManagerDlg");

            Set("ConfigDlg", 54108, 1552, "ConfigDlg"); /// 환경설정 
            Set("GetToolOptionUserDefineListDlg", 54111, 1552, "GetToolOptionUserDefineListDlg"); /// 사용자 지정 목록 불러오기
            Set("RemoveSearchHistoryDlg", 54112, 0x0000A000, "RemoveSearchHistoryDlg"); /// 찾기 기록 삭제

            Set("InputBoxDlg", 55344, 1813, "InputBoxDlg"); // <값 입력>

            /* 넷피스 자산, 사용자 정보관리, 배경 */
            Set("DramezaAssetDlg", -1); /// 넷피스 자산
            Set("UserConfigDlg", -1); /// 사용자 정보 설정
            Set("UserSkinDlg", -1); /// 배경 바꾸기
            #endregion

            Set("LockCell", 54023); /// 셀 고정
            #region 가 스마트 메뉴 (스마트 수식 컨트롤)
            Set("SmartToolsButton", -1, 0, "SmartToolsButton");
            #endregion

            #region 가 클라우드 클립보드
            Set("CloudClipboardDlg", -1, 0, "CloudClipboardDlg");
            #endregion

            #region 가 스마트 입력
            Set("SmartInputDlg", -1, 0, "SmartInputDlg");
            #endregion

            #region 가 음성 기능
            Set("VoiceCommandDlg", -1, 0, "VoiceCommandDlg");
            #endregion

            Set("DocAuthRegisterDlg", 38658, 16399, "DocAuthRegisterDlg"); /* 문서 작성 인증 등록 */
            Set("DocAuthUpdateDlg", 38659, 16399, "DocAuthUpdateDlg"); /* 문서 작성 인증 갱신 */
            Set("DocAuthHistoryDlg", 38660, 16399, "DocAuthHistoryDlg"); /* 문서 작성 인증 기록 */

            #region 가 SHAPE_GROUP 도형
            Set("InsertShapeMulti", 45571);
            Set("ChangeShapeList", 45437, 2165, null, 1);
            Set("EditSegment", 45669, 0, null, 3);
            Set("ResetConnection", 45660, 0, null, 1);
            Set("ObjectPropertyDlg", 54416, 0, null, 1027);
            Set("ObjectPropertyWorkspace", 54416, 0, null, 1027);
            Set("ShapeStyleList", 45439, 32796, null, 1027);
            Set("OutlineEmpty", 45450, 0, null, 1027);
            Set("OutlineColorList", 45451, 32772, null, 1027, true);
            Set("FillEmpty", 45442, 0, null, 1027);
            Set("FillColorList", 45443, 32772, null, 1027, true);
            Set("FillMenuGroup", 45444, 0, null, 3);
            Set("FillGradationLinear", 45444, 0, null, 3);
            Set("FillGradationList", 45444, 32788, null, 3);
            Set("FillTextureList", 45446, 2150, null, 3, true);
            Set("FillHatchList", 45445, 32788, null, 3, true);
            Set("FillPictureDlg", 45447, 28672, null, 1027, true);
            // Update flag -1 with focus returned to main, unlike the neighbouring fill commands
            // that use 1027.
            Set("FillInsertClipartDlg", 45447, 2153, "InsertClipartDlg", -1, true);
            Set("InsertPictureClipboard", 45447, 2153, null, 1027, true);
            Set("FillGradationOptionDlg", 45444, 0, null, 3);
            Set("FillTextureOptionDlg", 45446, 0, null, 3);
            Set("FillHatchOptionDlg", 45445, 0, null, 3);
            Set("DashStyleList", 45453, 2157, null, 3, true);
            Set("PenWidthStyleList", 45452, 2156, null, 3, true);
            Set("ArrowStyleList", 45454, 2158, null, 3, true);
            Set("OutlineOptionDlg", 45453, 0, null, 3);
            Set("ArrowOptionDlg", 45454, 0, null, 3);
            Set("ShapeShadowZoneHeader", 45458, 32790, null, 1027);
            Set("ShapeReflectionZoneHeader", 45460, 32793, null, 1027);
            Set("ShapeGlowZoneHeader", 45461, 32791, null, 1027);
            Set("ShapeSoftEdgeZoneHeader", 45463, 32792, null, 1027);
            Set("Shape3DPanel", -1, 0, null, 1027);
            Set("ShapeBevelPanel", -1, 0, null, 1027);
            Set("ShapeBevelZoneHeader", 45470, 32802, null, 1027);
            Set("ShapeRotation3DZoneHeader", 45469, 32801, null, 1027);
            Set("ShapeFillOverlayZoneHeader", 45683, 32794, null, 1027);
            Set("ShapeShadowList", 45458, 32790, null, 1027, true);
            Set("ShapeReflectionList", 45460, 32793, null, 1027, true);
            Set("ShapeGlowList", 45461, 32791, null, 1027, true);
            Set("ShapeSoftEdgeList", 45463, 32792, null, 1027, true);
            Set("ShapeFillOverlayLinear", 45683, 32794, null, 1027);
            Set("ShapeFillOverlayList", 45683, 32794, null, 1027, true);
            Set("ShapeBevelTopList", 45470, 32802, null, 1027, true);
            Set("ShapeBevelBottomList", 45471, 32802, null, 1027, true);
            Set("Shape3DMaterial", 45474, 32803, null, 1027);
            Set("ShapeEffect3DMaterialList", 45474, 32803, null, 1027, true);
            Set("Shape3DLight", 45475, 32801, null, 1027);
            Set("ShapeEffect3DLightList", 45475, 32801, null, 1027, true);
            Set("ShapeRotation3DList", 45469, 32801, null, 1027, true);
            Set("ShapeShadowNone", 45464, 0, null, 1027, true);
            Set("ShapeReflectionNone", 45465, 0, null, 1027, true);
            Set("ShapeGlowNone", 45466, 0, null, 1027, true);
            Set("ShapeSoftEdgeNone", 45467, 0, null, 1027, true);
            Set("ShapeFillOverlayNone", 45684, 0, null, 1027, true);
            Set("ShapeBevelTopNone", 45480, 0, null, 1027, true);
            Set("ShapeBevelBottomNone", 45481, 0, null, 1027, true);
            Set("ShapeRotation3DNone", 45479, 0, null, 1027, true);
            Set("ShapeShadowOptionDlg", 45458, 0, null, 3);
            Set("ShapeReflectionOptionDlg", 45460, 0, null, 3);
            Set("ShapeGlowOptionDlg", 45461, 0, null, 3);
            Set("ShapeSoftEdgeOptionDlg", 45463, 0, null, 3);
            Set("ShapeBevelOptionDlg", 45470, 0, null, 3);
            Set("ShapeRotation3DOptionDlg", 45469, 0, null, 3);
            Set("ShapeShadowColorList", 45459, 32772, null, 3, true);
            Set("ShapeGlowColorList", 45462, 32772, null, 3, true);
            #endregion

            #region 가 TEXT_EFFECT_GROUP 글자 효과
            Set("TextPropertyWorkspace", -1, 0, null, 33795);
            Set("TextStyleList", 45741, 32796, null, 33795);
            Set("TextOutlineEmpty", 45711, 0, null, 33795);
            Set("TextOutlineColor", 45710, 32772, null, 33795);
            Set("TextOutlineColorList", 45710, 32772, null, 33795);
            Set("TextFillEmpty", 45699, 0, null, 33795);
            Set("TextFillPictureDlg", 45697, 2153, null, 33795);
            Set("TextFillClipartDlg", 45697, 2153, "InsertClipartDlg", -1, true);
            Set("TextFillPictureClipboard", 45697, 2153, null, 1027, true);
            Set("TextFillGradationLinear", 45700, 0, null, 33795);
            Set("TextFillGradationList", 45700, 32788, null, 33795, true);
            Set("TextFillTextureList", 45702, 2150, null, 33795);
            Set("TextFillHatchList", 45701, 32788, null, 33795);
            Set("TextFillGradationOptionDlg", 45700, 0, null, 33795);
            Set("TextFillTextureOptionDlg", 45702, 0, null, 33795);
            Set("TextFillHatchOptionDlg", 45701, 0, null, 33795);
            Set("TextDashStyleList", 45713, 28672, null, 33795, true);
            Set("TextPenWidthStyleList", 45712, 2164, null, 33795, true);
            Set("TextShadowNone", 45738, 0, null, 33795, true);
            Set("TextShadowList", 45720, 32790, null, 33795, true);
            Set("TextShadowColorList", 45721, 32772, null, 33795, true);
            Set("TextShadowOptionDlg", 45720, 0, null, 33795);
            Set("TextReflectionNone", 45739, 0, null, 33795, true);
            Set("TextReflectionList", 45722, 32793, null, 33795);
            Set("TextReflectionOptionDlg", 45722, 0, null, 33795);
            Set("TextGlowNone", 45740, 0, null, 33795, true);
            Set("TextGlowList", 45723, 32791, null, 33795, true);
            Set("TextGlowColorList", 45724, 32772, null, 33795, true);
            Set("TextGlowOptionDlg", 45723);
            Set("TextTransformNone", 45745, 0, null, 33795);
            Set("TextTransformList", 45746, 2150, null, 33795);
            Set("TextTransformOptionDlg", 45746, 0, null, 33795);
            Set("TextFillZoneHeaderColor", 45698, 32772, null, 33795);
            Set("TextOutlineZoneHeaderColor", 45710, 32772, null, 33795);
            Set("TextShadowZoneHeader", 45720, 32790, null, 33795);
            Set("TextReflectionZoneHeader", 45722, 32790, null, 33795);
            Set("TextGlowZoneHeader", 45723, 32790, null, 33795);
            Set("ShapeTextFillColor", 45698, 32772, null, 33795);
            Set("ShapeTextFillColorList", 45698, 32772, null, 33795);
            #endregion

            #region 가 OBJECT_LAYOUT_GROUP 크기, 정렬, 글상자
            Set("ShapeWidth", 45492, 2164, null, 1027, true);
            Set("ShapeHeight", 45493, 2164, null, 1027, true);
            Set("LockAspectRatio", 45494, 0, null, 1027, true);
            Set("OriginalSize", -1, 0, null, 1);
            Set("ResetPictureSize", 45536, 32797, null, 1027, true);
            Set("Group", 45498, 0, null, 3);
            Set("Ungroup", 45499, 0, null, 3);
            Set("OrderFirst", 45510, 0, null, 3);
            Set("OrderFront", 45511, 0, null, 3);
            Set("OrderLast", 45512, 0, null, 3);
            Set("OrderBack", 45513, 0, null, 3);
            Set("AlignLeft", 45501, 0, null, 3);
            Set("AlignCenter", 45502, 0, null, 3);
            Set("AlignRight", 45503, 0, null, 3);
            Set("AlignTop", 45504, 0, null, 3);
            Set("AlignMiddle", 45505, 0, null, 3);
            Set("AlignBottom", 45506, 0, null, 3);
            Set("AlignHorizSpaceEqual", 45507, 0, null, 3);
            Set("AlignVertSpaceEqual", 45508, 0, null, 3);
            Set("TextBoxPanel", -1);
            Set("ParaHorizontal", 53983, 0, null, 33795, true);
            Set("ParaVerticalCombo", 53999, 0, null, 33795, true);
            Set("TextDirectionCombo", 54008, 0, null, 33795, true);
            Set("TextBoxMarginPanel", 54009);
            Set("TextBoxMarginAuto", 54009, 0, null, 1027, true);
            Set("TextBoxMarginLeft", 54009, 0, null, 1027, true);
            Set("TextBoxMarginTop", 54009, 0, null, 1027, true);
            Set("TextBoxMarginRight", 54009, 0, null, 1027, true);
            Set("TextBoxMarginBottom", 54009, 0, null, 1027, true);
            Set("DecreaseMarginAll", 54009, 0, null, 1027, true);
            Set("IncreaseMarginAll", 54009, 0, null, 1027, true);
            Set("CustomText", 54011, 0, null, 1027, true);
            Set("TextOverflow", 54015, 0, null, 1027, true);
            Set("ToggleSnapBounds", 45620, 0, null, 3);
            Set("ToggleSnapGrid", 45621, 0, null, 3);
            Set("Rotate270", 45609, 0, null, 3);
            Set("Rotate90", 45610, 0, null, 3);
            Set("FlipY", 45496, 0, null, 3);
            Set("FlipX", 45497, 0, null, 3);
            Set("ShapeDefaultProperty", 33779, 0, null, 3073);
            Set("StraightConnector", 45515, 0, null, 3);
            Set("BentConnector", 45516, 0, null, 3);
            Set("CurvedConnector", 45517, 0, null, 3);
            Set("SavePictureDlg", 45561, 0, null, 3);
            Set("FormWidgetPropertyDlg", 33781, 1220, "", 3);
            #endregion

            #region 가 SHAPE_PROPERTY_GROUP 개체 속성 창
            Set("FillZoneHeaderColor", 45443, 32772, null, 1027, true);
            Set("OutlineZoneHeaderColor", 45451, 32772, null, 1027, true);
            Set("FillTab", 45448, 0, null, 1027);
            Set("SolidBrush", 45448, 32788, null, 1027, true);
            Set("GradientBrush", -1, 0, null, 1027);
            Set("GradientPresetList", 45531, 2058, null, 1027, true);
            Set("GradientBrushAngle", 45448, 32788, null, 1027, true);
            Set("GradientStop", 45448, 32788, null, 1027, true);
            Set("GradientBrushRotateWithShape", 45448, 40961, null, 1027, true);
            Set("HatchBrush", -1, 0, null, 1027);
            Set("ImageBrush", -1, 0, null, 1027);
            Set("HatchForegroundColorList", 45448, 32788, null, 1027, true);
            Set("HatchBackgroundColorList", 45448, 32788, null, 1027, true);
            Set("HatchForegroundAlpha", 45448, 32788, null, 1027, true);
            Set("HatchBackgroundAlpha", 45448, 32788, null, 1027, true);
            Set("FillImageTransparency", 45448, 32788, null, 1027, true);
            Set("ImageBrushRotateWithShape", 45448, 32788, null, 1027, true);
            Set("ImageStretchWidgetSet", 45448, 32788, null, 1027);
            Set("ImageTileWidgetSet", 45448, 32788, null, 1027);
            Set("GradationDirectionList", 45444, 0, null, 3, true);
            Set("FillGradientType", 45448, 32788, null, 1027, true);
            Set("LineTab", 45455, 32789, null, 1027);
            Set("LineStyle", -1, 0, null, 1027);
            Set("OutlineSolidBrush", 45455, 32789, null, 1027, true);
            Set("OutlineGradientType", 45455, 32789, null, 1027, true);
            Set("OutlineGradationList", 45456, 32789, null, 3, true);
            Set("OutlineGradientBrushAngle", 45455, 32789, null, 1027, true);
            Set("OutlineGradientStop", 45455, 32789, null, 1027, true);
            Set("PenCap", 45455, 32789, null, 1027, true);
            Set("PenJoin", 45455, 32789, null, 1027, true);
            Set("LineCompoundList", 45455, 32789, null, 1027, true);
            Set("ArrowBeginStyle", 45455, 32789, null, 1027, true);
            Set("ArrowBeginSize", 45455, 32789, null, 1027, true);
            Set("ArrowEndStyle", 45455, 32789, null, 1027, true);
            Set("ArrowEndSize", 45455, 32789, null, 1027, true);
            Set("ShadowEffect", 45458, 32790, null, 1027);
            Set("ShapeShadowTransparency", 45458, 32790, null, 1027, true);
            Set("ShapeShadowBlur", 45458, 32790, null, 1027, true);
            Set("ShapeShadowSize", 45458, 32790, null, 1027, true);
            Set("ShapeShadowSkew", 45458, 32790, null, 1027, true);
            Set("ShapeShadowDistance", 45458, 32790, null, 1027, true);
            Set("ShapeShadowAngle", 45458, 32790, null, 1027, true);
            Set("ReflectionEffect", 45460, 32793, null, 1027);
            Set("ShapeReflectionTransparency", 45460, 32793, null, 1027, true);
            Set("ShapeReflectionSize", 45460, 32793, null, 1027, true);
            Set("ShapeReflectionDistance", 45460, 32793, null, 1027, true);
            Set("ShapeReflectionBlur", 45460, 32793, null, 1027, true);
            Set("GlowEffect", 45461, 32791, null, 1027);
            Set("ShapeGlowTransparency", 45461, 32791, null, 1027, true);
            Set("ShapeGlowSize", 45461, 32791, null, 1027, true);
            Set("SoftEdgeEffect", 45463, 32792, null, 1027);
            Set("ShapeSoftEdgeSize", 45463, 32792, null, 1027, true);
            Set("Shape3DEffectPanel", -1, 0, null, 1027);
            Set("ShapeBevelTop", 45470, 32802, null, 1027);
            Set("ShapeBevelTopWidth", 45470, 32802, null, 1027, true);
            Set("ShapeBevelTopHeight", 45470, 32802, null, 1027, true);
            Set("ShapeBevelBottom", 45471, 32802, null, 1027);
            Set("ShapeBevelBottomWidth", 45471, 32802, null, 1027, true);
            Set("ShapeBevelBottomHeight", 45471, 32802, null, 1027, true);
            Set("ShapeExtrusionHeight", 45472, 32803, null, 1027, true);
            Set("ShapeExtrusionColor", 45473, 32803, null, 1027, true);
            Set("ShapeExtrusionColorList", 45473, 32803, null, 1027, true);
            Set("ShapeEffect3DLightAngle", 45476, 32801, null, 1027, true);
            Set("Effect3DRotation", 45469, 32801, null, 1027);
            Set("Effect3DRotationX", 45469, 32801, null, 1027, true);
            Set("Effect3DRotationY", 45469, 32801, null, 1027, true);
            Set("Effect3DRotationZ", 45469, 32801, null, 1027, true);
            Set("Effect3DFieldOfView", 45469, 32801, null, 1027, true);
            Set("RotationXLeft", 45469, 32801, null, 1027, true);
            Set("RotationXRight", 45469, 32801, null, 1027, true);
            Set("RotationYTop", 45469, 32801, null, 1027, true);
            Set("RotationYBottom", 45469, 32801, null, 1027, true);
            Set("RotationZClockwise", 45469, 32801, null, 1027, true);
            Set("RotationZCounterClockwise", 45469, 32801, null, 1027, true);
            Set("FieldOfViewNarrow", 45469, 32801, null, 1027, true);
            Set("FieldOfViewWide", 45469, 32801, null, 1027, true);
            Set("LightDepthSize", 45477, 32803, null, 1027, true);
            Set("ResetShape3DEffect", 45478, 0, null, 1027, true);
            Set("Shape3DDepth", -1);
            Set("OutlineGradientBrush", -1, 0, null, 1027);
            Set("OutlineGradientPresetList", 45532, 2058, null, 1027, true);
            // These Hatch and Image entries repeat calls made earlier in this region with the same
            // arguments. The repeat leaves the stored values as they were.
            Set("HatchForegroundColorList", 45448, 32788, null, 1027, true);
            Set("HatchBackgroundColorList", 45448, 32788, null, 1027, true);
            Set("HatchForegroundAlpha", 45448, 32788, null, 1027, true);
            Set("HatchBackgroundAlpha", 45448, 32788, null, 1027, true);
            Set("FillImageTransparency", 45448, 32788, null, 1027, true);
            Set("ImageBrushRotateWithShape", 45448, 32788, null, 1027, true);
            Set("ImageStretchWidgetSet", 45448, 32788, null, 1027);
            Set("ImageTileWidgetSet", 45448, 32788, null, 1027);
            Set("PictureRecolorPanel", 45552, 0, null, 1027);
            Set("PictureRemoveColorEffect", 45558, 0, null, 1027, true);
            Set("PictureRecolor", -1, 0, null, 1027, true);
            Set("PictureBrightness", 45557, 2152, null, 1027, true);
            Set("PictureContrast", 45557, 2152, null, 1027, true);
            Set("PictureSharpenSoften", 45568, 32779, null, 1027, true);
            Set("PictureColorSaturation", 45567, 32780, null, 1027, true);
            Set("PictureColorTemperature", 45566, 32781, null, 1027, true);
            Set("WatermarkEffect", 45557, 2152, null, 1027, true);
            Set("PictureArtEffectZoneHeader", 45635, 2152, null, 1027, true);
            Set("PictureArtEffect", -1, 0, null, 1027);
            Set("PictureEffectTransparency", 45667, 32778, null, 1027, true);
            Set("PictureEffectMarkerSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectPaintBrushSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectIntensity", 45667, 32778, null, 1027, true);
            Set("PictureEffectFrequency", 45667, 32778, null, 1027, true);
            Set("PictureEffectRadius", 45667, 32778, null, 1027, true);
            Set("PictureEffectBlur", 45667, 32778, null, 1027, true);
            Set("PictureEffectPatchWorkGridSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectPatchWorkBlur", 45667, 32778, null, 1027, true);
            Set("PictureEffectFilmGrainSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectScaling", 45667, 32778, null, 1027, true);
            Set("PictureEffectDetail", 45667, 32778, null, 1027, true);
            Set("PictureEffectSmoothness", 45667, 32778, null, 1027, true);
            Set("PictureEffectDistance", 45667, 32778, null, 1027, true);
            Set("PictureEffectAngle", 45667, 32778, null, 1027, true);
            Set("PictureEffectPrintOutFrequency", 45667, 32778, null, 1027, true);
            Set("PictureEffectWaterColorRadius", 45667, 32778, null, 1027, true);
            Set("PictureEffectBrushSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectSketchBrushSize", 45667, 32778, null, 1027, true);
            Set("PictureEffectSoftness", 45667, 32778, null, 1027, true);
            Set("PictureEffectWarmth", 45667, 32778, null, 1027, true);
            Set("PictureCropGrid", 45533, 0, null, 1027, true);
            Set("PictureCropLeft", 45533, 32797, null, 1027, true);
            Set("PictureCropTop", 45533, 32797, null, 1027, true);
            Set("PictureCropRight", 45533, 32797, null, 1027, true);
            Set("PictureCropBottom", 45533, 32797, null, 1027, true);
            Set("PictureCropAllDecrease", 45533, 32797, null, 1027, true);
            Set("PictureCropAllIncrease", 45533, 32797, null, 1027, true);
            Set("ObjectPosition", 54913, 0, null, 1027, true);
            Set("PrintObject", 54917, 0, null, 1027, true);
            Set("ObjectRotation", 45495, 2149, null, 1027, true);
            Set("ObjectPositionY", 45530, 32797, null, 1027, true);
            Set("ShapeWidthRatio", 45534, 32797, null, 1027, true);
            Set("ShapeHeightRatio", 45535, 32797, null, 1027, true);
            Set("PictureSetOriginSize", 45536, 32797, null, 1027, true);
            Set("ObjectSetHalfSize", 45537, 32797, null, 1027, true);
            Set("ObjectSetTwoThirdSize", 45538, 32797, null, 1027, true);
            Set("ObjectSetOneHalfSize", 45539, 32797, null, 1027, true);
            Set("ObjectSetDoubleSize", 45540, 32797, null, 1027, true);
            Set("RelativeOriginalSize", 45565, 32770, null, 1027, true);
            Set("ReplaceTextTitle", 45541, 32804, null, 1027);
            Set("ReplaceTextMessage", 45542, 32804, null, 1027);
            #endregion

            #region 가 TEXT_PROPERTY_GROUP 글자 속성 창
            Set("TextOutlineOptionDlg", -1);
            Set("TextFillTab", -1, 0, null, 1027);
            Set("TextFillSolidBrush", 45715, 32788, null, 1027, true);
            Set("TextGradientType", 45715, 32788, null, 33795, true);
            Set("TextFillGradientBrush", 45715, 32788, null, 33795, true);
            Set("TextFillGradientBrushAngle", 45715, 32788, null, 33795, true);
            Set("TextFillGradientStop", 45715, 32788, null, 33795, true);
            Set("TextFillHatchBrush", -1, 32788, null, 33795, true);
            Set("TextHatchForegroundColorList", 45715, 32788, null, 33795, true);
            Set("TextHatchBackgroundColorList", 45715, 32788, null, 33795, true);
            Set("TextHatchForegroundAlpha", 45715, 32788, null, 33795, true);
            Set("TextHatchBackgroundAlpha", 45715, 32788, null, 33795, true);
            Set("TextFillImageBrush", -1, 0, null, 33795, true);
            Set("TextFillImageTransparency", 45715, 32788, null, 33795, true);
            Set("TextImageStretchWidgetSet", 45715, 32788, null, 33795);
            Set("TextImageTileWidgetSet", 45715, 32788, null, 33795);
            Set("TextOutlineTab", -1, 0, null, 33795);
            Set("TextOutlineSolidBrush", 45714, 32789, null, 33795, true);
            Set("TextOutlineGradientType", 45714, 32789, null, 33795, true);
            Set("TextOutlineGradientBrush", 45714, 32789, null, 33795, true);
            Set("TextOutlineGradientBrushAngle", 45714, 32789, null, 33795, true);
            Set("TextOutlineGradientPresetList", 45717, 32789, null, 33795, true);
            Set("TextOutlineGradientDirection", 45714, 32789, null, 33795, true);
            Set("TextOutlineStyle", -1, 0, null, 33795, true);
            Set("TextOutlineGradientStop", 45714, 32789, null, 33795, true);
            Set("TextOutlineGradientList", 45714, 32789, null, 33795, true);
            Set("TextPenCap", 45714, 32789, null, 33795, true);
            Set("TextPenJoin", 45714, 32789, null, 33795, true);
            Set("TextLineCompoundList", 45714, 32789, null, 33795, true);
            Set("TextGradientPresetList", 45716, 2058, null, 33795, true);
            Set("TextShadowZoneHeader", 45720, 32790, null, 33795);
            Set("TextReflectionZoneHeader", 45722, 32790, null, 33795);
            Set("TextGlowZoneHeader", 45723, 32790, null, 33795);
            Set("TextShadowEffect", 45720, 32790, null, 33795);
            Set("TextShadowTransparency", 45720, 32795, null, 33795);
            Set("TextShadowAngle", 45720, 32795, null, 33795);
            Set("TextShadowBlur", 45720, 32795, null, 33795);
            Set("TextShadowSize", 45720, 32795, null, 33795);
            Set("TextShadowSkew", 45720, 32795, null, 33795);
            Set("TextShadowDistance", 45720, 32795, null, 33795);
            Set("TextReflectionEffect", 45722, 32793, null, 33795);
            Set("TextReflectionTransparency", 45722, 32795, null, 33795);
            Set("TextReflectionBlur", 45722, 32795, null, 33795);
            Set("TextReflectionSize", 45722, 32795, null, 33795);
            Set("TextReflectionDistance", 45722, 32795, null, 33795);
            Set("TextGlowEffect", 45723, 32791, null, 33795);
            Set("TextGlowTransparency", 45723, 32795, null, 33795);
            Set("TextGlowSize", 45723, 32795, null, 33795);
            #endregion

            #region 가 CHART_GROUP 차트 편집
            Set("ChangeChartList", 45765, 2150, null, 3);
            Set("ChartStyleList", 45764, 2150, null, 3);
            Set("ChartSeriesColorList", 45774, 2150, null, 3);
            Set("ChartLayoutList", 45772, 2150, null, 3);
            Set("ChartAxisButton", -1, 0, null, 3);
            Set("ChartAxisTitleButton", -1, 0, null, 3);
            Set("ChartTitleButton", -1, 0, null, 3);
            Set("ChartDataLabelButton", -1, 0, null, 3);
            Set("ChartGridButton", -1, 0, null, 3);
            Set("ChartLegendButton", -1, 0, null, 3);
            Set("ChartTrendlineButton", -1, 0, null, 3);
            Set("ChartErrorBarButton", -1, 0, null, 3);
            Set("PrimaryHorizontalAxis", 47618, 0, null, 3);
            Set("PrimaryVerticalAxis", 47619, 0, null, 3);
            Set("SecondaryHorizontalAxis", 47620, 0, null, 3);
            Set("SecondaryVerticalAxis", 47621, 0, null, 3);
            Set("PrimaryHorizontalAxisTitle", 47623, 0, null, 3);
            Set("PrimaryVerticalAxisTitle", 47624, 0, null, 3);
            Set("SecondaryHorizontalAxisTitle", 47625, 0, null, 3);
            Set("SecondaryVerticalAxisTitle", 47626, 0, null, 3);
            Set("ChartTitleNone", 47628, 0, null, 3);
            Set("ChartTitleTop", 47629, 0, null, 3);
            Set("ChartTitleCenteredOverlay", 47630, 0, null, 3);
            Set("ChartDataLabelNone", 47632, 0, null, 3);
            Set("ChartDataLabelShow", 47633, 0, null, 3);
            Set("PrimaryHorizontalMajorGrid", 47648, 0, null, 3);
            Set("PrimaryVertivalMajorGrid", 47649, 0, null, 3);
            Set("PrimaryHorizontalMinorGrid", 47650, 0, null, 3);
            Set("PrimaryVertivalMinorGrid", 47651, 0, null, 3);
            Set("SecondaryHorizontalMajorGrid", 47652, 0, null, 3);
            Set("SecondaryVertivalMajorGrid", 47653, 0, null, 3);
            Set("SecondaryHorizontalMinorGrid", 47654, 0, null, 3);
            Set("SecondaryVertivalMinorGrid", 47655, 0, null, 3);
            Set("ChartLegendNone", 47657, 0, null, 3);
            Set("ChartLegendRight", 47658, 0, null, 3);
            Set("ChartLegendTop", 47659, 0, null, 3);
            Set("ChartLegendLeft", 47660, 0, null, 3);
            Set("ChartLegendBottom", 47661, 0, null, 3);
            Set("ChartTrendlineNone", 47669, 2150, null, 3);
            Set("ChartTrendlineLinear", 47670, 2150, null, 3);
            Set("ChartTrendlineExp", 47671, 2150, null, 3);
            Set("ChartTrendlineLinearForecast", 47672, 2150, null, 3);
            Set("ChartTrendlineMovingAvg", 47673, 2150, null, 3);
            Set("ChartTrendlineOption", 47670, 2150, null, 3);
            Set("ChartErrorBarNone", 47679, 0, null, 3);
            Set("ChartErrorBarStandard", 47680, 0, null, 3);
            Set("ChartErrorBarPercent", 47681, 0, null, 3);
            Set("ChartErrorBarDeviation", 47682, 0, null, 3);
            Set("ChartErrorBarOption", 47683, 0, null, 3);
            Set("ChartLineNone", 47665, 0, null, 3);
            Set("ChartDropLine", 47666, 0, null, 3);
            Set("ChartHightLowLine", 47667, 0, null, 3);
            Set("ChartSeriesLine", 47685, 0, null, 3);
            Set("ChartDropHightLowLine", 47686, 0, null, 3);
            Set("ChartUpDownBarNone", 47675, 0, null, 3);
            Set("ChartUpDownBar", 47676, 0, null, 3);
            Set("ChartUpDownBarOption", 47676, 0, null, 3);
            Set("TrendlineType", 45787, 32831, null, 1027);
            Set("TrendlinePolynomialOrder", 45787, 32831, null, 1027);
            Set("TrendlineMovingAvgPeriod", 45787, 32831, null, 1027);
            Set("TrendlineName", 45787, 32831, null, 1027);
            Set("TrendlineCustomName", 45787, 32831, null, 1027);
            Set("TrendlineForecastForward", 45787, 32831, null, 1027);
            Set("TrendlineForecastBackward", 45787, 32831, null, 1027);
            Set("TrendlineIntercept", 45787, 32831, null, 1027);
            Set("TrendlineInterceptValue", 45787, 32831, null, 1027);
            Set("TrendlineDisplayEquation", 45787, 32831, null, 1027);
            Set("TrendlineDisplayRSquared", 45787, 32831, null, 1027);
            Set("ErrorBarDirection", 45787, 32831, null, 1027);
            Set("ErrorBarEndStyle", 45787, 32831, null, 1027);
            Set("ErrorBarType", 45787, 32831, null, 1027);
            Set("ErrorBarTypeFixedValue", 45787, 32831, null, 1027);
            Set("ErrorBarTypePercent", 45787, 32831, null, 1027);
            Set("ErrorBarTypeStandardDeviation", 45787, 32831, null, 1027);
            Set("ErrorBarTypeStandardError", 45787, 32831, null, 1027);
            Set("ErrorBarCustomDlg", 47687, 32831, "ErrorBarCustomDlg", 1027);
            Set("ConvertChart", 45807, 0, null, 3);
            Set("ChartSelectedCombo", 45808, 0, null, 1027);
            Set("ChartSelectedComboGroup", -1);
            Set("ChangeChartRowCol", 45768, 0, null, 3);
            Set("ChartDataDlg", 45780, 0, "ChartDataSelectionDlg", 1027);
            Set("ChartObjectPropertyDlg", 45777, 0, null, 1027);
            Set("ChartTextPropertyDlg", 47690, 0, null, 3);
            Set("MoveChart", 54850, 0, "MoveChartDlg", 3);
            Set("ShapePropertyTab", -1, 0, null, 3);
            Set("LegendPosition", 45788, 32831, null, 1027);
            Set("LegendOverlay", 45788, 32831, null, 1027);
            Set("AxisMinValueAuto", 45791, 32831, null, 1027);
            Set("AxisMinValue", 45791, 32831, null, 1027);
            Set("AxisMaxValueAuto", 45791, 32831, null, 1027);
            Set("AxisMaxValue", 45791, 32831, null, 1027);
            Set("AxisMinDateAuto", 45791, 32831, null, 1027);
            Set("AxisMinDate", 45791, 32831, null, 1027);
            Set("AxisMaxDateAuto", 45791, 32831, null, 1027);
            Set("AxisMaxDate", 45791, 32831, null, 1027);
            Set("MajorUnitAuto", 45791, 32831, null, 1027);
            Set("MajorUnit", 45791, 32831, null, 1027);
            Set("MinorUnitAuto", 45791, 32831, null, 1027);
            Set("MinorUnit", 45791, 32831, null, 1027);
            Set("DisplayUnits", 45791, 32831, null, 1027);
            Set("ShowDisplayUnits", 45791, 32831, null, 1027);
            Set("LogBaseEnable", -1, 0, null, 1027);
            Set("ShowLogBase", 45791, 32831, null, 1027);
            Set("LogBaseValue", 45791, 32831, null, 1027);
            Set("AxisCrossesValue", 45791, 32831, null, 1027);
            Set("AxisCrossesValueAt", 45791, 32831, null, 1027);
            Set("InverseOrder", 45791, 32831, null, 1027);
            Set("AxisMajorTick", 45791, 32831, null, 1027);
            Set("AxisMinorTick", 45791, 32831, null, 1027);
            Set("AxisLabelPosition", 45791, 32831, null, 1027);
            Set("CategoryAxisGroup", -1);
            Set("DateAxisGroup", -1);
            Set("AxisTypes", 45791, 32831, null, 1027);
            Set("AxisPosition", 45791, 32831, null, 1027);
            Set("AxisCrossesCategory", 45791, 32831, null, 1027);
            Set("AxisCrossesCategoryAt", 45791, 32831, null, 1027);
            Set("AxisCrossesDate", 45791, 32831, null, 1027);
            Set("AxisCrossesDateAt", 45791, 32831, null, 1027);
            Set("MajorDateUnitAuto", 45791, 32831, null, 1027);
            Set("MajorDateUnit", 45791, 32831, null, 1027);
            Set("MajorDateBaseUnit", 45791, 32831, null, 1027);
            Set("MinorDateUnitAuto", 45791, 32831, null, 1027);
            Set("MinorDateUnit", 45791, 32831, null, 1027);
            Set("MinorDateBaseUnit", 45791, 32831, null, 1027);
            Set("BaseDateUnitAuto", 45791, 32831, null, 1027);
            Set("BaseDateUnit", 45791, 32831, null, 1027);
            Set("IntervalBetweenTickMarks", 45791, 32831, null, 1027);
            Set("IntervalBetweenLables", 45791, 32831, null, 1027);
            Set("SpecifyIntervalUnit", 45791, 32831, null, 1027);
            Set("DistanceFromAxis", 45791, 32831, null, 1027);
            Set("AxisTypesGroup", -1);
            Set("AxisCrossesGroup", -1);
            Set("AxisPositionGroup", -1);
            Set("SeriesOptionGroup", -1);
            Set("MarkerOptionGroup", -1);
            Set("MarkerTypes", 45787, 32831, null, 1027);
            Set("MarkerTypesEnable", -1);
            Set("MarkerFormat", 45787, 32831, null, 1027);
            Set("MarkerSize", 45787, 32831, null, 1027);
            Set("PlotSeriesOnGroup", -1);
            Set("PlotSeriesOn", 45787, 32831, null, 1027);
            Set("SeriesGapGroup", -1);
            Set("SeriesPieGroup", -1);
            Set("OfPieSeriesGroup", -1);
            Set("SeriesBubbleGroup", -1);
            Set("SplitSeries", 45787, 32831, null, 1027);
            Set("SplitEdit", 45787, 32831, null, 1027);
            Set("SeriesOverlap", 45787, 32831, null, 1027);
            Set("GapDepth", 45787, 32831, null, 1027);
            Set("GapWidth", 45787, 32831, null, 1027);
            Set("AngleOfFirstSlide", 45787, 32831, null, 1027);
            Set("PieExplosion", 45787, 32831, null, 1027);
            Set("HoleSize", 45787, 32831, null, 1027);
            Set("SecondPlotSize", 45787, 32831, null, 1027);
            Set("BubbleSize", 45787, 32831, null, 1027);
            Set("BubbleScale", 45787, 32831, null, 1027);
            Set("BubbleNegative", 45787, 32831, null, 1027);
            Set("LabelSeriesName", 45792, 32831, null, 1027);
            Set("LabelCategoryName", 45792, 32831, null, 1027);
            Set("LabelValue", 45792, 32831, null, 1027);
            Set("LabelValuePercent", 45792, 32831, null, 1027);
            Set("LabelValueX", 45792, 32831, null, 1027);
            Set("LabelValueY", 45792, 32831, null, 1027);
            Set("LabelValueBubble", 45792, 32831, null, 1027);
            Set("SeperateSymbol", 45792, 32831, null, 1027);
            Set("LabelPositionGroup", -1);
            Set("LabelPosition", 45792, 32831, null, 1027);
            Set("LabelTextReset", 45792, 32831, null, 1027);
            Set("RadarGroup", -1);
            Set("CategoryLabel", 45787, 32831, null, 1027);
            Set("ChartFillAuto", 45818, 0, null, 3);
            Set("ChartLineAuto", 45819, 0, null, 1027);
            Set("FormatCategoryZone", -1, 0, null, 3);
            Set("FormatCategoryCombo", -1, 0, null, 3);
            Set("FormatDecimalPlaceEdit", -1, 0, null, 3);
            Set("FormatCommaCheck", -1, 0, null, 3);
            Set("FormatNegativeList", -1, 0, null, 3);
            Set("FormatSymbolCombo", -1, 0, null, 3);
            Set("FormatPresetCombo", -1, 0, null, 3);
            Set("FormatSelectCountry", -1, 0, null, 3);
            Set("FormatOriginLinkCheck", -1, 0, null, 1027);
            Set("MarkerFillZoneHeaderColor", 45822, 32772, null, 3073, true);
            Set("MarkerOutlineZoneHeaderColor", 45832, 32772, null, 3073, true);
            Set("MarkerFillTab", 45820, 0, null, 1027);
            Set("MarkerSolidBrush", 45820, 32788, null, 1027, true);
            Set("MarkerFillColorList", 45822, 32772, null, 1027, true);
            Set("MarkerFillColor", 45822, 32772, null, 1027, true);
            Set("MarkerFillGradientType", 45825, 32788, null, 1027, true);
            Set("MarkerGradientPresetList", 45823, 2058, null, 1027, true);
            Set("MarkerFillGradationList", 45825, 32788, null, 3, true);
            Set("MarkerGradientBrushAngle", 45820, 32788, null, 1027, true);
            Set("MarkerGradientBrush", -1, 0, null, 1027);
            Set("MarkerGradientStop", 45820, 32788, null, 1027, true);
            Set("MarkerHatchBrush", -1, 0, null, 1027);
            Set("MarkerFillHatchList", 45826, 32788, null, 3, true);
            Set("MarkerHatchForegroundColorList", 45820, 32788, null, 1027, true);
            Set("MarkerHatchBackgroundColorList", 45820, 32788, null, 1027, true);
            Set("MarkerHatchForegroundAlpha", 45820, 32788, null, 1027, true);
            Set("MarkerHatchBackgroundAlpha", 45820, 32788, null, 1027, true);
            Set("MarkerFillTextureList", 45827, 2150, null, 3, true);
            Set("MarkerFillImageTransparency", 45820, 32788, null, 1027, true);
            Set("MarkerImageBrushRotateWithShape", 45820, 32788, null, 1027, true);
            Set("MarkerImageTileWidgetSet", 45820, 32788, null, 1027);
            Set("MarkerImageStretchWidgetSet", 45820, 32788, null, 1027);
            Set("MarkerFillPictureDlg", 45828, 2153, null, 1027);
            Set("MarkerFillInsertClipartDlg", 45828, 2153, "InsertClipartDlg");
            Set("MarkerInsertPictureClipboard", 45828, 2153, null, 1027, true);
            Set("MarkerImageBrush", -1, 0, null, 1027, true);
            Set("MarkerFillEmpty", 45820, 32788, null, 1027, true);
            Set("MarkerFillAuto", 45830, 40983, null, 1027, true);
            Set("MarkerLineAuto", 45831, 40983, null, 1027, true);
            Set("MarkerLineStyle", -1, 40983, null, 1027, true);
            Set("MarkerLineTab", 45821, 0, null, 1027);
            Set("MarkerOutlineSolidBrush", 45821, 32789, null, 1027, true);
            Set("MarkerOutlineColorList", 45832, 32772, null, 1027, true);
            Set("MarkerOutlineColor", 45832, 32772, null, 1027, true);
            Set("MarkerOutlineGradientPresetList", 45824, 2058, null, 1027, true);
            Set("MarkerOutlineGradientType", 45834, 32789, null, 1027, true);
            Set("MarkerOutlineGradationList", 45834, 32789, null, 3, true);
            Set("MarkerOutlineGradientBrushAngle", 45821, 32789, null, 1027, true);
            Set("MarkerOutlineGradientBrush", 45821, 32789, null, 1027, true);
            Set("MarkerOutlineGradientStop", 45821, 32789, null, 1027, true);
            Set("MarkerOutlineEmpty", 45821, 32789, null, 1027, true);
            Set("MarkerOutline", 45821, 32789, null, 1027, true);
            Set("MarkerDashStyleList", 45821, 32789, null, 1027, true);
            Set("MarkerPenWidthStyleList", 45821, 32789, null, 1027, true);
            Set("MarkerPenCap", 45821, 32789, null, 1027, true);
            Set("MarkerPenJoin", 45821, 32789, null, 1027, true);
            Set("MarkerLineCompoundList", 45821, 32789, null, 1027, true);
            Set("ChartEffect3DRotation", -1);
            Set("Chart3DRotationX", 45777, 32831, null, 1027, true);
            Set("Chart3DRotationY", 45777, 32831, null, 1027, true);
            Set("RightAngleAxes", 45777, 32831, null, 1027, true);
            Set("ChartSeriesInvertIfNegative", 45787, 32831, null, 1027);
            Set("ChartSeriesVaryColorsByPoints", 45787, 32831, null, 1027);
            Set("ChartLineSmoothedLine", 45787, 32831, null, 1027);
            Set("ChartAreaRoundedCorners", 45787, 32831, null, 1027);
            Set("ColumnShapeGroup", -1);
            Set("ColumnShapeRadio", 45787, 32831, null, 1027);
            Set("UserCatalogWorkspace", -1, 0, null, 3072);
            Set("UserCatalogList", 47748, 2150, null, 3072);
            // Only two arguments, so the update flag is -1 even though UserCatalogList above uses
            // 3072.
            Set("InsertUsertCatalog", 47749, 2150);
            Set("SaveUsertCatalog", 47750, 2251);
            Set("ManageUsertCatalog", -1, 0, null, 80);
            Set("SaveUsertCatalog2", 47750);
            Set("StoreUsertCatalog", 47751, 2153);
            Set("InitUsertCatalog", 47752);
            Set("LoadUsertCatalog", 47753, 2153);
            Set("RemoveUsertCatalogItem", 47754, 2150);
            Set("RenameUsertCatalogItem", 47755, 2251);
            Set("AddUsertCatalogItem", 47756, 2251);
            Set("Chart3DRotationDlg", 45781);
            Set("ChartDelete", 45783);
            Set("AddDataLabel", 45786);
            Set("AddMajorGridlines", 45789);
            Set("AddMinorGridlines", 45790);
            Set("ChartTextEditDlg", 45784, 0, "ChartTextEditDlg");
            Set("ChartAnalyzeLineContextMenu", -1);
            Set("DiagramInsertPictureDlg", 47741);
            Set("DiagramText", 47742);
            Set("DiagramTextEdit", 47746);
            #endregion

            #region 가 PICTURE_GROUP 그림
            Set("PictureCompressDlg", 45546, 32805, "PictureCompressDlg");
            Set("OriginPicture", 45549);
            Set("ChangePictureDlg", 45548, 2153);
            Set("PictureObjectPropertyDlg", 54416);
            Set("PictureBorderStyleList", 45550, 2150);
            Set("PictureBorderStyleNone", 45551);
            Set("PictureGlowList", 45461, 0, null, 3);
            Set("PictureShadowOptionDlg", 45601, 0, null, 3);
            Set("PictureReflectionOptionDlg", 45602, 0, null, 3);
            Set("PictureGlowOptionDlg", 45603, 0, null, 3);
            Set("PictureSoftEdgeOptionDlg", 45604, 0, null, 3);
            Set("PictureBevelOptionDlg", 45648, 0, null, 3);
            Set("PictureRotation3DOptionDlg", 45647, 0, null, 3);
            Set("PictureRecolorList", 45555, 0, null, 1027, true);
            Set("RecolorNone", 45558, 0, null, 1027, true);
            Set("PictureOtherColorList", 45556, 32772);
            Set("RepaintTransparent", 45629);
            Set("PictureBrightnessList", 45557);
            Set("PictureContrastList", 45557);
            Set("BrightnessNone", 45559);
            Set("ContrastNone", 45560);
            Set("PictureEffectOptionDlg", 45628);
            Set("PictureArtEffectList", 45635, 2152, null, 1027, true);
            Set("ArtEffectNone", 45636, 0, null, 1027, true);
            Set("ArtEffectDlg", 45637);
            Set("EditPicHanPhoto", 38656);
            Set("PictureCrop", 45563, 0, null, 1027, true);
            Set("ImagePathCrop", 45564, 0, null, 1027, true);
            #endregion

            Set("RemoveSheet", 53566); /// 시트 삭제

            #region 가 CELL_HATCH_GROUP 셀 무늬
            Set("CellHatchList", 54864);
            Set("CellHatchNone", 54865);
            Set("CellHatchColor", 54884);
            Set("CellHatchColorDefault", 54884);
            Set("CellHatchColorList", 54884);
            #endregion

            #region 가 CLIPBOARD_GROUP 클립보드
            Set("ClipboardList", 55273);
            Set("ClipboardPasteAll", -1);
            Set("ClipboardDeleteAll", -1);
            Set("ClipboardDelete", -1);
            Set("ClipboardPaste", -1);
            #endregion

            #region 가 DIC_GROUP 사전 작업창
            Set("SearchWord", -1, 0, null, 1026);
            Set("SearchDic", -1);
            Set("SelectDic", -1, 0, null, 1026);
            Set("InternetDic", -1);
            Set("SearchResult", -1, 0, null, 1026);
            Set("DicCtrlCopy", -1);
            Set("ChangeType", -1);
            Set("Meaning", -1);
            Set("DicIdiom", -1);
            Set("ExamSentence", -1);
            Set("Derivative", -1);
            Set("DicCtrlReference", -1);
            #endregion

            #region 가 STATUS_BAR_GROUP 상태바
            Set("StatusBarCellMode", 55729);
            Set("StatusBarKeyCaps", 55735);
            Set("StatusBarKeyNum", 55734);
            Set("StatusBarKeyScrl", 55736);
            Set("StatusBarSelEnd", 55737);
            Set("StatusBarAddInCount", 55749);
            Set("StatusBarSelMode", 55733);
            Set("StatusBarFuncAverage", 55740);
            Set("StatusBarFuncCount", 55741);
            Set("StatusBarFuncMax", 55743);
            Set("StatusBarFuncMin", 55744);
            Set("StatusBarFuncSum", 55745);
            Set("StatusBarCellModeCtx", 55729);
            Set("StatusBarKeyCapsCtx", 55735);
            Set("StatusBarKeyNumCtx", 55734);
            Set("StatusBarKeyScrlCtx", 55736);
            Set("StatusBarSelEndCtx", 55737);
            Set("StatusBarSelModeCtx", 55733);
            Set("StatusBarMacroRecordCtx", 55731);
            Set("StatusBarFuncAverageCtx", 55740);
            Set("StatusBarFuncCountCtx", 55741);
            Set("StatusBarFuncMaxCtx", 55743);
            Set("StatusBarFuncMinCtx", 55744);
            Set("StatusBarFuncSumCtx", 55745);
            Set("StatusBarViewCtx", -1);
            Set("StatusBarZoomSliderCtx", -1);
            Set("StatusBarZoomCtx", -1);
            Set("StatusBarAddInCountCtx", 55749);
            #endregion

            #region 가 HELP_GROUP 도움말
            Set("HelpDlg", -1);
            Set("WebQnADlg", -1);
            Set("UserFeedbackDlg", -1);
            Set("Online", -1);
            Set("Homepage", -1);
            Set("BugBoard", -1);
            Set("ToggleToolArea", -1);
            Set("AboutDlg", 54311, 0, "AboutDlg");
            Set("OpenTitleBarHelp", -1);
            #endregion

            Set("SmartSearchPen", 38657, 1074);
            Set("CancelSearchPen", 38657, 1074);
            Set("ContextMenuSmartSearch", 38657, 1074);
            Set("InsertSmartSearchedText", -1);
            Set("NetfficeSave", -1);
            Set("NetfficeSaveAs", -1);

            #region 가 OLE_VERB_GROUP
            Set("OleVerb00", 24080);
            Set("OleVerb01", 24081);
            Set("OleVerb02", 24082);
            Set("OleVerb03", 24083);
            Set("OleVerb04", 24084);
            Set("OleVerb05", 24085);
            Set("OleVerb06", 24086);
            Set("OleVerb07", 24087);
            Set("OleVerb08", 24088);
            Set("OleVerb09", 24089);
            Set("OleVerb0A", 24090);
            Set("OleVerb0B", 24091);
            Set("OleVerb0C", 24092);
            Set("OleVerb0D", 24093);
            Set("OleVerb0E", 24094);
            Set("OleVerb0F", 24095);
            #endregion

            #region 가 OBJECT_MOVE_GROUP 개체 이동, 크기, 점 편집
            Set("RotateAltLeft", 45527);
            Set("RotateAltRight", 45528);
            Set("ShortMoveUp", 45488);
            Set("ShortMoveDown", 45489);
            Set("ShortMoveLeft", 45490);
            Set("ShortMoveRight", 45491);
            Set("MoveUp", 49409);
            Set("MoveDown", 49410);
            Set("MoveLeft", 49411);
            Set("MoveRight", 49412);
            Set("SizeUp", 49417);
            Set("SizeDown", 49418);
            Set("SizeLeft", 49419);
            Set("SizeRight", 49420);
            Set("ResizeShapeUp", 49421);
            Set("ResizeShapeDown", 49422);
            Set("ResizeShapeLeft", 49423);
            Set("ResizeShapeRight", 49424);
            Set("InsertPoint", 45670);
            Set("RemovePoint", 45671);
            Set("RemoveSegment", 45675);
            Set("OpenPathSegment", 45678);
            Set("ClosePathSegment", 45679);
            Set("SoftPoint", 45672);
            Set("LinePoint", 45673);
            Set("EdgePoint", 45674);
            Set("LineSegment", 45676);
            Set("CurveSegment", 45677);
            Set("EndSegmentEdit", 45680);
            #endregion

            Set("CellFormatGeneral", 53894); /// 일반 서식
            Set("InsertHorizTextBox", 45434, 2165); /// 가로 글상자
            Set("InsertVertTextBox", 45435, 2165); /// 세로 글상자

            #region 가 PREVIEW_GROUP 인쇄 미리 보기
            Set("PreviewPageSetupDlg", 53278);
            Set("PreviewLeft", 53333);
            Set("PreviewRight", 53334);
            Set("PreviewUp", 53335);
            Set("PreviewDown", 53336);
            Set("PreviewPrev", 53337);
            Set("PreviewNext", 53338);
            Set("PreviewPrevPage", 53339);
            Set("PreviewNextPage", 53340);
            Set("PreviewFirstPage", 53341);
            Set("PreviewLastPage", 53342);
            Set("PreviewPageDirectionVert", 53343);
            Set("PreviewPageDirectionHoriz", 53344);
            Set("PrintOptionRowColHeader", 53346);
            Set("PrintOptionGrid", 53347);
            Set("FitNumIntoCell", 53348);
            Set("PreviewWidthCombo", 53295);
            Set("PreviewHeightCombo", 53296);
            Set("PreviewRatio", 53297, 1035);
            Set("PreviewMarginBorder", 53304);
            Set("OnePage", 53309);
            Set("MirrorPage", 53311);
            Set("MultiplePages", 53310);
            Set("SelectMultiplePages", 53310, 2150);
            Set("ZoomList", 53306);
            Set("PreviewZoomDec", 53307);
            Set("PreviewZoomInc", 53308);
            Set("PreviewZoomPage4", 53318);
            Set("PreviewZoomPage3", 53319);
            Set("PreviewZoomPage2", 53320);
            Set("PreviewZoomPage1", 53321);
            Set("PreviewZoom100", 53322);
            Set("PreviewZoom125", 53323);
            Set("PreviewZoom150", 53324);
            Set("PreviewZoom200", 53325);
            Set("PreviewZoom250", 53326);
            Set("PreviewZoom300", 53327);
            Set("PreviewZoom400", 53328);
            #endregion

            Set("HncSpaceTitlebarButton", -1);
            Set("HncSpaceSaveConfig", -1);
            Set("HncSpaceLoadConfig", -1);
            Set("HncSpaceResetConfig", -1);
            Set("SummaryAnything", -1);
            Set("OfficeHoneyPot", -1);
        }

        // action id를 인자로 받아 명령 객체를 반환
        public Command GetCommand(int actionID)
        {
            // The linear scan visits every registered command. Where several share an ID, the
            // first one met in enumeration order is returned.
            foreach (HclCommand cmd in HclDlgApp.CommandManager.Commands.Values)
            {
                // The cast in foreach lets null entries through, so the null check keeps them from
                // being dereferenced.
                if ((cmd != null) && (cmd.ActionId == actionID))
                    return cmd;
            }

            // 일치하는 action id를 찾지 못하였음
            return null;
        }

        /// <summary>
        /// Any null argument or a command that is not an HclCommand means "not allowed".
        /// </summary>
        public bool CheckExecute(Command command, FrameWindow currentFrame)
        {
            if (command == null || currentFrame == null)
                return false;

            HclCommand hclCommand = command as HclCommand;

            if (hclCommand == null)
                return false;

            // An ID of 0 or below (including the -1 default from Set) has no engine action. The
            // check falls back to the command name plus the frame's window handle.
            if (hclCommand.ActionId > 0)
                return HclDRMManagerProxy.Instance.CheckActionExecute(hclCommand.ActionId);
            else
                return HclDRMManagerProxy.Instance.CheckActionExecute(hclCommand.Name, currentFrame.GetWindowHandle(true));
        }

        /// <summary>
        /// The flag argument is not used. The decision comes only from the rights manager.
        /// </summary>
        public bool CheckEnable(Command command, int flag, FrameWindow currentFrame)
        {
            if (command == null || currentFrame == null)
                return false;

            HclCommand hclCommand = command as HclCommand;

            if (hclCommand == null)
                return false;

            // Same split as CheckExecute: a positive ID is checked by ID, otherwise by name and
            // window handle.
            if (hclCommand.ActionId > 0)
                return HclDRMManagerProxy.Instance.CheckActionEnable(hclCommand.ActionId);
            else
                return HclDRMManagerProxy.Instance.CheckActionEnable(hclCommand.Name, currentFrame.GetWindowHandle(true));
        }

        /// <summary>
        /// Returns true for every file name, including null or empty.
        /// </summary>
        public bool CheckInsertEnabled(string filename)
        {
            return true;
        }

        #endregion

        /// <summary>명령 이름에 해당하는 명령 객체에 action id, 대화창 정보 등을 지정</summary>
        private static void Set(string commandName, int actionId = -1, int parameterSetId = 0, string dlgName = null, int updateFlag = -1, bool isFocusToMain = false)
        {
            // Only commands already in the application's table can be configured. An unknown name
            // gives null here.
            HclCommand command = HclDlgApp.CommandManager.GetCommand(commandName) as HclCommand;

            // An unknown or non-HclCommand name is skipped silently, so a misspelled name in the
            // tables above causes no error.
            if (command != null)
            {
                // All five fields are written on every call. Leaving out an argument resets that
                // field to its default instead of keeping an older value.
                command.ActionId = actionId;
                command.ParameterSetId = parameterSetId;
                command.DlgName = dlgName;
                command.UpdateFlag = updateFlag;
                command.IsFocusToMain = isFocusToMain;
            }
        }

        /// <summary>action id에 해당하는 명령의 작은 이미지를 반환</summary>
        /// <param name="actionId">action id</param>
        /// <returns>작은 이미지</returns>
        public static Image GetCommandSmallImage(int actionId)
        {
            // Returns the small image of the first command with a matching ID, or null if there is
            // no table or no match.
            System.Collections.Generic.IDictionary<string, Command> commands = HclDlgApp.CommandManager.Commands;

            if (commands != null)
            {
                foreach (HclCommand targetCmd in commands.Values)
                {
                    // Searching for -1 matches the first command registered with no action ID, not
                    // a "missing" result.
                    if (targetCmd.ActionId == actionId)
                        return HclDlgApp.ImageManager.GetImage(targetCmd.SmallImage, ImageCategory.Command);
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the caption of the first command whose ActionId equals actionId, or null when
        /// none matches or the table is null.
        /// </summary>
        public static string GetCommandCaption(int actionId) // action id를 인자로 받아 명령의 캡션을 반환합니다.
        {
            System.Collections.Generic.IDictionary<string, Command> commands = HclDlgApp.CommandManager.Commands;

            if (commands != null)
            {
                foreach (HclCommand item in commands.Values)
                {
                    // The same first-match rule as GetCommand applies when several commands share
                    // this ID.
                    if (item.ActionId != actionId)
                        continue;

                    return item.Caption;
                }
            }

            return null;
        }
    }
}
