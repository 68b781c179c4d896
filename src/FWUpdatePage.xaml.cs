using System.Windows.Controls;

namespace FWUpdateHelper
{
    /// <summary>
    /// FWUpdatePage.xaml 的交互逻辑
    /// </summary>
    public partial class FWUpdatePage : Page
    {
        public FWUpdatePage()
        {
            InitializeComponent();
        }
    }
}
