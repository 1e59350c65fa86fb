/*
 * A dialog that can shrink to one range-entry row while the user selects a range in the frame
 * windows behind it. OnInitDialog adds a hidden horizontal Linear to the main panel, clears the
 * enabled state of every frame window through its native style, and hooks Closing and
 * PreviewKeyDown. OnPick toggles pick mode. On entry it moves the first child of a
 * PickRangePanel's MainLinear into that Linear, hides the other children and reduces the height.
 * On exit it moves the content back and restores the saved visibilities and heights. While
 * picking, a close request or Return ends pick mode instead of closing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Foundation;
using Hnc.Office.Dlg;
using Hcl.Widgets;
using System.Windows.Input;

using System.ComponentModel;
using Hnc.Controls.Panels;
using System.Runtime.InteropServices;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hcl.Dialog
{
    public class HclRangePickableDlg : HclParameterSetDlg
    {
        /// <summary>
        /// When true, SetNativeEnabled returns at once, so this dialog never changes the frame
        /// windows' enabled style.
        /// </summary>
        public bool UseModaless;

        public HclRangePickableDlg(Engine engine, string uxXmlPath)
            : base(engine, uxXmlPath)
        {
        }

        /// <summary>
        /// These are the Win32 style index and the disabled style bit used with GetWindowLong and
        /// SetWindowLong.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_DISABLED = 0x08000000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Holds the detached range content while picking and stays hidden otherwise.
        /// </summary>
        Linear tempLinear;
        /// <summary>
        /// Set when pick mode starts. The close and Return handlers act only when it is non-null
        /// and IsPickRangeMode is true.
        /// </summary>
        PickRangePanel tempPanel;
        public bool m_bClosing;
        double oldDlgHeight;
        double oldDlgMinHeight;
        /// <summary>
        /// Holds one entry per main-panel child, in Children order, captured on entering pick mode
        /// and restored by index on exit.
        /// </summary>
        List<Visibility> childVisibilties;
        bool disposed;

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. Handlers are unhooked and references
        /// dropped only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                UnregisterEvent();
                tempLinear = null;
                tempPanel = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            if( Closing != null)
                Closing -= new CancelEventHandler( OnClosing );
            if( GetNativeImpl() != null )
                GetNativeImpl().PreviewKeyDown -= new System.Windows.Input.KeyEventHandler( HclRangePickableDlg_PreviewKeyDown );
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            Panel mainPanel = MainPanel;

            tempLinear = new Linear(Engine);
            tempLinear.Vert = false;
            tempLinear.Width = -2;
            tempLinear.Visibility = Visibility.Hidden;
            mainPanel.Add(tempLinear);

            // Disables the frame windows so the dialog behaves modally toward them, unless
            // UseModaless is set.
            SetNativeEnabled(false);
            Closing += new CancelEventHandler(OnClosing);

            GetNativeImpl().PreviewKeyDown += new System.Windows.Input.KeyEventHandler(HclRangePickableDlg_PreviewKeyDown);
        }

        protected override void OnClosed()
        {
            HclDlgApp.FrameManager.Update(-1);
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // While picking, a close request ends pick mode and is cancelled. The dialog therefore
            // closes only on a second request, made after the layout is restored.
            if ( IsPickRangeMode && tempPanel != null)
            {
                tempPanel.m_bButtonEvent = false;
                OnPick(tempPanel);
                e.Cancel = true;
            }
            else
            {
                // On a real close the frames are re-enabled here, so they are not left disabled
                // after the dialog goes away.
                m_bClosing = true;
                SetNativeEnabled(true);
            }
        }

        void HclRangePickableDlg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return while picking does the same as the close path. It is marked handled so the
            // key is not processed further.
            if (e.Key == Key.Return && IsPickRangeMode  && tempPanel !=null)
            {
                tempPanel.m_bButtonEvent = false;
                OnPick(tempPanel);
                e.Handled = true;
            }
        }

        public bool IsPickRangeMode
        {
            get;
            set;
        }


        /// <summary>
        /// The argument must be a PickRangePanel. Otherwise cur_pickRangePanel is null and either
        /// branch throws when it reaches it.
        /// </summary>
        public void OnPick(object pickRangePanel)
        {
            SetNativeEnabled(true);
            var mainPanel = MainPanel;
            var childrenCount = mainPanel.Children.Count;
            if (childVisibilties == null)
                childVisibilties = new System.Collections.Generic.List<Visibility>();
            var cur_pickRangePanel = pickRangePanel as PickRangePanel;

            if (!IsPickRangeMode )
            {
                // Does nothing if the panel has no content to move.
                if (cur_pickRangePanel.MainLinear.Children.Count > 0)
                {
                    IsPickRangeMode = true;

                    tempPanel = null;
                    cur_pickRangePanel.GetPickRangeButton().Image = Engine.ImageManager.GetImage("dlg_table_range_pick.png", ImageCategory.Internal);
                    // The first child is detached from the panel so that it can be re-parented
                    // into tempLinear.
                    var content = cur_pickRangePanel.MainLinear.DetachAt(0);
                    tempPanel = cur_pickRangePanel;
                    childVisibilties.Clear();
                    // Records every child's visibility before changing it, then shows only
                    // tempLinear, which receives the content.
                    for (int i = 0; i < childrenCount; i++)
                    {
                        var child = mainPanel.Children[i];
                        childVisibilties.Add(child.Visibility);
                        if (child.Equals(tempLinear))
                        {
                            tempLinear.Clear();
                            tempLinear.Id = cur_pickRangePanel.Id;
                            tempLinear.Add(content);
                            tempLinear.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            child.Visibility = Visibility.Hidden;
                        }
                    }

                    DialogButtonPanelVisibility = System.Windows.Visibility.Collapsed;
                    // The current heights are saved so that the exit branch can restore them.
                    oldDlgHeight = Height;
                    oldDlgMinHeight = MinHeight;
                    // Dialog height minus the main panel height is the space outside the panel.
                    // Adding the content height and the edit's bottom margin fits one row. For
                    // example, 400 − 330 + 30 + 4 = 104, and Height is then set to that value.
                    MinHeight = Height - mainPanel.ActualHeight + content.ActualHeight + cur_pickRangePanel.GetPickRangeEdit().Margin.Bottom;
                    Height = MinHeight;
                    string toastString = Engine.StringManager.GetString("IDS_T_RangePicker", false);
                        HclDlgApp.Framework.Toast(toastString, false); //Toast
                }
            }
            else
            {
                // The exit branch acts only if tempLinear still holds the content.
                if (tempLinear.Children.Count > 0)
                {
                    var content = tempLinear.DetachAt(0);
                    cur_pickRangePanel.MainLinear.Clear();
                    cur_pickRangePanel.MainLinear.Add(content);
                    cur_pickRangePanel.GetPickRangeButton().Image = Engine.ImageManager.GetImage("dlg_table_range.png", ImageCategory.Internal);
                    Height = oldDlgHeight;
                    MinHeight = oldDlgMinHeight;
                    IsPickRangeMode = false;
                    // The saved visibilities are reused only if the child count is unchanged.
                    // Otherwise tempLinear is hidden and every other child is shown.
                    var b = childVisibilties != null && childrenCount == childVisibilties.Count;
                    for (int i = 0; i < childrenCount; i++)
                    {
                        var child = mainPanel.Children[i];
                        if (b)
                            child.Visibility = childVisibilties[i];
                        else
                        {
                            if (child.Equals(tempLinear))
                            {
                                child.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                child.Visibility = Visibility.Visible;
                            }
                        }
                    }
                    if( childVisibilties != null)
                         childVisibilties.Clear();
                    DialogButtonPanelVisibility = System.Windows.Visibility.Visible;
                    HelpVisibility = true;
                    // The panel is told to update only after its content is back in MainLinear.
                    cur_pickRangePanel.OnPickRangeUpdate();
                }
            }
        }

        /// <summary>
        /// For each frame window with a non-zero handle, the code clears WS_DISABLED and sets it
        /// again only when enabled is false, leaving other style bits alone. For example,
        /// 0x16CF0000 with enabled false becomes 0x1ECF0000.
        /// </summary>
        public void SetNativeEnabled(bool enabled)
        {
            if (UseModaless)
            {
                return;
            }
            IntPtr hWnd = IntPtr.Zero;
            var frames = HclDlgApp.FrameManager.GetFrames();
            if (frames != null)
            {
                foreach (var frameWindow in frames.Values)
                {
                    hWnd = frameWindow.GetWindowHandle(true);
                    if (hWnd != IntPtr.Zero)
                    {
                        int style = GetWindowLong(hWnd, GWL_STYLE);
                        style &= ~(WS_DISABLED);
                        style |= (enabled ? 0 : WS_DISABLED);
                        SetWindowLong(hWnd, GWL_STYLE, style);
                    }
                }
            }
        }
    }
}
