using System.Windows.Controls;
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
        }

        /// <summary>
        /// 切换语言：绑定的文本经 PropertyChanged 立即刷新
        /// </summary>
        private void langCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.languageManager.Load(this.langCombo.SelectedIndex, this.updateData);
        }
    }
}
