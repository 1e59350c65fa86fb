/*
 * Runs the header or footer editing dialog. On init it reads the parameter set to decide whether
 * it edits the header or the footer. It binds three rich edits, for the left, center and right
 * sections, to one shared proxy, and loads each section's current image path through
 * GetHFImagePath. Buttons insert "&[tag]" field codes into whichever section the proxy reports as
 * current. On OK, each section's text decides whether its image is kept or deleted through the
 * events. The three texts are then joined with alignment prefixes into one string written back to
 * the parameter set. GetHFImagePath must have a subscriber before OnInitDialog runs, because it is
 * invoked there without a null check.
 */
using System;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hcl;
using Hcl.Widgets;
using Hcl.FileDialog;
using HncBaseModule;

namespace Hcl.Dialog
{
	internal class HeaderFooterSubDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Raised from OnOK with section index 0 to 2, the stored picture path and the header flag,
		/// when that section's text still contains the picture tag.
		/// </summary>
		public event Action<int, string, bool> Set_FilePageSetup_HeadFootImage;
		/// <summary>
		/// Raised from OnOK for each section whose text lacks the picture tag.
		/// </summary>
		public event Action<int, bool> DeleteHFImage;
		/// <summary>
		/// Invoked once per section in OnInitDialog to seed m_strPicturePath.
		/// </summary>
		public event Func<int, bool, string> GetHFImagePath;

		#region Private enum
		/// <summary>
		/// Values match the section indices the rich edit proxy reports; Edit_none (-1) stands for
		/// no section.
		/// </summary>
		private enum Focused_edit
		{
			Edit_none = -1,
			Edit_left,
			Edit_center,
			Edit_right
		};
		#endregion

		#region Private Member Variables
		private HclAppModule.HclRichEditProxy richEditProxy;
		private HclRichEdit leftEdit;
		private HclRichEdit centerEdit;
		private HclRichEdit rightEdit;
		private bool isHeader;
		private bool disposed;
		/// <summary>
		/// Picture path per section: 0 left, 1 center, 2 right. It is filled at init and replaced
		/// when the user picks a picture.
		/// </summary>
		private string[] m_strPicturePath = new string[3];
		#endregion
		public HeaderFooterSubDlg(Engine engine)
			: base(engine, "hcell_header_footer_sub_dlg.xml")
		{

		}

		public HeaderFooterSubDlg(Engine engine, HclAppModule.HclMarker marker)
			: this(engine)
		{
			Marker = marker;
		}

        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call a no-op.
            if (disposed)
                return;

            if (disposing)
            {
                leftEdit.Dispose();
                centerEdit.Dispose();
                rightEdit.Dispose();
                UnregisterEvent();
            }

