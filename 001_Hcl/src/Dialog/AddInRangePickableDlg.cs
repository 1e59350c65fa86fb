/*
 * Shows a range-picking dialog and, on OK, reports the picked range to an add-in as a JSON
 * message. OnInitDialog locates the IDC_Range panel. OnOK reads the panel's text and sends it,
 * together with InnerSaveOption and a fixed command name, to the add-in named by ID. ID and any
 * subclass's InnerSaveOption must therefore be set before OK.
 */
using Hcl.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using HncAppModule.EventModule;
using HncEvtBridge;
using Newtonsoft.Json;
using parser;

namespace Hcl.Dialog
{
    internal class AddInRangePickableDlg : HclRangePickableDlg
    {
        protected PickRangePanel range;

        public int InnerSaveOption { get; set; }
        public string InnerRange { get; set; }

        public string ID { get; set; }

        private readonly string CommandName = "RangePickable";

        private bool disposed = false;

        public AddInRangePickableDlg(Engine engine, string uxXmlPath) : base(engine, uxXmlPath)
        {

        }

        public AddInRangePickableDlg(Engine engine) : base(engine, "hcell_addin_range_pickable_dlg.xml")
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            range.Dispose();
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            range = Find("IDC_Range", true) as PickRangePanel;
        }

        protected override void OnOK()
        {
            base.OnOK();

            InnerRange = range.Text;
            // The anonymous object's property names become the JSON keys, so the payload carries
            // CommandName, InnerRange and InnerSaveOption.
            HclDlgApp.Instance.FrameEngine.SendDataToAddin(ID, JsonConvert.SerializeObject(new { CommandName, InnerRange, InnerSaveOption }));
        }
    }
}
