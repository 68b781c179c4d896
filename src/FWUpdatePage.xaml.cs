/*
 * Runs the update tool named on the command line as a hidden child process as soon as the page is
 * built, and reports its exit code in a result popup. The constructor sets UpdateData as the data
 * context and selects the first language, and the selection handler fills UpdateData and
 * LanguageManager with that language's texts. The tool's Exited event fires on another thread, so
 * the result is queued back to the page's Dispatcher. If the tool cannot start, the result is
 * shown at once with code -1. Result and cancel popups are laid over the page in popupGd.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using FWUpdateHelper.Managers;

namespace FWUpdateHelper
{
    /// <summary>
    /// FWUpdatePage.xaml 的交互逻辑
    /// </summary>
    public partial class FWUpdatePage : Page
    {
        private readonly UpdateData updateData = new UpdateData();
        private readonly LanguageManager languageManager = new LanguageManager();

        public FWUpdatePage()
        {
            InitializeComponent();
            this.DataContext = this.updateData;
            //默认英文
            this.langCombo.SelectedIndex = 0;
            //静默下不能取消
            if (App.SilentMode)
            {
                this.cancelBtn.Visibility = Visibility.Collapsed;
            }
            this.StartUpdate();
        }

        /// <summary>
        /// 启动升级工具（无窗口、不经 Shell），在 Exited 事件中经 Dispatcher 显示结果，不阻塞 UI
        /// </summary>
        private void StartUpdate()
        {
            Process proc = new Process();
            // UseShellExecute must be false for CreateNoWindow to take effect; when App.UpdateTool
            // is null, Start throws and the catch below reports -1.
            proc.StartInfo = new ProcessStartInfo(App.UpdateTool, App.UpdateArgs)
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // Without this, Exited is never raised and the result would never appear.
            proc.EnableRaisingEvents = true;
            proc.Exited += (s, e) =>
            {
                // ShowResult touches controls, so it cannot run on the thread that raises Exited;
                // BeginInvoke queues it and returns without blocking.
                this.Dispatcher.BeginInvoke(new Action(() => this.ShowResult(proc.ExitCode)));
            };
            try
            {
                proc.Start();
            }
            catch (Exception ex)
            {
                // 未指定或找不到升级工具：按未知错误 -1 处理
                LogManager.Log("---Exception---StartUpdate, msg = " + ex.Message);
                this.ShowResult(-1);
                return;
            }
            // The status text switches to the Msg_Updating binding only once the tool has started,
            // and the progress bar stays indeterminate until ShowResult stops it.
            this.statusTxt.SetBinding(TextBlock.TextProperty, new Binding("Msg_Updating"));
            this.progressBar.IsIndeterminate = true;
        }

        /// <summary>
        /// 升级工具的退出码对应的结果标题：0 成功，1 不支持该设备，2 固件文件损坏，其它为未知错误
        /// </summary>
        private string ResultTitle(int retCode)
        {
            // For example, exit code 3 falls to default and is titled Msg_UnknowError, while
            // ShowResult adds the code itself as the content.
            switch (retCode)
            {
                case 0:
                    return this.languageManager.SuccessTitle;
                case 1:
                    return this.updateData.Msg_NoSupport;
                case 2:
                    return this.updateData.Msg_FileCorrupt;
                default:
                    return this.updateData.Msg_UnknowError;
            }
        }

        private void ShowResult(int retCode)
        {
            this.progressBar.IsIndeterminate = false;
            string content = "";
            if (retCode != 0)
            {
                // For example, code -1 gives Msg_errorCode followed by "-1"; on success the
                // content stays empty.
                this.updateData.Ret_errorInfo = this.updateData.Msg_errorCode + retCode;
                content = this.updateData.Ret_errorInfo;
            }
            PopupResultDialog dlg = new PopupResultDialog(this.ResultTitle(retCode), content, retCode);
            // The label is read at show time, so it follows the language selected last.
            dlg.confirmBtn.Content = this.languageManager.OK;
            this.ShowPopup(dlg);
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            PopupConfirmPage confirm = new PopupConfirmPage();
            confirm.confirmExitTxt.Text = this.languageManager.ConfirmExit;
            confirm.yesBtn.Content = this.languageManager.Yes;
            confirm.noBtn.Content = this.languageManager.No;
            this.ShowPopup(confirm);
        }

        /// <summary>
        /// 弹出框加入覆盖页面的 Grid，背景挡住下面的控件
        /// </summary>
        private void ShowPopup(UserControl popup)
        {
            popup.Background = Brushes.White;
            // Each call adds one more child, and a later popup draws over an earlier one in the
            // same Grid cell.
            this.popupGd.Children.Add(popup);
        }

        /// <summary>
        /// 切换语言：绑定的文本经 PropertyChanged 立即刷新，页面按钮的文字重新设置
        /// </summary>
        private void langCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo's selected index is used directly as the position of the Language element
            // in the file.
            this.languageManager.Load(this.langCombo.SelectedIndex, this.updateData);
            this.cancelBtn.Content = this.languageManager.Cancel;
        }
    }
}
