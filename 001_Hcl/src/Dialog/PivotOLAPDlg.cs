/*
 * Builds an OLAP connection string from provider, server, logon, catalog and cube controls, and
 * saves it with the chosen cube into parameter items 8 and 9. On open, the dialog lists the
 * providers, parses any saved string back into the controls, then runs OnChangeInfo to decide
 * which controls are enabled. The catalog and cube lists are fetched only when their drop-downs
 * open. Two flags, changedServerInfo and changedCatalog, decide whether the previous fetch still
 * holds. OnOK tests the connection before saving and closing.
 */
namespace Hcl.Dialog
{
    using Hcl;
    using Hcl.Dialog;
    using HclAppModule;
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    internal class PivotOLAPDlg : HclParameterSetDlg
    {
        private Combo olapProducer;
        private Edit serverName;
        private Edit userName;
        private Password password;
        private Combo catalog;
        private Combo cube;
        private ISelectEditable logonInfo;
        /// <summary>
        /// Set by user edits to the provider, server or logon; while it is true a catalog drop-down
        /// refetches, and a successful fetch clears it.
        /// </summary>
        private bool changedServerInfo;
        /// <summary>
        /// Starts true so the first cube drop-down always fetches; OnChangeCatalog sets it again on
        /// each catalog change.
        /// </summary>
        private bool changedCatalog = true;
        /// <summary>
        /// Maps each provider's display caption, the text shown in the combo, to the value written
        /// after Provider=.
        /// </summary>
        private Dictionary<string, string> olapProviders = new Dictionary<string, string>();

        public PivotOLAPDlg(Engine engine, HclMarker marker, HncParameterSet set) : base(engine, "hcell_olap_connection_wizard.dlg.xml")
        {
            base.Marker = marker;
            base.Set = set;
        }

        private void catalog_Commanding(object sender, EventArgs e)
        {
            this.OnChangeCatalog();
        }

        private void catalog_DropDownOpened(object sender, EventArgs e)
        {
            this.OnSelectCatalog();
        }

        private void cube_DropDownOpened(object sender, EventArgs e)
        {
            this.OnSelectCube();
        }

        /// <summary>
        /// Concatenates the provider, a fixed Persist Security Info pair, the logon part, the
        /// catalog and the data source, then fixed cache settings; empty provider, catalog or
        /// server parts are left out. Example: provider value P, logon row 1 with user u and
        /// password w, catalog C and server S give Provider=P;Persist Security Info=True;User
        /// ID=u;Password=w;Initial Catalog=C;Data Source=S;Client Cache Size = 25;Auto Synch
        /// Period=10000.
        /// </summary>
        private string GetConnectString()
        {
            string str = string.Empty;
            string connInfo = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            if (0 <= this.olapProducer.SelectedIndex)
            {
                // The selected caption is used as a key into olapProviders, and the mapped value
                // is what gets written.
                str = this.olapProviders[this.olapProducer.GetItemAt(this.olapProducer.SelectedIndex).Caption];
                if (0 < str.Length)
                {
                    str = string.Format("Provider={0};", str);
                }
            }
            // Row 0 of the logon control means Windows integrated security, and then the user and
            // password are not included.
            if (this.logonInfo.SelectedIndex == 0)
            {
                connInfo = "Integrated Security=SSPI;";
            }
            else
            {
                connInfo = string.Format("User ID={0};Password={1};", this.userName.Text, this.password.Text);
            }
            if (0 <= this.catalog.SelectedIndex)
            {
                str4 = this.catalog.GetItemAt(this.catalog.SelectedIndex).Caption;
                if (0 < str4.Length)
                {
                    str4 = string.Format("Initial Catalog={0};", str4);
                }
            }
            str3 = this.serverName.Text;
            if (0 < str3.Length)
            {
                str3 = string.Format("Data Source={0};", this.serverName.Text);
            }
            return (str + "Persist Security Info=True;" + connInfo + str4 + str3 + "Client Cache Size = 25;Auto Synch Period=10000");
        }

        /// <summary>
        /// Parses a saved string one character at a time: each '=' ends a key and each ';' ends a
        /// value, both trimmed. A ';' is appended so the last pair is also handled. Keys compare
        /// case-insensitively, only the first occurrence of each known key is applied, and unknown
        /// keys are ignored.
        /// </summary>
        private void InitConnectString(string connectString)
        {
            string str = string.Empty;
            string str2 = string.Empty;
            int index = 0;
            bool flag = false;
            bool flag2 = false;
            bool flag3 = false;
            bool flag4 = false;
            bool flag5 = false;
            bool flag6 = false;
            connectString = connectString + ";";
            for (int i = 0; i < connectString.Length; i++)
            {
                if (connectString[i] == '=')
                {
                    str = connectString.Substring(index, i - index);
                    index = i + 1;
                    str = str.Trim();
                }
                else if (connectString[i] == ';')
                {
                    str2 = connectString.Substring(index, i - index);
                    index = i + 1;
                    str2 = str2.Trim();
                    if (!flag && (0 == str.ToUpper().CompareTo("Provider".ToUpper())))
                    {
                        // The provider is found by value, so the selected row is the caption whose
                        // mapped value equals the saved one; with no match the selection is
                        // unchanged.
                        foreach (string str3 in this.olapProviders.Keys)
                        {
                            if (this.olapProviders[str3].CompareTo(str2) == 0)
                            {
                                this.olapProducer.SelectedIndex = this.olapProducer.GetItemIndex(str3);
                                break;
                            }
                        }
                        flag = true;
                        continue;
                    }
                    if (!flag2 && (0 == str.ToUpper().CompareTo("Data Source".ToUpper())))
                    {
                        this.serverName.SelectedText = str2;
                        flag2 = true;
                        continue;
                    }
                    if (!flag3 && (0 == str.ToUpper().CompareTo("User ID".ToUpper())))
                    {
                        this.userName.Text = str2;
                        flag3 = true;
                        continue;
                    }
                    if (!flag4 && (0 == str.ToUpper().CompareTo("Password".ToUpper())))
                    {
                        this.password.Text = str2;
                        flag4 = true;
                        continue;
                    }
                    if (!flag5 && (0 == str.ToUpper().CompareTo("Initial Catalog".ToUpper())))
                    {
                        // The catalog combo is normally filled when its drop-down opens, so at
                        // this point it may not contain the saved name yet.
                        this.catalog.SelectedIndex = this.catalog.GetItemIndex(str2);
                        flag5 = true;
                        continue;
                    }
                    if (!flag6 && (0 == str.ToUpper().CompareTo("Integrated Security".ToUpper())))
                    {
                        // SSPI selects Windows logon (row 0); any other value selects row 1, the
                        // user and password logon.
                        if (0 == str2.ToUpper().CompareTo("SSPI".ToUpper()))
                        {
                            this.logonInfo.SelectedIndex = 0;
                        }
                        else
                        {
                            this.logonInfo.SelectedIndex = 1;
                        }
                        flag6 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Providers are loaded first so the Provider key in the saved string can select a row. The
        /// logon defaults to row 1 and changes only if the saved string has Integrated Security.
        /// </summary>
        private void InitControl()
        {
            this.InitProviders();
            this.logonInfo.SelectedIndex = 1;
            string connectString = null;
            if (base.Set.ItemExist(8))
            {
                connectString = base.Set.GetString(8);
            }
            if (connectString != null)
            {
                this.InitConnectString(connectString);
            }
            string str2 = null;
            if (base.Set.ItemExist(9))
            {
                str2 = base.Set.GetString(9);
            }
            // A saved cube that is missing from the list is added, so it can be selected before
            // any cube fetch has run.
            if (str2 != null)
            {
                int itemIndex = this.cube.GetItemIndex(str2);
                if (itemIndex < 0)
                {
                    this.cube.AddItem(new Data(str2, null, null));
                    itemIndex = this.cube.GetItemIndex(str2);
                }
                this.cube.SelectedIndex = itemIndex;
            }
        }

        private void InitProviders()
        {
            // If GetProviders returns false, the provider combo stays empty.
            if (new HclPivotOLAPProxy().GetProviders(ref this.olapProviders))
            {
                foreach (string str in this.olapProviders.Keys)
                {
                    this.olapProducer.AddItem(new Data(str, null, null));
                }
            }
        }

        private void logonInfo_Commanding(object sender, EventArgs e)
        {
            this.OnChangeInfo(true);
        }

        private void olapProducer_Commanding(object sender, EventArgs e)
        {
            this.OnChangeInfo(true);
        }

        /// <summary>
        /// After the controls are found and loaded, OnChangeInfo(true) sets the enablement and
        /// marks the server info changed, so the first catalog drop-down fetches.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            this.olapProducer = this.Find("IDC_OLAPProducer", true) as Combo;
            if (this.olapProducer != null)
            {
                this.olapProducer.Commanding += new EventHandler(this.olapProducer_Commanding);
            }
            this.serverName = this.Find("IDC_ServerName", true) as Edit;
            if (this.serverName != null)
            {
                this.serverName.TextChanged += new TextChangedEventHandler(this.serverName_TextChanged);
            }
            this.userName = this.Find("IDC_UserName", true) as Edit;
            this.password = this.Find("IDC_Password", true) as Password;
            this.catalog = this.Find("IDC_Catalog", true) as Combo;
            if (this.catalog != null)
            {
                this.catalog.Commanding += new EventHandler(this.catalog_Commanding);
                this.catalog.DropDownOpened += new EventHandler(this.catalog_DropDownOpened);
            }
            this.cube = this.Find("IDC_Cube", true) as Combo;
            if (this.cube != null)
            {
                this.cube.DropDownOpened += new EventHandler(this.cube_DropDownOpened);
            }
            this.logonInfo = this.Find("IDC_LogonInfo", true) as ISelectEditable;
            if (this.logonInfo != null)
            {
                this.logonInfo.Commanding += new EventHandler(this.logonInfo_Commanding);
            }
            this.InitControl();
            this.OnChangeInfo(true);
        }

        /// <summary>
        /// With no Set nothing happens. Otherwise a wait cursor shows while
        /// OpenFromInitializationString tests the string, and the previous cursor is restored on
        /// both outcomes. A failed open leaves the dialog open with no message from this method,
        /// and a missing cube shows IDS_ErrorNoSelectCube. Only when both checks pass are items 8
        /// and 9 written and the dialog closed.
        /// </summary>
        protected override void OnOK()
        {
            if (base.Set != null)
            {
                Cursor cursor = base.GetNativeImpl().Cursor;
                base.GetNativeImpl().Cursor = Cursors.Wait;
                HclPivotOLAPProxy proxy = new HclPivotOLAPProxy();
                string connectString = this.GetConnectString();
                if (!proxy.OpenFromInitializationString(connectString))
                {
                    base.GetNativeImpl().Cursor = cursor;
                }
                else
                {
                    base.GetNativeImpl().Cursor = cursor;
                    if (this.cube.SelectedIndex < 0)
                    {
                        base.Engine.Framework.ErrorMessageUsingKey("IDS_ErrorNoSelectCube", "", 0);
                    }
                    else
                    {
                        string command = this.cube.GetItemAt(this.cube.SelectedIndex).Caption;
                        base.Set.SetString(8, connectString);
                        base.Set.SetString(9, command);
                        base.OnOK();
                    }
                }
            }
        }

        /// <summary>
        /// Enables the cube combo only for a non-empty selected catalog, and marks the cube list
        /// stale so the next cube drop-down refetches.
        /// </summary>
        private void OnChangeCatalog()
        {
            string str = string.Empty;
            if (0 <= this.catalog.SelectedIndex)
            {
                str = this.catalog.GetItemAt(this.catalog.SelectedIndex).Caption;
            }
            if (str.Length <= 0)
            {
                this.cube.IsEnabled = false;
            }
            else
            {
                this.cube.IsEnabled = true;
            }
            this.changedCatalog = true;
        }

        /// <summary>
        /// Enables controls in a chain: the server needs a provider; logon, Windows authentication
        /// and catalog need an enabled, non-empty server name; user and password also need a logon
        /// row above 0. When the chain breaks, everything after it is disabled, cube included. The
        /// cube is enabled again only by OnChangeCatalog.
        /// </summary>
        private void OnChangeInfo(bool user = true)
        {
            string str = string.Empty;
            if (0 <= this.olapProducer.SelectedIndex)
            {
                str = this.olapProducer.GetItemAt(this.olapProducer.SelectedIndex).Caption;
            }
            if (str.Length <= 0)
            {
                this.serverName.IsEnabled = false;
            }
            else
            {
                this.serverName.IsEnabled = true;
            }
            str = this.serverName.Text;
            if (this.serverName.IsEnabled && ((str != null) && (0 < str.Length)))
            {
                this.logonInfo.IsEnabled = true;
                this.Find("IDC_WindowAuthentication", true).IsEnabled = true;
                if (this.logonInfo.SelectedIndex <= 0)
                {
                    this.userName.IsEnabled = false;
                    this.password.IsEnabled = false;
                }
                else
                {
                    this.userName.IsEnabled = true;
                    this.password.IsEnabled = true;
                }
                this.catalog.IsEnabled = true;
            }
            else
            {
                this.logonInfo.IsEnabled = false;
                this.Find("IDC_WindowAuthentication", true).IsEnabled = false;
                this.userName.IsEnabled = false;
                this.password.IsEnabled = false;
                this.catalog.IsEnabled = false;
                this.cube.IsEnabled = false;
            }
            // The drop-down handlers pass false because they only refresh enablement and must not
            // mark the catalog list stale again.
            if (user)
            {
                this.changedServerInfo = true;
            }
        }

        private void OnSelectCatalog()
        {
            // The list is cleared and refetched with the current connection string only after the
            // server details changed. On failure the flag stays set, so the next drop-down
            // retries, and the cleared list stays empty.
            if (this.changedServerInfo)
            {
                this.catalog.RemoveAll();
                Cursor cursor = base.GetNativeImpl().Cursor;
                base.GetNativeImpl().Cursor = Cursors.Wait;
                List<string> result = new List<string>();
                if (!new HclPivotOLAPProxy().GetCatalogNames(this.GetConnectString(), ref result))
                {
                    base.GetNativeImpl().Cursor = cursor;
                }
                else
                {
                    foreach (string str2 in result)
                    {
                        this.catalog.AddItem(new Data(str2, null, null));
                    }
                    base.GetNativeImpl().Cursor = cursor;
                    this.changedServerInfo = false;
                }
            }
            this.OnChangeInfo(false);
        }

        private void OnSelectCube()
        {
            // Unlike the catalog fetch, the flag is cleared whether or not GetCubeDefs succeeds.
            // It stays set when no pivot manager is available, and then the list is left
            // untouched.
            if (this.changedCatalog)
            {
                CHclPivotMgrProxy pivotManager = DocProxy.GetPivotManager();
                if (pivotManager != null)
                {
                    this.cube.RemoveAll();
                    Cursor cursor = base.GetNativeImpl().Cursor;
                    base.GetNativeImpl().Cursor = Cursors.Wait;
                    List<string> result = new List<string>();
                    if (pivotManager.GetCubeDefs(this.GetConnectString(), ref result))
                    {
                        foreach (string str in result)
                        {
                            this.cube.AddItem(new Data(str, null, null));
                        }
                    }
                    base.GetNativeImpl().Cursor = cursor;
                    this.changedCatalog = false;
                }
            }
            this.OnChangeInfo(false);
        }

        /// <summary>
        /// Any edit to the server name counts as changed server info and reruns the enablement
        /// chain.
        /// </summary>
        private void serverName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.OnChangeInfo(true);
        }
    }
}
