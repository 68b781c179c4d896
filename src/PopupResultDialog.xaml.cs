/*
 * A result dialog that shows the given title and message with a success or failure image picked
 * from the return code. Its OK button shuts down the application, so this dialog is the last thing
 * shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace FWUpdateHelper
{
    /// <summary>
    /// PopupResultDialog.xaml 的交互逻辑
    /// </summary>
    public partial class PopupResultDialog : UserControl
    {
        public PopupResultDialog(string titleStr,string contentStr,int retCode)
        {
            InitializeComponent();
            this.dialogTitle.Text = titleStr;
            this.dialogContent.Text = contentStr;
            // Only 0 counts as success. Any other value, such as 1 or -5, shows the failure image.
            // If TryFindResource finds nothing, it returns null and the image is left empty.
            if (retCode == 0)
            {
                this.resImg.Source = (BitmapImage)this.TryFindResource("updateSuccessImg");
            }
            else
            {
                this.resImg.Source = (BitmapImage)this.TryFindResource("updateFailImg");
            }
            //加入OK事件响应
            this.confirmBtn.Click += (s1, e1) =>
            {
                //退出程序
                System.Windows.Application.Current.Shutdown();

            };
        }
    }
}
