/*
 * A parameter dialog base that finds its marker lazily. Marker falls back to
 * HclDlgApp.CurrentMarker and caches it once it is non-null. DocProxy returns null whenever no
 * marker is found.
 */
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Foundation;
using Hnc.Office.Dlg;
using Hnc.Controls.Manager.DataManager;

namespace Hcl.Dialog
{
	public class HclParameterSetDlg : ParameterSetDlg
	{
		public HclParameterSetDlg(Engine engine, string uxXmlPath)
			: base(engine, uxXmlPath)
		{
		}

		HclAppModule.HclMarker marker;
		public HclAppModule.HclMarker Marker
		{
			get
			{
				if (marker == null)
					marker = HclDlgApp.CurrentMarker;
				return marker;
			}
			set { marker = value; }
		}

		public HclAppModule.HclDocProxy DocProxy
		{
			get
			{
				if (Marker == null)
					return null;
				return Marker.GetDocProxy();
			}
		}

		/// <summary>
		/// Checks a condition that the layout guarantees (a debug check).
		/// </summary>
		protected static void Assert(bool condition)
		{
			// Debug.Assert is conditional on DEBUG, so this check disappears in release builds.
			System.Diagnostics.Debug.Assert(condition);
		}
	}
}
