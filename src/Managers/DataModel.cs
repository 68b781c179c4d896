/*
 * An observable list of eleven language names, each written in its own language, in a fixed order.
 * Every new instance starts with exactly these items, so bound lists show the same choices and
 * indexes each time.
 */
using System.Collections.ObjectModel;

namespace FWUpdateHelper.Managers
{
    public class DataModel : ObservableCollection<string>
    {
        public DataModel()
        {
            // Add multilingual support.
            //六种语言 ==》 11种语言
            this.Add("English");
            this.Add("Français");
            this.Add("Deutsch");
            this.Add("日本語");
            this.Add("한국어");
            this.Add("Português");
            this.Add("Pyccкий");
            this.Add("Español");
            this.Add("Українська");
            this.Add("繁體中文");
            this.Add("简体中文");
        }
    }
}
