/*
 * A confirmation overlay. Yes shuts down the whole application. No removes this control from its
 * parent, which closes the overlay, but only when that parent is a Grid; otherwise the click does
 * nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace FWUpdateHelper
{
    /// <summary>
    /// PopupConfirmPage.xaml 的交互逻辑
    /// </summary>
    public partial class PopupConfirmPage : UserControl
    {
        public PopupConfirmPage()
        {
            InitializeComponent();

            //加入Yes/No事件响应
            this.yesBtn.Click += (s, e) =>
            {
                //退出程序
                System.Windows.Application.Current.Shutdown();

            };
            this.noBtn.Click += (s, e) =>
            {
                Grid gd = this.Parent as Grid;
                if (gd != null)
                {
                    gd.Children.Remove(this);
                }
            };
        }
    }
}
