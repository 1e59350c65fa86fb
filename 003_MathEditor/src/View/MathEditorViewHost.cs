/*
 * Wraps the native editor window, created through the app proxy, as a WPF HwndHost. The
 * constructor obtains the window handle, and BuildWindowCore hands that handle to WPF instead of
 * creating a window. Focus received on the WPF side is forwarded to the native view. Size changes
 * only set a flag; the next WPF render pass invalidates the native window once and clears the
 * flag, and DestroyWindowCore removes both event subscriptions.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using Hnc.Controls.Native;

namespace MathEditor.View
{
    class MathEditorViewHost : HwndHost
    {
        /// <summary>
        /// Stays Zero when CreateView fails, which also disables the repaint in
        /// CompositionTarget_Rendering.
        /// </summary>
        IntPtr nativeViewHandle = System.IntPtr.Zero/* NULL */;
        bool _isNeedUpdate;
        bool IsNeedUpdate
        {
            get{ return _isNeedUpdate;}
            set{ _isNeedUpdate = value;}
        }
        public MathEditorViewHost()
        {
            if (MathEditorApp.Instance.AppProxy.CreateView())
            {
                nativeViewHandle = MathEditorApp.Instance.AppProxy.GetViewHandle();
            }

            this.SizeChanged += new SizeChangedEventHandler(this_SizeChanged);
            this.IsNeedUpdate = false;
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);

            MathEditorApp.Instance.AppProxy.SetFocusMainView();

        }
        protected override IntPtr WndProc(IntPtr hwnd, int msg,
            IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // For message 0x0021 while Win32 focus is elsewhere, the host takes focus itself and
            // marks the message handled with a zero result instead of passing it to the base.
            if (msg == 0x0021)
            {
                if (NativeMethods.GetFocus() != this.Handle)
                {
                    this.Focus();
                    handled = true;
                    return IntPtr.Zero;
                }
            }
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            System.Windows.Media.CompositionTarget.Rendering += CompositionTarget_Rendering;
            return new HandleRef(this, nativeViewHandle);
        }

        void this_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            IsNeedUpdate = true;
        }
        /// <summary>
        /// Runs every frame but repaints only after a size change, so several resizes within one
        /// frame cause a single full-window InvalidateRect.
        /// </summary>
        void CompositionTarget_Rendering(Object sender, EventArgs e)
        {
            if (nativeViewHandle != System.IntPtr.Zero && IsNeedUpdate)
            {
                NativeMethods.InvalidateRect(
                        nativeViewHandle,    // 窗口句柄
                        System.IntPtr.Zero/* NULL */,         // INULL 重绘整个窗口
                        false);       // 不擦除背景

                IsNeedUpdate = false;
            }
        }
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            this.SizeChanged -= new SizeChangedEventHandler(this_SizeChanged);
            System.Windows.Media.CompositionTarget.Rendering -= CompositionTarget_Rendering;
        }
    }
}
