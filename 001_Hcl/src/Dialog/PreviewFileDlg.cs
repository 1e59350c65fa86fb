/*
 * Shows a dialog that lists preview file entries read from a parameter set. The constructor stores
 * the marker and the set. On dialog init, the code finds the folder label and the list view in the
 * layout and passes the set to DocProxy.SetPreviewFile. It then reads a folder string, a row count
 * and six parallel string arrays from the set, and adds one list row per index. Dispose clears and
 * releases the list view only once.
 */
using System.Windows;
using Hcl.Properties;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Document.DocElement;
using HclAppModule;
using HncDocSetModule;
using HncParameterSetModule;

namespace Hcl.Dialog
{
	public class PreviewFileDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Keys into the parameter set: one folder string, six column arrays and a row count.
		/// </summary>
		private const int REQUEST_PREVIEW_FILE_FOLDER    = 16385;
		private const int REQUEST_PREVIEW_FILE_0         = 16386;
		private const int REQUEST_PREVIEW_FILE_1         = 16387;
		private const int REQUEST_PREVIEW_FILE_2         = 16388;
		private const int REQUEST_PREVIEW_FILE_3         = 16389;
		private const int REQUEST_PREVIEW_FILE_4         = 16390;
		private const int REQUEST_PREVIEW_FILE_5         = 16391;
		private const int REQUEST_PREVIEW_FILE_ROW_COUNT = 16392;

		private Label    folderPath;
		private ListView fileListView;
		private bool     disposed;

		public PreviewFileDlg( Engine engine, HclMarker marker, HncParameterSet set ) : base( engine, "hcell_preview_file_dlg.xml" )
		{
			Marker      = marker;
			this.Set    = set;
		}

		protected override void Dispose( bool disposing )
		{
			// A second Dispose call returns here, so the list view is not cleared or disposed
			// twice.
			if( disposed )
				return;

			if( disposing )
			{
				if( folderPath != null )
					folderPath = null;

				if( fileListView != null )
				{
					fileListView.Clear( );
					fileListView.Dispose( );
					fileListView = null;
				}
			}

			base.Dispose( disposing );
			disposed = true;
		}

		#region 기본 대화상자

		protected override void OnInitDialog( )
		{
			base.OnInitDialog( );
			InitControls( );
		}		

		private void InitControls( )
		{
			folderPath   = this.Find( "IDC_FolderPath", true ) as Label;
			fileListView = this.Find( "IDC_FileListView", true ) as ListView;

			// Runs before the reads below, which take their values from Set after this call.
			DocProxy.SetPreviewFile( Set );

			folderPath.Caption = Set.GetString( REQUEST_PREVIEW_FILE_FOLDER );

			int rowCount = Set.GetInt( REQUEST_PREVIEW_FILE_ROW_COUNT );

			HncParameterArray arrParma0 = Set.GetItemArray( REQUEST_PREVIEW_FILE_0 );
			HncParameterArray arrParma1 = Set.GetItemArray( REQUEST_PREVIEW_FILE_1 );
			HncParameterArray arrParma2 = Set.GetItemArray( REQUEST_PREVIEW_FILE_2 );
			HncParameterArray arrParma3 = Set.GetItemArray( REQUEST_PREVIEW_FILE_3 );
			HncParameterArray arrParma4 = Set.GetItemArray( REQUEST_PREVIEW_FILE_4 );
			HncParameterArray arrParma5 = Set.GetItemArray( REQUEST_PREVIEW_FILE_5 );

			// Row i holds the i-th string of each of the six arrays; with a row count of 3,
			// indices 0 to 2 are read and three rows are added.
			for( int i = 0; i < rowCount; i ++ )
			{
				fileListView.AddRow( new object[] { arrParma0.GetString( i ), arrParma1.GetString( i ), arrParma2.GetString( i ), arrParma3.GetString( i ), arrParma4.GetString( i ), arrParma5.GetString( i ) } );
			}
		}

		#endregion
	}
}
