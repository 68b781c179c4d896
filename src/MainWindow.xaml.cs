/*
 * Hosts the update UI. On load it shows the progress page in its frame, sets itself topmost and
 * starts a 50 ms timer that keeps asking Utility to keep the main window on top. In silent mode it
 * also clears the system-menu style bit, so the title bar has no close button and the user cannot
 * cancel. When the window source is created, Utility installs a window-procedure hook on the main
 * window. Closing the window stops the timer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using FWUpdateHelper.Managers;

namespace FWUpdateHelper
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These are the Win32 index of the window style value and the style bit that gives the
        /// caption its system menu and close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        //Timer活动并检测，解决进程最大化的时候，找不到窗口的问题
        DispatcherTimer timer;
        public MainWindow()
        {
            this.InitializeComponent();
            this.DataContext = this;
            // The timer is only created here. It starts in Window_Loaded, after the page has been
            // shown, and stops in Window_Closed.
            timer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromMilliseconds(50)
            };
            //---解决进程最大化的时候，找不到窗口的问题--
            timer.Tick += Timer_Tick;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //默认以进度条UI显示窗口
                var upF = new FWUpdatePage();
                this.FWFrame.Navigate(upF);
                //--解决SetParent问题之后，新增Window始终覆盖在MainWindow上层
                this.Topmost = true;
                //开启Timer并且声明式超快Timer轮询，解决最大化窗口无法寻找最新窗口的问题
                timer.Start();

                //是否静默。静默下不能取消
                if (App.SilentMode)
                {
                    // By the time Loaded fires the window source exists, so this handle is valid
                    // and not zero.
                    var helper = new WindowInteropHelper(this);
                    IntPtr hWnd = helper.Handle;
                    // Read-modify-write: the current style is read and only the WS_SYSMENU bit is
                    // cleared, so all other style bits stay as they were.
                    SetWindowLong(hWnd, GWL_STYLE, GetWindowLong(hWnd, GWL_STYLE) & ~WS_SYSMENU);//禁用关闭按钮
                }
            }
            catch (Exception ex)
            {
                LogManager.Log("---Exception---Window_Loaded, msg = " + ex.Message);
            }
        }

        /////////////////////////////////////////////--###核心流程处理###--/////////////////////////////////
        #region ---解决SetParent问题之后，Window点击其他窗口被覆盖的问题--
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Utility.AddHookWndProc(System.Windows.Application.Current.MainWindow);
        }
        #endregion

        #region ---解决进程最大化的时候，找不到窗口的问题--
        /// <summary>
        /// Timer 寻找夹具OS 最上层Windows，并将自己定义的Windows Containner开始此windows之上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // DispatcherTimer already ticks on the UI thread, so Invoke here runs the delegate
                // at once on that same thread.
                this.Dispatcher.Invoke(() =>
                {
                    Utility.SetCurWindowTopMost(System.Windows.Application.Current.MainWindow);
                });
            }
            catch (Exception ex)
            {
                LogManager.Log("---Exception---Timer_Tick, msg = " + ex.Message);
            }
        }
        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // This keeps the 50 ms polling from running on after the window is gone.
            timer.Stop();
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
