using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace FWUpdateHelper
{
    /// <summary>
    /// Win32 帮助方法：让窗口保持在最上层
    /// </summary>
    public static class Utility
    {
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const int WM_ACTIVATE = 0x0006;
        private const int WA_INACTIVE = 0;

        /// <summary>
        /// Puts the window at the top of the topmost windows without moving, sizing or activating it.
        /// </summary>
        public static void SetCurWindowTopMost(Window window)
        {
            SetTopMost(new WindowInteropHelper(window).Handle);
        }

        /// <summary>
        /// Adds a hook that puts the window back on top when it is deactivated, as when another
        /// window is clicked.
        /// </summary>
        public static void AddHookWndProc(Window window)
        {
            HwndSource.FromHwnd(new WindowInteropHelper(window).Handle).AddHook(WndProc);
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // wParam 的低位字是激活状态
            if (msg == WM_ACTIVATE && (wParam.ToInt64() & 0xFFFF) == WA_INACTIVE)
            {
                SetTopMost(hwnd);
            }
            return IntPtr.Zero;
        }

        private static void SetTopMost(IntPtr hWnd)
        {
            SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);
        }

        [DllImport("user32.dll", EntryPoint = "SetWindowPos", SetLastError = true)]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
