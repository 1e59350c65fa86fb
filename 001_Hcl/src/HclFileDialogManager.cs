/*
 * Shows the application's open and save file dialogs and turns the user's choice into paths, a
 * filter index and option bits. A lazily created singleton holds one filter description per dialog
 * Type, registered in its constructor. It also holds one reusable custom description for callers
 * that pass their own filter string and title. Every entry point reaches PopupDialog, which
 * applies a one-shot default-folder request and then runs the open or save dialog. After a
 * successful dialog, the chosen folder and filter index are written back onto the filter
 * description, so that filter index is preselected the next time. The file also provides Dispose
 * extensions that empty the delegate handlers of the cell-format dialog.
 */
using System;
using System.Collections.Generic;
using Hcl.FileDialog;
using Hnc.Office.Util;
using HncParameterSetModule;

namespace Hcl
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Returns at once on null. Otherwise it subtracts each entry of the invocation list from
        /// handler. The six overloads below do the same for the other cell-format delegate types.
        /// </summary>
        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatAlignment> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatAlignment>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShape> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShape>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShapeExt> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatCharShapeExt>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatBorder> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatBorder>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatPattern> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatPattern>;
        }

        public static void Dispose(this Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatProtect> handler)
        {
            if (null == handler) return;
            foreach (var item in handler.GetInvocationList())
                handler -= item as Func<Actor.CellFormat.ShowCellFormatDlgActor.CellFormatProtect>;
        }

    }

    /// <summary>
    /// Two static wrappers, GetOpenFilename and GetSaveAsFilename, translate between attribute bit
    /// masks and HclFileDialogInfo; the instance OnPopupDialog overloads do the dialog work.
    /// </summary>
    public sealed class HclFileDialogManager
    {
        #region Enum
        /// <summary>
        /// Keys into m_FilterItems. InitFilterItem registers a description for each of the eight
        /// values.
        /// </summary>
        public enum Type : int
        {
            FileOpen = 0,
            FileSave = 1,
            OpenPicture = 2,
            SavePicture = 3,
            ConvertPdfToOffice = 4,
            OpenFillOverlay = 5,
            OpenHyperlink = 6,
            FileOpenRecent = 7,
        }
        #endregion //Enum

        #region Constants
        /// <summary>
        /// Bit flags combined into the openAttr and saveAttr masks of GetOpenFilename and
        /// GetSaveAsFilename.
        /// </summary>
        private const uint FileOptionReadOnly = 0x40;
        private const uint FileOptionOpenAsCopy = 0x400;
        private const uint FileOptionAutomation = 0x800;
        private const uint FileOptionCurrentSheetOnly = 0x1000;
        private const uint FileOptionSaveAndOpen = 0x2000;
        /// <summary>
        /// Property IDs passed to AppProperty.GetProperty and SetProperty.
        /// </summary>
        private const uint PropDefaultPath = 39;
        private const uint PropRecentFileFolder = 129;
        #endregion //Constants

        #region Class
        /// <summary>
        /// Describes one dialog setup. Filter uses pipe-separated description and pattern pairs,
        /// and FilterIndex is 1-based. FolderPath and FilterIndex stay writable because the dialogs
        /// store the user's last choice back into them.
        /// </summary>
        public class HclFileFilterInfo
        {
            #region Properties
            public int FilterIndex { get; set; }
            public string Filter { get; private set; }
            public string FolderPath { get; set; }
            public string DialogTitle { get; private set; }
            public bool IsOpenFilter { get; private set; }
            public bool IsAllowMultiSelect { get; private set; }
            public bool IsEnableOpenOption { get; private set; }
            public bool IsRecentFile { get; private set; }
            public bool IsAutomation { get; private set; }
            #endregion //Properties

            #region Constructors
            protected HclFileFilterInfo()
            {
            }

            /// <summary>
            /// The dialogTitle here is a string resource ID, resolved through StringManager before
            /// Set stores it. An empty ID gives an empty title.
            /// </summary>
            public HclFileFilterInfo(string folderPath, string filter, int filterIndex, bool isAllFilter,
                    string dialogTitle, bool isOpenFilter = true, bool isAllowMultiSelect = false,
                    bool isEnableOpenOption = false, bool isRecentFile = false)
            {
                var title_ = "";
                if (!string.IsNullOrEmpty(dialogTitle)) title_ = HclDlgApp.StringManager.GetString(dialogTitle, false);

                Set(folderPath, filter, filterIndex, isAllFilter, title_,
                        isOpenFilter, isAllowMultiSelect, isEnableOpenOption,
                        isRecentFile);
            }
            #endregion //Constructors

            #region Methods
            /// <summary>
            /// FolderPath is only assigned when folderPath is non-empty, so an empty argument keeps
            /// whatever folder was stored before.
            /// </summary>
            protected void Set(string folderPath, string filter, int filterIndex, bool isAllFilter,
                               string dialogTitle, bool isOpenFilter = true, bool isAllowMultiSelect = false,
                               bool isEnableOpenOption = false, bool isRecentFile = false, bool isAutomation = false)
            {
                if (!string.IsNullOrEmpty(folderPath)) FolderPath = folderPath;
                //필터를 설정하지 않았다면 예외처리
                Filter = string.IsNullOrEmpty(filter) ? "" : filter;
                //"모든 파일(*.*)" 옵션 추가
                if (isAllFilter)
                {
                    // The all-files entry is prepended, which shifts every original entry one
                    // position later.
                    var allString = HclDlgApp.StringManager.GetString("IDS_FILE_FILTER_ALL", false);
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Clear();
                    sb.AppendFormat("{0}{1}", allString, Filter);
                    Filter = sb.ToString();
                    //인덱스 설정
                    if (filterIndex > 0) filterIndex++;
                }
                //마지막에 '|' 문자가 있다면 삭제
                if (Filter.Length > 0 && Filter[Filter.Length - 1] == '|') Filter = Filter.Substring(0, Filter.Length - 1);

                // Example: FileOpen registers index 1 with isAllFilter true, so 1 becomes 2 and
                // the first specific filter stays preselected rather than all files. An index of 0
                // is not shifted. A trailing '|' was trimmed just above.
                FilterIndex = filterIndex;
                DialogTitle = string.IsNullOrEmpty(dialogTitle) ? "" : dialogTitle;
                IsOpenFilter = isOpenFilter;
                IsAllowMultiSelect = isAllowMultiSelect;
                IsEnableOpenOption = isEnableOpenOption;
                IsRecentFile = isRecentFile;
                IsAutomation = isAutomation;
            }
            #endregion //Methods
        }

        /// <summary>
        /// The single reusable description behind the custom-filter OnPopupDialog overloads. Reset
        /// overwrites it on every call.
        /// </summary>
        private class HclCustomFileFilterInfo : HclFileFilterInfo
        {
            #region Constructors
            public HclCustomFileFilterInfo()
            {
            }
            #endregion //Constructors

            #region Methods
            /// <summary>
            /// Passes an empty folder so the previously stored FolderPath is kept. isRecentFile is
            /// always false here. dialogTitle is stored as given, without resource lookup.
            /// </summary>
            public void Reset(string filter, int filterIndex, bool isAllFilter,
                    string dialogTitle, bool isOpenFilter = true, bool isAllowMultiSelect = false,
                    bool isEnableOpenOption = false, bool isAutomation = false)
            {
                Set("", filter, filterIndex, isAllFilter, dialogTitle, isOpenFilter, isAllowMultiSelect, isEnableOpenOption,
                        false, isAutomation);
            }
            #endregion //Methods
        }

        /// <summary>
        /// Results of one dialog run. For a cancelled dialog, all fields keep their defaults.
        /// </summary>
        public sealed class HclFileDialogInfo
        {
            #region Properties
            public string FileName { get; set; }
            public string[] FileNames { get; set; }
            public bool ReadOnlyChecked { get; set; }
            public bool CopyOpenChecked { get; set; }
            public bool CurrentSheetOnly { get; set; }
            public bool SaveAndOpen { get; set; }
            public int FilterIndex { get; set; }
            #endregion //Properties

            #region Constructors
            public HclFileDialogInfo()
            {
            }
            #endregion //Constructors
        }
        #endregion //Class

        #region Private Members
        /// <summary>
        /// Filled once in the constructor and never changed afterwards. The dialogs update
        /// FolderPath and FilterIndex inside its entries.
        /// </summary>
        private Dictionary<HclFileDialogManager.Type, HclFileFilterInfo> m_FilterItems = new Dictionary<Type, HclFileFilterInfo>();
        private static HclFileDialogManager s_Instance;
        #endregion //Private Members

        #region Properties
        /// <summary>
        /// Creates the instance on first access and returns the same one afterwards.
        /// </summary>
        public static HclFileDialogManager Instance
        {
            get
            {
                if (null == s_Instance) s_Instance = new HclFileDialogManager();

                return s_Instance;
            }
        }
        #endregion //Properties

        #region Constructors
        public HclFileDialogManager()
        {
            InitFilterItem();
        }
        #endregion //Constructors

        #region Methods
        // 오프업 대화 상자 호출 함수
        public static bool GetOpenFilename(ref List<string> pathList, 
                                           ref uint openAttr, 
                                           HclAppModule.HclMarker marker,
                                           IntPtr hWnd, 
                                           string fileFilter, 
                                           int filterIndex,
                                           string dialogTitle, 
                                           bool allowMultiSelect)
        {
            // Opens the dialog with a caller-supplied filter and title. On success, pathList is
            // replaced with all selected files, being created if null. The read-only and
            // open-as-copy bits are only ever added to openAttr, never cleared.
            HclFileDialogInfo info; // 오픈파일 대화상자 정보

            // file option
            bool isAutomation = ((openAttr & FileOptionAutomation) == FileOptionAutomation);

            // The automation bit in openAttr makes the dialog start in the process's current
            // directory.
            if (Instance.OnPopupDialog(out info, marker, hWnd, true, fileFilter, filterIndex, dialogTitle, "", allowMultiSelect, isAutomation))
            {
                if (null == info) return false;
                if (null == pathList) pathList = new List<string>();

                pathList.Clear();
                pathList.AddRange(info.FileNames);

                if (info.ReadOnlyChecked) openAttr = openAttr | FileOptionReadOnly;
                if (info.CopyOpenChecked) openAttr = openAttr | FileOptionOpenAsCopy;
                
                return true;
            }

            return false;
        }

        // 오프업 대화 상자 호출 함수
        public static bool GetSaveAsFilename(ref string path,
                                             ref uint saveAttr,
                                             ref int filterIndex,
                                             HclAppModule.HclMarker marker,
                                             IntPtr hWnd, 
                                             string initialFileName, 
                                             string fileFilter, 
                                             string dialogTitle)
        {
            HclFileDialogInfo info; // 오픈파일 대화상자 정보

            // The save dialog's starting name and folder come from initialFileName. The filter
            // index is passed in, and the chosen index is returned through filterIndex.
            if (Instance.OnPopupDialog(out info, marker, hWnd, false, fileFilter, filterIndex, dialogTitle, initialFileName))
            {
                if (null == info) return false;

                path = info.FileName;
                filterIndex = info.FilterIndex;

                // Unlike the other two save bits, the read-only bit is also cleared when
                // unchecked, so saveAttr reflects the user's choice both ways.
                if (info.ReadOnlyChecked) saveAttr = saveAttr | FileOptionReadOnly;
                else saveAttr &= ~FileOptionReadOnly;

                if (info.CurrentSheetOnly) saveAttr = saveAttr | FileOptionCurrentSheetOnly;

                if (info.SaveAndOpen) saveAttr = saveAttr | FileOptionSaveAndOpen;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the dialog for a registered Type. An unregistered value yields an empty info and
        /// false without showing anything. The next overload is identical apart from its parameter
        /// order.
        /// </summary>
        public bool OnPopupDialog(out HclFileDialogInfo info, Type type, HclAppModule.HclMarker marker,
                                  IntPtr hWnd, int filterIndex = 0, string newFileName = "",
                                  bool isAllowMultiSelect = true)
        {
            var filterInfo = GetFilterInfo(type);
            if (null == filterInfo)
            {
                info = new HclFileDialogInfo();
                return false;
            }
            return PopupDialog(out info, marker, hWnd, filterInfo, filterIndex, newFileName, isAllowMultiSelect);
        }

        public bool OnPopupDialog(out HclFileDialogInfo info, HclAppModule.HclMarker marker,
                                  IntPtr hWnd, Type type, int filterIndex = 0, string newFileName = "",
                                  bool isAllowMultiSelect = true)
        {
            var filterInfo = GetFilterInfo(type);
            if (null == filterInfo)
            {
                info = new HclFileDialogInfo();
                return false;
            }
            return PopupDialog(out info, marker, hWnd, filterInfo, filterIndex, newFileName, isAllowMultiSelect);
        }

        // 파라미터별로 커스텀 필터를 만들어서 호출하는 함수
        public bool OnPopupDialog(out HclFileDialogInfo info, HclAppModule.HclMarker marker,
                                  IntPtr hWnd, bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle,
                                  string newFileName = "", bool isAllowMultiSelect = true, bool isAutomation = false)
        {
            // Reconfigures the shared CustomFilterInfo for this call, so every custom-filter call
            // overwrites the settings of the previous one.
            InitPopupDialog(isOpenFilter, fileFilter, filterIndex, dialogTitle, newFileName, isAllowMultiSelect, isAutomation);
            return PopupDialog(out info, marker, hWnd, CustomFilterInfo, filterIndex, newFileName, isAllowMultiSelect);
        }

        // 파라미터별로 커스텀 필터를 만들어서 호출하는 함수
        public bool OnPopupDialog(HclAppModule.HclMarker marker, out HclFileDialogInfo info, 
                                  IntPtr hWnd, bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle,
                                  string newFileName = "", bool isAllowMultiSelect = true)
        {
            // Same as the overload above, except that isAutomation is always false.
            InitPopupDialog(isOpenFilter, fileFilter, filterIndex, dialogTitle, newFileName, isAllowMultiSelect);
            return PopupDialog(out info, marker, hWnd, CustomFilterInfo, filterIndex, newFileName, isAllowMultiSelect);
        }

        // 인덱스에 맞는 필터 찾아오기
        public static int GetFilterIndex(string filter, string fileName)
        {
            // Returns 0 when no match is found, and PopupSaveDialog treats 0 as "keep the current
            // selection".
            var ext = System.IO.Path.GetExtension(fileName);
            if (string.IsNullOrWhiteSpace(ext)) return 0;

            // The first case-insensitive occurrence is used, which may fall inside a description
            // rather than a pattern.
            var extIndex = filter.IndexOf(ext, StringComparison.CurrentCultureIgnoreCase);
            if (extIndex < 0) return 0;

            // Counts the '|' characters before the match by stepping backwards from one to the
            // next.
            var itemCount = 0;
            while (extIndex > 0 && (extIndex = filter.LastIndexOf("|", extIndex - 1)) >= 0) itemCount++;

            // Every two pipes complete one description and pattern pair. Example: in "Cell
            // (*.cell)|*.cell|Text (*.txt)|*.txt", the name "a.txt" first matches inside "Text
            // (*.txt)". Two pipes precede that match, giving 2/2+1 = 2.
            return (itemCount / 2 + 1);
        }

        // 기본 경로 조회
        public static string GetDefaultPath()
        {
            var defaultPath = "";

            // Starts as an empty string, and the application property with the default-path ID
            // fills it.
            HclDlgApp.Instance.AppProperty.GetProperty(PropDefaultPath, ref defaultPath);

            return defaultPath;
        }

        // 필터 초기화
        private void InitFilterItem()
        {
            // Argument order after the title is isOpenFilter, isAllowMultiSelect,
            // isEnableOpenOption, isRecentFile. Only OpenPicture starts in a fixed folder, the
            // user's Pictures folder.
            var pictureFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            m_FilterItems.Add(Type.FileOpen, new HclFileFilterInfo("", HclAppModule.HclUtilProxy.GetOpenFilter(),
                    1, true, "IDS_ExplorerFileDlgOpenTitle", true, true, true));
            // FileSave and SavePicture are the only registered save dialogs (isOpenFilter false).
            // SavePicture preselects the fourth filter.
            m_FilterItems.Add(Type.FileSave, new HclFileFilterInfo("", HclAppModule.HclUtilProxy.GetSaveFilter(),
                    1, false, "IDS_ExplorerFileDlgSaveTitle", false, false, false));
            m_FilterItems.Add(Type.OpenPicture, new HclFileFilterInfo(pictureFolderPath, ImageFilterUtil.GetLoadedImageFilter(HclDlgApp.StringManager),
                    1, true, "IDS_OpenImageTitle", true, true));
            m_FilterItems.Add(Type.SavePicture, new HclFileFilterInfo("", HclDlgApp.StringManager.GetString("IDS_SAVE_IMAGE_FILTER", false),
                    4, false, "IDS_SaveAsPicture", false, false));
            m_FilterItems.Add(Type.ConvertPdfToOffice, new HclFileFilterInfo("", HclDlgApp.StringManager.GetString("IDS_PDF_FILTER", false),
                    1, false, "IDS_ConvertPDFToOffice", true, true));
            m_FilterItems.Add(Type.OpenFillOverlay, new HclFileFilterInfo("", HclDlgApp.StringManager.GetString("IDS_OpenFillOverlayFileFilter", false),
                    1, true, "IDS_OpenFillOverlayFile", true, true));
            // Index 0 is not shifted by the all-files entry, and PopupOpenDialog raises it to 1,
            // so all files is preselected. Multi-select is off.
            m_FilterItems.Add(Type.OpenHyperlink, new HclFileFilterInfo("", HclAppModule.HclUtilProxy.GetOpenFilter(),
                    0, true, "IDS_Browse", true, false, true));
            // The only registered type with isRecentFile true. Its dialog lets SetMRUFolder choose
            // the folder instead of the default path.
            m_FilterItems.Add(Type.FileOpenRecent, new HclFileFilterInfo("", HclAppModule.HclUtilProxy.GetOpenFilter(),
                    1, true, "IDS_ExplorerFileDlgOpenTitle", true, true, true, true));
        }

        /// <summary>
        /// Returns null for a Type value that was never registered.
        /// </summary>
        private HclFileFilterInfo GetFilterInfo(Type type)
        {
            HclFileFilterInfo info = null;
            if (!m_FilterItems.TryGetValue(type, out info)) return null;
            return info;
        }

        // 별도 필터로 대화상자 표시하는 함수에서 공통 처리할 루틴
        private void InitPopupDialog(bool isOpenFilter, string fileFilter, int filterIndex, string dialogTitle,
                                     string newFileName, bool isAllowMultiSelect, bool isAutomation = false)
        {
            // When no filter or title is given, the registered FileOpen or FileSave values are
            // used. The FileOpen filter already contains the all-files entry, so Reset passes
            // isAllFilter false.
            if (null == CustomFilterInfo) CustomFilterInfo = new HclCustomFileFilterInfo();
            if (string.IsNullOrEmpty(fileFilter)) fileFilter = GetFilterInfo((isOpenFilter) ? Type.FileOpen : Type.FileSave).Filter;
            if (string.IsNullOrEmpty(dialogTitle)) dialogTitle = GetFilterInfo((isOpenFilter) ? Type.FileOpen : Type.FileSave).DialogTitle;

            // The open-option checkboxes are enabled exactly when this is an open dialog. The
            // index is stored without the all-files shift.
            CustomFilterInfo.Reset(fileFilter, filterIndex, false, dialogTitle, isOpenFilter, isAllowMultiSelect, isOpenFilter, isAutomation);
        }

        // 실제 파일 호출 함수
        private bool PopupDialog(out HclFileDialogInfo info, HclAppModule.HclMarker marker, IntPtr hWnd, 
                                 HclFileFilterInfo filter, int filterIndex, string newFileName,
                                 bool isAllowMultiSelect)
        {
            // A nonzero recent-folder property is a one-shot request to start both dialogs in the
            // default path.
            int nRecentFolder = 0;
            HclDlgApp.Instance.AppProperty.GetProperty(PropRecentFileFolder, ref nRecentFolder);
            if (nRecentFolder != 0)
            {
                useDefaultOpenPath = true;
                useDefaultSavePath = true;
                filter.FolderPath = GetDefaultPath();
                nRecentFolder = 0;
                // Resetting the property to 0 keeps the request from being applied again on the
                // next call.
                HclDlgApp.Instance.AppProperty.SetProperty(PropRecentFileFolder, nRecentFolder);
            }

            // The filter's IsOpenFilter flag, not the caller, decides which dialog kind appears.
            return (filter.IsOpenFilter) ? PopupOpenDialog(out info, marker, hWnd, filter, isAllowMultiSelect)
                                        : PopupSaveDialog(out info, marker, hWnd, filter, filterIndex, newFileName);
        }

        /// <summary>
        /// Both flags start false. PopupDialog sets them, and each is cleared after a successful
        /// dialog of its own kind, so the default path applies until then.
        /// </summary>
        private bool useDefaultOpenPath;
        private bool useDefaultSavePath;
        /// <summary>
        /// Created on the first custom-filter call by InitPopupDialog and reused afterwards.
        /// </summary>
        private HclCustomFileFilterInfo CustomFilterInfo;


        private bool PopupOpenDialog(out HclFileDialogInfo info, HclAppModule.HclMarker marker, IntPtr hWnd, 
                                  HclFileFilterInfo filter, bool isAllowMultiSelect)
        {
            info = new HclFileDialogInfo();
            HclFileOpenDialog dlg = new HclFileOpenDialog(marker);

            dlg.SetTitle(filter.DialogTitle);
            dlg.SetFilter(filter.Filter);
            // Index 0 is shown as the first filter.
            dlg.SetFilterIndex((filter.FilterIndex > 0) ? filter.FilterIndex : 1);
            // Multi-select needs both the caller's request and the filter's permission.
            dlg.SetAllowMultiSelect(isAllowMultiSelect && filter.IsAllowMultiSelect);
            dlg.SetMRUFolder((filter.IsRecentFile));

            // Folder priority: automation uses the current directory; otherwise a pending
            // default-path request applies, unless this is the recent-file dialog.
            if (filter.IsAutomation)
                dlg.SetFolder(System.IO.Directory.GetCurrentDirectory());
            else if (!filter.IsRecentFile && useDefaultOpenPath)
                dlg.SetFolder(GetDefaultPath());

            if (filter.IsEnableOpenOption) dlg.EnableOpenOption();
            if (filter.IsOpenFilter)
            {
                dlg.SetDefaultExtension("cell");
            }

            // On cancel, info stays empty with FileNames null, and the stored folder and index are
            // unchanged.
            if (!dlg.ShowDialog(hWnd))
            {
                dlg.Dispose();
                dlg = null;
                return false;
            }

            // 복수 파일 선택에서 여러 개의 파일을 지원한다.
            Int32 nCount = dlg.GetPathCount();
            // The dialog reports one path per selected file.
            info.FileNames = new string[nCount];
            for (int i = 0; i < nCount; ++i)
                info.FileNames[i] = dlg.GetPathName(i);

            // FileName is the first selection, and its directory is remembered below.
            info.FileName = info.FileNames[0];
            info.FilterIndex = dlg.GetFilterIndex();
            info.ReadOnlyChecked = dlg.GetReadOnlyPref();
            info.CopyOpenChecked = dlg.GetOpenAsCopyPref();

            // 최근 파일 경로를 설정한다.
            var fileInfo = new System.IO.FileInfo(info.FileName);
            // Storing the folder and index on filter makes that filter preselected next time for
            // registered types. CustomFilterInfo gets both overwritten by its next Reset anyway.
            filter.FolderPath = fileInfo.DirectoryName;
            filter.FilterIndex = dlg.GetFilterIndex();
            // A successful open ends any pending default-path request for open dialogs only.
            useDefaultOpenPath = false;
            fileInfo = null;

            dlg.Dispose();
            dlg = null;

            return true;
        }

        // 저장 대화상자 (저장 대화상자는 불러오기와 달리 옵션을 재설정한다.)
        private bool PopupSaveDialog(out HclFileDialogInfo info, HclAppModule.HclMarker marker, IntPtr hWnd, 
                                     HclFileFilterInfo filter, int filterIndex, string newFileName)
        {
            // Unlike the open dialog, save options are always enabled, and the starting name is
            // shown without its extension.
            info = new HclFileDialogInfo();
            HclFileSaveDialog dlg = new HclFileSaveDialog(marker);

            dlg.SetTitle(filter.DialogTitle);
            dlg.SetFilter(filter.Filter);
            // The stored index is the fallback.
            dlg.SetFilterIndex((filter.FilterIndex > 0) ? filter.FilterIndex : 1);
            dlg.SetFileName(System.IO.Path.GetFileNameWithoutExtension(newFileName));
            dlg.EnableSaveOption();

            // A caller index above 0 wins. Otherwise the index is derived from the extension of
            // newFileName. Example: "report.txt" against the filter traced in GetFilterIndex
            // selects entry 2. A result of 0 leaves the earlier selection.
            if (filterIndex <= 0) filterIndex = GetFilterIndex(filter.Filter, newFileName);
            if (filterIndex > 0) dlg.SetFilterIndex(filterIndex);

            // A pending default-path request applies first, but a local directory in newFileName
            // replaces it below.
            if (useDefaultSavePath) dlg.SetFolder(GetDefaultPath());

            // Web paths are skipped, so no URL is offered as the starting folder.
            if (!string.IsNullOrEmpty(newFileName) && (!Hnc.Util.PathUtil.IsWebPath(newFileName)))
            {
                var pathName = System.IO.Path.GetDirectoryName(newFileName);
                if (!string.IsNullOrEmpty(pathName))
                    dlg.SetFolder(pathName);
            }

            // On cancel, info keeps its defaults and the stored folder and index are unchanged.
            if (!dlg.ShowDialog(hWnd))
            {
                dlg.Dispose();
                dlg = null;
                return false;
            }

            // The save dialog also reports the current-sheet and save-and-open choices, which
            // GetSaveAsFilename maps into saveAttr.
            info.FileName = dlg.GetPathName();
            info.FilterIndex = dlg.GetFilterIndex();
            info.ReadOnlyChecked = dlg.GetReadOnlyPref();
            info.CopyOpenChecked = dlg.GetOpenAsCopyPref();
            info.CurrentSheetOnly = dlg.GetCurrentSheetOnly();
            info.SaveAndOpen = dlg.GetSaveAndOpen();

            // The saved file's folder and chosen index are remembered on filter, as in
            // PopupOpenDialog.
            var fileInfo = new System.IO.FileInfo(info.FileName);
            filter.FolderPath = fileInfo.DirectoryName;
            filter.FilterIndex = dlg.GetFilterIndex();
            // A successful save ends any pending default-path request for save dialogs only.
            useDefaultSavePath = false;

            dlg.Dispose();
            dlg = null;

            return true;
        }

        #endregion //Methods		
    }
}
