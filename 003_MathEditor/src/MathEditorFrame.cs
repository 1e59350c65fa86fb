/*
 * Wraps the engine-created FrameWindow and answers the native proxy's callbacks through
 * IMathEditorFrameSiteCli. The constructor creates the frame, hooks window events, shows a single
 * menu tab and sets the owner window. OnLoaded registers this object with the proxy and asks it to
 * create the native frame. When that succeeds, it installs the view and runs the initial update.
 * Caret and zoom changes become frame updates, and owner-drawn gallery items come from the proxy's
 * UI helper. OnClosing lets the proxy veto closing, and the closed callback unhooks events and
 * drops the frame reference.
 */
namespace MathEditor
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Native;
    using Hnc.Controls.Win32;
    using Hnc.Office.Forms;
    using MathAppModule;
    using MathEditor.Dlg;
    using MathEditor.Updater;
    using MathEditor.View;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class MathEditorFrame : IMathEditorFrameSiteCli
    {
        /// <summary>
        /// Applied as the frame's MinHeight so the window cannot be collapsed below 285.
        /// </summary>
        private const int minimunWindowHeight = 285;

        // Methods
        public MathEditorFrame(IntPtr ownerHandle)
        {
            // frameWindow_Closed is handed to CreateFrame as the frame's closed callback, separate
            // from the events hooked below.
            this.frameWindow = MathEditorApp.Instance.Engine.FrameManager.CreateFrame(new FrameEventHandler(this.frameWindow_Closed), false, true, true);
            this.frameWindow.Loaded += new FrameEventHandler(this.OnLoaded);
            this.frameWindow.Closing += new CancelEventHandler(this.OnClosing);
            this.frameWindow.KeyDown += new KeyEventHandler(this.OnKeyDown);
            this.frameWindow.LocationChanged += new EventHandler(this.OnLocationChanged);
            this.frameWindow.SizeChanged += new System.Windows.SizeChangedEventHandler(this.OnSizeChanged);
            this.frameWindow.Activated += new FrameEventHandler(this.OnActivated);
            this.frameWindow.Deactivated += new FrameEventHandler(this.OnDeactivated);

            //Now the frame height can't be zero.
            this.frameWindow.GetNativeImpl().MinHeight = minimunWindowHeight;

            (this.frameWindow.GetNativeImpl() as System.Windows.Window).ShowInTaskbar = false;
            // Exactly one menu tab is listed, shown and selected. Its id is the enum name
            // "IDC_MathEditor", produced by ToString.
            showingMenuIds.Clear();
            this.showingMenuIds.Add(MenuTabID.IDC_MathEditor.ToString());
            frameWindow.ShowMenuTabs(showingMenuIds.ToArray(), true);
            this.frameWindow.SelectMenuTab(MenuTabID.IDC_MathEditor.ToString(), false, false);

            this.frameWindow.SetOwnerFromHandle(ownerHandle);
        }

        /// <summary>
        /// Unhooks events and then nulls frameWindow. After this runs, the members that use
        /// frameWindow must not be called.
        /// </summary>
        private void frameWindow_Closed(FrameWindow frame)
        {
            UnregisterEvent();
            showingMenuIds = null;
            this.frameWindow.View = null;
            this.frameWindow = null;
        }

        private void UnregisterEvent()
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so each line detaches the handler added in the constructor.
            this.frameWindow.Loaded -= new FrameEventHandler(this.OnLoaded);
            this.frameWindow.Closing -= new CancelEventHandler(this.OnClosing);
            this.frameWindow.KeyDown -= new KeyEventHandler(this.OnKeyDown);
            this.frameWindow.LocationChanged -= new EventHandler(this.OnLocationChanged);
            this.frameWindow.SizeChanged -= new System.Windows.SizeChangedEventHandler(this.OnSizeChanged);
            this.frameWindow.Activated -= new FrameEventHandler(this.OnActivated);
            this.frameWindow.Deactivated -= new FrameEventHandler(this.OnDeactivated);
        }

        public void ShowDialog()
        {
            this.frameWindow.ShowDialog();
        }

        public void ExitFrame()
        {
            this.frameWindow.Close();
        }

        /// <summary>
        /// For an AppName of "HCELL", compared case-insensitively through ToUpper, update 2 is
        /// queued at IdleHigh priority. Every other host runs it directly.
        /// </summary>
        public void OnCaretPositionChanged()
        {
            if(MathEditorApp.Instance.AppName.ToUpper() == "HCELL")
                this.frameWindow.UpdateUsingPriority(2, FrameWindow.UpdatePriority.IdleHigh);
            else
                this.frameWindow.Update(2);
        }

        public void OnZoomSelChanged()
        {
            this.frameWindow.Update(3);
        }

        /// <summary>
        /// Called from OnLoaded only after the proxy has created the native frame and the view is
        /// in place.
        /// </summary>
        public void InitFrameInfo()
        {
            this.frameWindow.Update(0);
        }

        /// <summary>
        /// Returns false when there is no auto-complete check control; otherwise it reads its
        /// checked state.
        /// </summary>
        public bool IsCheckedAutoComplete()
        {
            if (CheckAutoComplete != null)
            {
                bool? ret = CheckAutoComplete.IsChecked;
                return ret.Value;
            }
            return false;
        }

        public MathEditorUIHelper GetUIHelper()
        {
            return MathEditorApp.Instance.AppProxy.GetUIHelper();
        }

        public bool ExecuteGroupItemSelected(int nCtrlID, int nGroupIndex, int nItemIndex, bool bPreview)
        {
            return MathEditorApp.Instance.AppProxy.ExecuteGroupItemSelected(nCtrlID, nGroupIndex, nItemIndex, bPreview);
        }

        /// <summary>
        /// IntPtr.Zero signals that no image is available because there is no UI helper.
        /// </summary>
        public IntPtr GetOwnerDrawItem(int ctrlId, int groupIndex, int itemIndex, int imageWidth, int imageHeight)
        {
            MathEditorUIHelper uiHelper = this.GetUIHelper();
            if (uiHelper != null)
            {
                return uiHelper.GetDrawItem(ctrlId, groupIndex, itemIndex, imageWidth, imageHeight);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// An empty caption is returned when there is no UI helper.
        /// </summary>
        public string GetOwnerDrawItemCaption(int ctrlId, int groupIndex, int itemIndex)
        {
            MathEditorUIHelper uiHelper = this.GetUIHelper();
            if (uiHelper != null)
            {
                return uiHelper.GetItemName(ctrlId, groupIndex, itemIndex);
            }
            return string.Empty;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            //用于处理全局快捷键
            e.Handled = this.frameWindow.ProcessShortCut(e, ShortCutMode.Global, true) != null;
        }

        private void OnActivated(FrameWindow frame)
        {
        }

        private void OnDeactivated(FrameWindow frame)
        {
        }

        private void OnLocationChanged(object sender, EventArgs e)
        {
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The frame is registered with the proxy before the native frame is created from the
        /// window handle. The view and initial frame info are set up only if creation succeeds.
        /// Context menus on the toolbox and toolbar are suppressed either way.
        /// </summary>
        private void OnLoaded(FrameWindow frame)
        {
            MathEditorApp.Instance.AppProxy.SetFrameSiteCli(this);
            if(MathEditorApp.Instance.AppProxy.CreateFrame(this.frameWindow.GetWindowHandle(true)))
            {
                this.frameWindow.View = new MathEditorView();
                //Init frame info must be called after  MathAppProxy.CreateFrame()and after the view framework control.
                InitFrameInfo();
                
            }
            //To shield ontextmenu on frame.
            this.frameWindow.ToolBoxPanel.SetShowContextMenu(false);
            this.frameWindow.ToolBarPanel.Impl.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(Impl_ToolBarContextMenuOpening);
        }

        private void Impl_ToolBarContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            e.Handled = true;
            //disable ContextMenuOpening event
        }

        /// <summary>
        /// Fills the font list with the installed fonts when it first opens; FontNameComboUpdater
        /// attaches this handler and keeps the shown name.
        /// </summary>
        public static void fontNameCombo_DropDownOpened(object sender, EventArgs e)
        {
            Hnc.Office.Controls.Widgets.FontNameCombo fontNameCombo = sender as Hnc.Office.Controls.Widgets.FontNameCombo;
            // The list is filled once; the handler may be attached more than once.
            if (fontNameCombo == null || fontNameCombo.ItemsCount > 0)
                return;
            using (System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (System.Drawing.FontFamily family in fonts.Families)
                {
                    // A family installed in several styles is listed once.
                    if (fontNameCombo.ItemsSource.GetIndex(family.Name) < 0)
                        fontNameCombo.AddItem(new FontData(family.Name));
                }
            }
        }



        /// <summary>
        /// The proxy's OnClose decides; when it returns false, the close is cancelled and the
        /// window stays open.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            if (!MathEditorApp.Instance.AppProxy.OnClose())
            {
                e.Cancel = true;
            }
        }

        // properties
        public FrameWindow frameWindow { get; private set; }
        private Check CheckAutoComplete { get; set; }

        //To save all showing menus
        private List<string> showingMenuIds = new List<string>();

        //菜单ID
        public enum MenuTabID
        {
            /// <summary>
            /// ToString on this value gives "IDC_MathEditor", the tab id used in the constructor.
            /// </summary>
            IDC_MathEditor = 1,
        }
    }
}
