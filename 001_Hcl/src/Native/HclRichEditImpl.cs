/*
 * Hosts a native rich-edit window inside WPF through HwndHost, and keeps WPF focus and the proxy's
 * current edit index in step. Init must run before the host window is built, because
 * BuildWindowCore passes RichEditProxy and EditIndex to the proxy. Mouse-down and native set-focus
 * messages pull WPF focus onto the host and reselect this host's edit. Arrow keys are re-sent as
 * raw keyboard messages to the window that has Win32 focus. Tab and Shift+Tab step through edit
 * indexes 0 to 2, and focus leaves the host only past either end. When it does, isLostFocus is set
 * so that OnLostFocus collapses the selections.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Hnc.Controls.Native;
using HclAppModule;

namespace Hcl.Native
{
    public sealed class HclRichEditImpl : HwndHost, Hnc.Controls.IEventLocker
    {
        /// <summary>
        /// Edit indexes shared with the proxy: left is 0, center is 1, right is 2, and -1 means
        /// none.
        /// </summary>
        private enum Focused_edit { Edit_none = -1, Edit_left, Edit_center, Edit_right  }
        /// <summary>
        /// Index of the edit this host creates and reselects on focus. Init sets it, and it stays
        /// -1 until then.
        /// </summary>
        private int EditIndex = -1;
        private IntPtr editHandle = IntPtr.Zero;
        private bool isHeader = false;
        /// <summary>
        /// Set only when Tab or Shift+Tab moves past an end edit, so that the next OnLostFocus
        /// resets the selections once.
        /// </summary>
        private bool isLostFocus = false;

        public HclRichEditProxy RichEditProxy
        {
            get;
            set;
        }

        public HclRichEditImpl()
        {
            this.Focusable = true;
        }

        /// <summary>
        /// Stores the proxy and the index, then has the proxy initialise its control. This must
        /// come before BuildWindowCore, which reads both values.
        /// </summary>
        public void Init(HclRichEditProxy editProxy, bool isHeader, int focusEditIndex)
        {
            this.RichEditProxy = editProxy;
            this.isHeader = isHeader;
            this.EditIndex = focusEditIndex;
            this.RichEditProxy.InitRichEditCtrl(focusEditIndex, this.isHeader);
        }

        /// <summary>
        /// Tabbing in forwards selects the left edit, and tabbing in backwards selects the right
        /// edit. Any other direction keeps the current index. The method returns true in every
        /// case, so the host always accepts focus.
        /// </summary>
        protected override bool TabIntoCore(TraversalRequest request)
        {
            if (request.FocusNavigationDirection == FocusNavigationDirection.First)
            {
                this.RichEditProxy.SetCurEditIndex((int)Focused_edit.Edit_left);
            }
            else if (request.FocusNavigationDirection == FocusNavigationDirection.Last)
            {
                this.RichEditProxy.SetCurEditIndex((int)Focused_edit.Edit_right);
            }

            return true;
        }

        /// <summary>
        /// The proxy creates the native control as a child of the WPF parent window for EditIndex.
        /// That handle becomes the hosted window.
        /// </summary>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            this.editHandle = this.RichEditProxy.CreateRichEditCtrl(this.EditIndex, hwndParent.Handle);
            return new HandleRef(this, this.editHandle);
        }

        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // A click on the native window gives the host WPF focus only when Win32 focus is not
            // already on the host's handle, which avoids re-selecting the edit on every click.
            if (msg == (int)WindowMessage.WM_LBUTTONDOWN)
            {
                //得到焦点时必须设置原生Edit焦点和插入光标
                if (NativeMethods.GetFocus() != this.Handle)
                {
                    this.Focus();
                    this.RichEditProxy.SetCurEditIndex(EditIndex); 
                }
            }
            else if (msg == (int)WindowMessage.WM_SETFOCUS)
            {
                // The native window got focus without WPF knowing, so WPF focus is moved onto the
                // host and the edit is reselected.
                if (!this.IsFocused)
                {
                    this.Focus();
                    this.RichEditProxy.SetCurEditIndex(EditIndex);
                }
            }

            // Every message, including the two above, still goes on to the base handler, and the
            // handled flag is left as it was.
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
        }

        public bool IsEventLock
        {
            get;
            set;
        }

        /// <summary>
        /// Only after Tab has left past an end edit: the selections of the left and right edits
        /// collapse to 0,0, the center edit is untouched, and the flag is cleared so this runs
        /// once.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            if (this.isLostFocus)
            {
                this.RichEditProxy.SetSel((int)Focused_edit.Edit_left, 0, 0);
                this.RichEditProxy.SetSel((int)Focused_edit.Edit_right, 0, 0);
                this.isLostFocus = false;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            Key keyIn = e.Key;
            switch (keyIn)
            {
                // Arrow keys are pushed to the native window so its caret moves. They are marked
                // handled so WPF does not use them for focus navigation.
                case Key.Right:
                case Key.Left:
                case Key.Up:
                case Key.Down:
                    //发送Native消息 
                    this.SendKeyboardMessageToNativeView();
                    e.Handled = true;
                    break;
                case Key.Tab:
                    // Example: at index 1, Tab selects 2. At index 2, Tab sets isLostFocus and
                    // leaves the key unhandled, so WPF moves focus out of the host. Shift+Tab at 0
                    // does the same in the other direction.
                    int nEditIndex = this.RichEditProxy.GetCurEditIndex();
                    // Matches Shift alone only. Shift with Ctrl or Alt fails both tests, and that
                    // key is then swallowed by the Handled line below.
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        if (nEditIndex > 0)
                        {
                            this.RichEditProxy.SetCurEditIndex(--nEditIndex);
                        }
                        else
                        {
                            this.isLostFocus = true;
                            e.Handled = false;
                            return;
                        }
                    }
                    else if ((Keyboard.Modifiers & (ModifierKeys.Alt | ModifierKeys.Control)) == 0)
                    {
                        if (nEditIndex < (int)Focused_edit.Edit_right)
                        {
                            this.RichEditProxy.SetCurEditIndex(++nEditIndex);
                        }
                        else
                        {
                            this.isLostFocus = true;
                            e.Handled = false;
                            return;
                        }
                    }
                    // Reached for a move inside the host and for Tab with Ctrl or Alt. Either way
                    // the key is consumed.
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Re-sends the keyboard message WPF is dispatching to whichever window holds Win32 focus.
        /// Returns false when no window has focus, and otherwise reports whether SendMessage
        /// returned nonzero. Its caller ignores the result.
        /// </summary>
        private bool SendKeyboardMessageToNativeView()
        {
            IntPtr value = NativeMethods.GetFocus();
            if (value == IntPtr.Zero)
            {
                return false;
            }

            // wParam and lParam are narrowed to 32 bits with ToInt32 before being passed on.
            int lResult = NativeMethods.SendMessage(value,
                ComponentDispatcher.CurrentKeyboardMessage.message,
                ComponentDispatcher.CurrentKeyboardMessage.wParam.ToInt32(),
                ComponentDispatcher.CurrentKeyboardMessage.lParam.ToInt32());

            if (lResult != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reselects this host's edit in the proxy. HclRichEdit.Focus calls it after giving WPF
        /// focus.
        /// </summary>
        internal void SetNativeFocus()
        {
            this.RichEditProxy.SetCurEditIndex((int)EditIndex);
        }
    }
}