            // Runs whether or not disposing is true, so the proxy's header/footer rich edit
            // manager is released on both paths.
            DocProxy.DeleteHFRichEditCtrlManager();

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            Set_FilePageSetup_HeadFootImage.Dispose();
            DeleteHFImage.Dispose();
            GetHFImagePath.Dispose();
        }

        protected override void OnInitDialog()
		{
			base.OnInitDialog();
			richEditProxy = new HclAppModule.HclRichEditProxy(this.DocProxy);
			// Header only when item 16387 exists and equals 53265; a missing item or any other
			// value gives the footer.
			if (this.Set.ItemExist(16387) &&
				this.Set.GetUInt(16387) == 53265)
			{
				isHeader = true;
				this.Caption = this.Engine.StringManager.GetString("IDS_Header");
			}
			else
			{
				isHeader = false;
				this.Caption = this.Engine.StringManager.GetString("IDS_Footer");
			}

			leftEdit = this.Find("IDC_Edit_Left") as HclRichEdit;
			centerEdit = this.Find("IDC_Edit_Center") as HclRichEdit;
			rightEdit = this.Find("IDC_Edit_Right") as HclRichEdit;

			// The third argument is the section index that the proxy later uses in GetEditText and
			// GetCurEditIndex.
			leftEdit.Init(richEditProxy, isHeader, 0);
			centerEdit.Init(richEditProxy, isHeader, 1);
			rightEdit.Init(richEditProxy, isHeader, 2);

			Button _fontName = this.Find("IDC_FontName") as Button;
			Button _pageNumber = this.Find("IDC_PageNumber") as Button;
			Button _totalPage = this.Find("IDC_TotalPageNumber") as Button;
			Button _date = this.Find("IDC_Date") as Button;
			Button _time = this.Find("IDC_Time") as Button;
			Button _path = this.Find("IDC_FilePath") as Button;
			Button _file = this.Find("IDC_FileName") as Button;
			Button _sheet = this.Find("IDC_TabName") as Button;
			Button _picture = this.Find("IDC_Picture") as Button;

            // Seeding lets OnSetupFilePicture ask before replacing a picture. It also lets OnOK
            // pass back the existing path when no new one was chosen.
            for(int i=0; i<3; ++i)
            {
                string strPath = GetHFImagePath(i, isHeader);
                this.m_strPicturePath[i] = strPath;
            }

            _fontName.Commanding += OnSetupFont;
            _pageNumber.Commanding += OnSetupPageNumber;
            _totalPage.Commanding += OnSetupTotalPageNumber;
            _date.Commanding += OnSetupDate;
            _time.Commanding += OnSetupTime;
            _path.Commanding += OnSetupFilePath;
            _file.Commanding += OnSetupFileName;
            _sheet.Commanding += OnSetupCurrentSheetName;
            _picture.Commanding += OnSetupFilePicture;
		}

		protected override void OnInitFocus()
		{
			if (leftEdit != null)
				leftEdit.Focus();
		}

        #region Button Event
        //글꼴
        private void OnSetupFont(object sender, EventArgs e)
		{
			HclDlgApp.ActorManager.Run("HeaderFooterFontSetupDlg", null);
			// Returns focus to the section that was current before the font dialog ran.
			this.GetCurEditor().Focus();
		}

		private void OnSetupPageNumber(object sender, EventArgs e)
		{
			AddTagString("IDS_PageNumber");
		}

		private void OnSetupTotalPageNumber(object sender, EventArgs e)
		{
			AddTagString("IDS_AutoTextTotalPages");
		}

		//날짜
		private void OnSetupDate(object sender, EventArgs e)
		{
			AddTagString("IDS_Date");
		}

		//시간
		private void OnSetupTime(object sender, EventArgs e)
		{
			AddTagString("IDS_Time");
		}

		//파일이름
		private void OnSetupFileName(object sender, EventArgs e)
		{
			AddTagString("IDS_File");
		}

		//파일 경로
		private void OnSetupFilePath(object sender, EventArgs e)
		{
			// Inserts two tags back to back, so the section gets the path tag followed by the file
			// tag.
			AddTagString("IDS_PicturePath");
			AddTagString("IDS_File");
		}

		//현재 시트이름
		private void OnSetupCurrentSheetName(object sender, EventArgs e)
		{
			AddTagString("IDS_Sheet");
		}

		//그림
		private void OnSetupFilePicture(object sender, EventArgs e)
		{
			// The same index selects both the stored path slot and the section text checked below.
			int iEdit = GetCurEditIndex();
			// When the section already has a picture, the user is asked first; any result other
			// than 6 stops here without opening the file dialog.
			if (!String.IsNullOrEmpty(this.m_strPicturePath[iEdit]))
			{
				string strID = this.Engine.StringManager.GetString("IDS_HeaderFooterImageChange");
				int result = this.Engine.Framework.InfoMessageUsingKey("IDS_HeaderFooterImageChange", "", 4);
				if (result != 6)
					return;
			}

			ExplorerStyleFileDlg dlg = new HclImageFileOpenDialog(ExplorerStyleFileDlg.DIALOG_TYPE.OPEN, this.Engine.Framework as IStringSiteCli);
			dlg.SetFilter(Hnc.Office.Util.ImageFilterUtil.GetLoadedImageFilter(this.Engine.StringManager));
			dlg.SetFilterIndex(1);

			string strTitle = this.Engine.StringManager.GetString("IDS_InsertPictureDlg");
			dlg.SetTitle(strTitle);

			strTitle = this.Engine.StringManager.GetString("IDS_InsertOk");
			dlg.SetOkButtonLabel(strTitle);

			if (dlg.ShowDialog(this.GetHandle()))
			{
				string strPathName = dlg.GetPathName();
                this.m_strPicturePath[iEdit] = strPathName;

				// The picture tag is added only once per section; picking again only replaces the
				// stored path. This Contains check is case-sensitive, unlike the upper-cased check
				// in OnOK.
				string strXml = richEditProxy.GetEditText(iEdit);

				string strTag = this.Engine.StringManager.GetString("IDS_Picture");
				if (!strXml.Contains(strTag))
					AddTagString("IDS_Picture");
			}

			// Reached whether or not the file dialog was confirmed.
			dlg.Dispose(); dlg = null;
		}

		#endregion

		private void AddTagString(string strId)
		{
			string	strTag	= this.Engine.StringManager.GetString(strId);
			// For a resource string T, the text appended is "&[T]".
			string	strText	= "&[" + strTag + "]";

			HclRichEdit richEdit = GetCurEditor();
			richEdit.AppendText(strText);

			richEdit.Focus();
		}

        private HclRichEdit GetCurEditor()
        {
            HclRichEdit richedit = null;
            int nCurEdit = richEditProxy.GetCurEditIndex();
            // Any index other than 0, 1 or 2, including Edit_none, leaves the result null.
            switch (nCurEdit)
            {
                case (int)Focused_edit.Edit_left:
                    richedit = leftEdit;
                    break;
                case (int)Focused_edit.Edit_center:
                    richedit = centerEdit;
                    break;
                case (int)Focused_edit.Edit_right:
                    richedit = rightEdit;
                    break;
            }
            return richedit;
        }

        private int GetCurEditIndex()
        {
            return richEditProxy.GetCurEditIndex();
        }

		/// <summary>
		/// Splits the code string in item 16388 back into three sections, the reverse of the
		/// joining in OnOK. With keys L, C and R, "LaRb" splits to ["a","b"]: left gets "a", center
		/// gets "" because C is absent, and right gets "b". It assumes present keys appear in left,
		/// center, right order. If item 16388 is null, all three entries stay null.
		/// </summary>
		private string[] GetCodeArray()
		{
			string strCodes = this.Set.GetString(16388);
			string[] strArray = new string[3];

			if (strCodes != null)
			{
				string[] strKeys = { this.Engine.StringManager.GetString("IDS_LeftAlignDef"), this.Engine.StringManager.GetString("IDS_CenterAlignDef"), this.Engine.StringManager.GetString("IDS_RightAlignDef") };

				string[] strSplitArray = strCodes.Split(strKeys, StringSplitOptions.RemoveEmptyEntries);
				int nIndex = 0;

				for (int nPos = 0; nPos < 3; nPos++)
				{
					if (strCodes.Contains(strKeys[nPos]))
					{
						strArray[nPos] = strSplitArray[nIndex];
						nIndex++;
					}
					else
					{
						strArray[nPos] = "";
					}
				}
			}

			return strArray;
		}

		protected override void OnOK()
		{
			String strLeft		= richEditProxy.GetEditText(0);
			String strCenter	= richEditProxy.GetEditText(1);
			String strRight		= richEditProxy.GetEditText(2);
			// Upper-casing both sides makes the picture tag check case-insensitive.
			string strPicture = this.Engine.StringManager.GetString("IDS_Picture").ToUpper();
			// A section without the tag loses its image. A section with the tag re-applies the
			// stored path, which may be the one loaded at init.
			if (!strLeft.ToUpper().Contains(strPicture))
			{
				DeleteHFImage(0, this.isHeader);
			}
			else
			{
				Set_FilePageSetup_HeadFootImage(0, this.m_strPicturePath[0], this.isHeader);
			}

			if (!strCenter.ToUpper().Contains(strPicture))
			{
				DeleteHFImage(1, this.isHeader);
			}
			else
			{
				Set_FilePageSetup_HeadFootImage(1, this.m_strPicturePath[1], this.isHeader);
			}

			if (!strRight.ToUpper().Contains(strPicture))
			{
				DeleteHFImage(2, this.isHeader);
			}
			else
			{
				Set_FilePageSetup_HeadFootImage(2, this.m_strPicturePath[2], this.isHeader);
			}

			string strKey;
			StringBuilder codeString = new StringBuilder();
			// Empty sections are left out together with their prefix. For example, if only the
			// center holds "x", the result is the center key followed by "x".
			if (!String.IsNullOrEmpty(strLeft))
			{
				strKey = this.Engine.StringManager.GetString("IDS_LeftAlignDef");
				codeString.Append(strKey);
				codeString.Append(strLeft);
			}
			if (!String.IsNullOrEmpty(strCenter))
			{
				strKey = this.Engine.StringManager.GetString("IDS_CenterAlignDef");
				codeString.Append(strKey);
				codeString.Append(strCenter);
			}
			if (!String.IsNullOrEmpty(strRight))
			{
				strKey = this.Engine.StringManager.GetString("IDS_RightAlignDef");
				codeString.Append(strKey);
				codeString.Append(strRight);
			}

			// The joined string goes to item 16385, not to the 16388 item that GetCodeArray reads.
			this.Set.SetString(16385, codeString.ToString());

			// The proxy content is streamed out before the base class completes the OK handling.
			richEditProxy.StreamOut();

			base.OnOK();
		}
    }
}
