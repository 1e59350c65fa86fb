/*
 * Runs the clip art dialog. OnInit may first start an add-on download or reshow an open modeless
 * dialog, then attaches a site object. The dialog calls that site to fill its category and image
 * lists from the template manager proxy, to list downloaded content and to insert a chosen
 * picture. The site holds the current pair of lists picked by SetLists, so LoadCategoryList must
 * run before LoadImageList for a tab. Insertion re-enters the action manager with this actor's
 * action and set ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.IO;

using Hnc.Controls;
using Hnc.Dialog;
using Hnc.Office.Dlg;
using Hnc.Office.Controls.Manager;
using Hnc.Office.Util;

using HncOfficeModule;
using HclAppModule;
using HncParameterSetModule;
using Hnc.Controls.Widgets;

namespace Hcl.Actor.Insert
{
    public class InsertClipartDlgActor : HclDlgActor
    {        
        /// <summary>
        /// Site object handed to the dialog; it caches the lists of the active tab and owns a
        /// template manager proxy that it disposes.
        /// </summary>
        class HclInsertClipartSite : InsertClipartDlg.IInsertClipartSite, IDisposable
        {
            public InsertClipartDlg Dlg { get; private set; }

            HclDrawTemplateMgrProxy clipartManagerProxy;
            Hnc.Controls.Widgets.List currentCatList;
            Hnc.Controls.Widgets.List currentImgList;

            /// <summary>
            /// Static, so a successful key-search initialisation is shared by every site and never
            /// repeated, while a failure is retried on the next call.
            /// </summary>
            static bool IsInitKeySearch = false;
            
            int actionId;
            int setId;
            
            HclMarker Marker;

            /// <summary>
            /// Creates its own template manager proxy, which Dispose later releases.
            /// </summary>
            public HclInsertClipartSite(InsertClipartDlg dlg, HclMarker marker, int actionId, int setId)
            {
                Dlg = dlg;
                this.Marker = marker;
                this.clipartManagerProxy = new HclDrawTemplateMgrProxy();
                this.actionId = actionId;
                this.setId = setId;                
            }

            #region IDisposable Members

            bool disposed = false;

            public void Dispose()
            {                
                Dispose(true);                
            }

            /// <summary>
            /// Disposes the proxy, empties and disposes the cached lists, then drops its dialog and
            /// marker references; later calls return at once.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposed == true)
                    return;

                if (disposing == true)
                {
                    if (this.clipartManagerProxy != null)
                    {
                        this.clipartManagerProxy.Dispose();
                        this.clipartManagerProxy = null;
                    }

                    if (this.currentCatList != null)
                    {
                        this.currentCatList.RemoveAll();
                        this.currentCatList.Dispose();
                        this.currentCatList = null;
                    }

                    if (this.currentImgList != null)
                    {
                        this.currentImgList.RemoveAll();
                        this.currentImgList.Dispose();
                        this.currentImgList = null;
                    }

                    this.Marker = null;
                    this.Dlg = null;
                }
                                  
                disposed = true;
            }

            #endregion

            public bool LoadCategoryList(InsertClipartDlg.TabType type)
            {
                // SetLists must run first, because the checks below and the loops fill
                // currentCatList.
                this.SetLists(type);

                if (Dlg == null || Dlg.SysSectionName == null || Dlg.UserSectionName == null || this.currentCatList == null)
                    return false;

                string sApp = this.GetAppDirectory(type);
                string uApp = this.GetAppDirectory(type, true);

                // GetAppDirectory returns null for the Download tab, so that tab loads no
                // categories here.
                if (string.IsNullOrEmpty(sApp) || string.IsNullOrEmpty(uApp))
                    return false;

                this.clipartManagerProxy.SetPath(sApp, uApp);
                this.clipartManagerProxy.SetSectionName(this.Dlg.SysSectionName, this.Dlg.UserSectionName);
                bool r = this.clipartManagerProxy.LoadCategory();
                if (r == false)
                    return false;

                // An already filled category list is kept, so repeated loads of a tab do not
                // duplicate entries.
                if (this.currentCatList.ItemsCount != 0)
                    return true;

                int count = this.clipartManagerProxy.GetCategoryIdCount(this.Dlg.UserSectionName);
                string text = string.Empty;

                // User categories are added first and are not checked on disk; only empty names
                // are skipped.
                if (count > 0)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        text = this.clipartManagerProxy.GetCategoryIdStr(this.Dlg.UserSectionName, i);

                        if (string.IsNullOrEmpty(text))
                            continue;
                        else
                            this.currentCatList.AddItem(new Hnc.Controls.Widgets.Data(text, null, null));
                    }
                }

                int sysCount = this.clipartManagerProxy.GetCategoryIdCount(this.Dlg.SysSectionName);
                // A system count of -1 fails the load even after user categories were added.
                if (-1 == sysCount)
                    return false;

                // category value 를 절대경로로 만들어서 이 폴더가 존재하는지 확인하여 카테고리에 추가한다
                string value = string.Empty;            
                string sValueAbsuolutePath = string.Empty;
                for (int i = 0; i < sysCount; ++i)
                {
                    value = this.clipartManagerProxy.GetCategoryValueStr(this.Dlg.SysSectionName, i);
                    sValueAbsuolutePath = PathUtil.PathToAbsolute(value);
                    DirectoryInfo di = new DirectoryInfo(sValueAbsuolutePath);
                    if (di == null || !di.Exists)
                        continue;
                    
                    text = this.clipartManagerProxy.GetCategoryIdStr(this.Dlg.SysSectionName, i);
                    if (string.IsNullOrEmpty(text))
                        continue;
                    else
                        this.currentCatList.AddItem(new Hnc.Controls.Widgets.Data(text, null, null));
                }

                // LoadImageList reads this selection to pick the section to load.
                this.currentCatList.SelectedIndex = 0;
                return true;
            }

            public bool LoadImageList(InsertClipartDlg.TabType type)
            {
                if (Dlg == null || this.currentImgList == null || this.currentCatList == null)
                    return false;

                // The image list is cleared before any check below can fail, so a failed load
                // leaves it empty.
                this.currentImgList.RemoveAll();

                // A category must be selected; its text is used as the section to load.
                if (currentCatList.SelectedIndex == -1 || Dlg.SysSectionName == null || Dlg.UserSectionName == null)
                    return false;

                string sectionName = this.currentCatList.SelectedItem.ToString();
                if (string.IsNullOrEmpty(sectionName))
                    return false;

                // Only the Standard tab loads with type 0; every other tab uses 1.
                int loadType = type == InsertClipartDlg.TabType.Standard ? 0 : 1;
                if(!this.clipartManagerProxy.LoadItem(sectionName, loadType))
                    return false;

                // A negative user count is clamped to 0, while the system count is used as is.
                // With 2 user and 3 system items, indexes 0-1 read the user section and 2-4 read
                // system items 0-2.
                int userCount = System.Math.Max(this.clipartManagerProxy.GetItemIdCount(Dlg.UserSectionName), 0);
                int sysCount = this.clipartManagerProxy.GetItemIdCount(Dlg.SysSectionName);
                int totalCount = userCount + sysCount;
                string value = "";
                string id = "";
                for (int i = 0; i < totalCount; ++i)
                {
                    if (i < userCount)
                    {
                        id = this.clipartManagerProxy.GetItemIdStr(Dlg.UserSectionName, i);
                        value = this.clipartManagerProxy.GetItemValueStr(this.Dlg.UserSectionName, i);
                    }
                    else
                    {
                        id = this.clipartManagerProxy.GetItemIdStr(Dlg.SysSectionName, i - userCount);
                        value = this.clipartManagerProxy.GetItemValueStr(this.Dlg.SysSectionName, i - userCount);
                    }

                    // Any missing id, value or image file aborts the whole load, leaving the items
                    // added so far in the list.
                    if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(value))
                        return false;

                    Hnc.Controls.Image image = GetImage(value);
                    if (image == null)
                        return false;

                    this.currentImgList.AddItem(new Hnc.Controls.Widgets.Data(id, image, value));
                }

                this.currentImgList.SelectedIndex = 0;

                return true;
            }

            /// <summary>
            /// Lists downloaded clip art by pairing asset info titles and file names with files
            /// found in the download directory.
            /// </summary>
            public bool LoadDownloadContentsList()
            {
                if (Dlg == null || Dlg.DownloadImageList == null)
                    return false;

                Hnc.Controls.Widgets.List list = Dlg.DownloadImageList as Hnc.Controls.Widgets.List;
                if (list == null)
                    return false;

                // Cleared up front, so every failure below leaves the download list empty.
                list.RemoveAll();

                if (string.IsNullOrEmpty(Dlg.DownloadClipartDirectory))
                    return false;

                if(Directory.Exists(PathUtil.PathToAbsolute(Dlg.DownloadClipartDirectory)) == false)
                    return false;

                List<AssetFileInfo> infos = DramezaAssetInfoManager.GetAssetFileInfo("CLIPART");
                if (infos == null || infos.Count == 0)
                    return false;


                int cnt = infos.Count;
                string title = string.Empty;
                string file = string.Empty;

                // 콘텐츠 정보에서 제목과 파일명을 가져와서 path 를 만들어서 list에 추가
                for (int i = 0; i < cnt; ++i)
                {
                    title = infos[i].Title;
                    file = infos[i].FileName;

                    // title 와 file 이 유효하지 않으면 건너띈다.
                    if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(file))
                        continue;


                    string DwldPath = PathUtil.PathToAbsolute(Dlg.DownloadClipartDirectory);
                    // The name is joined by plain concatenation, with no separator added between
                    // directory and file name.
                    file = DwldPath +  file;
                    
                    // file 가 유효하지 않으면 건너띈다.
                    if (string.IsNullOrEmpty(file))
                        continue;
                        
                    // file의 값을 Path로 해서 파일이 존재하지 않으면 건너띈다.
                    if (System.IO.File.Exists(file) == false)
                        continue;

                    // file의 값을 Path로 해서 image를 만든다.
                    Hnc.Controls.Image image = this.GetImage(file);

                    // image가 유효하지 않으면 건너띈다
                    if (image == null)
                        continue;

                    list.AddItem(new Hnc.Controls.Widgets.Data(title, image, file));
                }

                list.SelectedIndex = 0;

                return true;
            }

            public bool InitKeySearch()
            {
                bool r = IsInitKeySearch;
                if (r == false)
                {
                    r = HncOfficeModule.ClipartUtilProxy.InitKeySearch(2);
                    IsInitKeySearch = r;
                }

                return r;
            }

            public void InsertClipart()
            {
                if (Dlg == null || Dlg.Set == null)
                    return;

                // Only the first path of dialog item 0 is used, whatever the number of selected
                // images.
                HncParameterArray imagePaths = Dlg.Set.GetItemArray(0);

                HncParameterSet engineDocSet = new HncParameterSet(this.setId);

                if (engineDocSet == null || imagePaths == null)
                    return;

                // The set id chooses the layout: 2153 wraps the path in a one-element array at
                // 0x7000, 1095 stores it as string 0x4001, and any other id runs the action with
                // an empty set.
                if (setId == 2153)  // addCallback
                {
                    HncParameterArray pArray = new HncParameterArray(1);
                    pArray.SetString(0, imagePaths.GetString(0));
                    engineDocSet.SetItemArray(0x7000, pArray);                    
                }
                else if (setId == 1095) // InsertPictureDlg
                {
                    engineDocSet.SetString(0x4001, imagePaths.GetString(0));
                }
                
                HclActionManager.GetInstance().ExecuteAction(Marker, actionId, engineDocSet);  //addCallback function 하기위해서 action을 한다.
                
                // Both the array read from the dialog set and the new engine set are disposed once
                // the action returns.
                imagePaths.Dispose();
                imagePaths = null;
                engineDocSet.Dispose();
                engineDocSet = null;
            }

            public void SetLists(InsertClipartDlg.TabType type)
            {
                if (Dlg == null)
                    return;

                // Download leaves the current pair untouched; for the other tabs, a missing
                // category list leaves it untouched too.
                switch (type)
                {
                    case InsertClipartDlg.TabType.Shared:
                        if (Dlg.SharedCategoryList == null || Dlg.SharedCategoryList == null)
                            return;
                        this.currentCatList = Dlg.SharedCategoryList as Hnc.Controls.Widgets.List;
                        this.currentImgList = Dlg.SharedImageList as Hnc.Controls.Widgets.List;
                        break;
                    case InsertClipartDlg.TabType.Download:
                        break;
                    default:
                        if (Dlg.StandardCategoryList == null || Dlg.StandardImageList == null)
                            return;
                        this.currentCatList = Dlg.StandardCategoryList as Hnc.Controls.Widgets.List;
                        this.currentImgList = Dlg.StandardImageList as Hnc.Controls.Widgets.List;
                        break;
                        
                }
            }

            /// <summary>
            /// Returns null for a missing file; otherwise builds an image on the dialog control
            /// engine.
            /// </summary>
            public Hnc.Controls.Image GetImage(string path)
            {
                FileInfo fi = new FileInfo(path);
                if (fi == null || !fi.Exists)
                    return null;

                Hnc.Controls.Image cimage = new Hnc.Controls.Image(HclDlgApp.ControlEngine, path);

                return cimage;
            }

            /// <summary>
            /// Standard resolves to the CommonClipart folder under the shared or user data root,
            /// Shared to the Clipart folder itself, and any other tab to null.
            /// </summary>
            public string GetAppDirectory(InsertClipartDlg.TabType type, bool isUserData = false)
            {
                string eResult = string.Empty;
                if (type == InsertClipartDlg.TabType.Standard)
                {
                    if (isUserData == false)
                        eResult = @"${SharedData}\Clipart\CommonClipart\";
                    else
                        eResult = @"${UserData}\Clipart\CommonClipart\";
                }
                else if (type == InsertClipartDlg.TabType.Shared)
                {
                    if (isUserData == false)
                        eResult = @"${SharedData}\Clipart\";
                    else
                        eResult = @"${UserData}\Clipart\";
                }
                else
                {
                    return null;
                }

                return eResult;
            }

            /// <summary>
            /// Does nothing when the marker or its document proxy is missing.
            /// </summary>
            public void SetSelectMouseMode()
            {
                if (this.Marker == null || this.Marker.GetDocProxy() == null)
                    return;

                this.Marker.GetDocProxy().SetSelectStateEditor();
            }

        }


        protected override bool OnInit(HclCommand command)
        {
            // light only 인 경우 실행 여부 팝업
            if (!HclDlgApp.ControlEngine.Framework.IsOption("TFOffice"))
            {
                // Only when the TFOffice option is off and LightSize is on: a missing category.ini
                // in either shared folder starts the content download and cancels this run.
                if (HclDlgApp.ControlEngine.Framework.IsOption("LightSize") == true)
                {
                    if (InternalAddin.HncExistInternalAddin(@"${SharedData}\Clipart\category.ini") == false
                        || InternalAddin.HncExistInternalAddin(@"${SharedData}\Clipart\CommonClipart\category.ini") == false)
                    {
                        // 부가 콘텐츠 다운로드
                        InternalAddin.HncDownloadInternalAddin("IDS_InsertClipart");

                        return false;
                    }                    
                }
            }


            // Captured before base.OnInit runs, so the site is created only when the actor was not
            // yet initialised on entry.
            bool r = IsInit;
            Hnc.Controls.Views.Dialog dlg = HclDlgApp.ControlEngine.DlgManager.GetModeless(command.DlgName);
            // An already open modeless dialog for this command is just shown again, and init stops
            // there.
            if (dlg != null)
            {
                dlg.Show();
                return false;
            }

            // A failed base init returns false before any site is attached.
            if (base.OnInit(command) == false)
                return false;

            if (r == false)
            {
                // Only action id 0xB1FA switches the actor to modeless.
                if (ActionId == 0xB1FA)
                    this.IsModeless = true;

                InsertClipartDlg idlg = this.Dlg as InsertClipartDlg;
                if (idlg == null)
                    return false;

                // The site receives the marker and this actor's ids so InsertClipart can re-run
                // the same action.
                idlg.Site = new HclInsertClipartSite(idlg, Marker, this.ActionId, this.SetId);
            }

            return true;
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter psc = new ParameterSetConverter(0, SetId);
            // Dialog item 0 and engine item 0x7000 share type code 0x8001 in both directions; this
            // is the same slot InsertClipart fills for set 2153.
            psc.Add(0, 0x8001, 0x7000, 0x8001, false, ParameterSetConverter.ConvertDir.Both);
            return psc;
        }

        protected override int OnModify(HncParameterSet set)
        {
            int r = base.OnModify(set);

            // The help page is set only when the dialog has an engine.
            if (Dlg.Engine != null)
                Dlg.Help = @"/menu/insert/clipart.htm";

            return r;
        }


    }
}
