using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FWUpdateHelper
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// 命令行：FWUpdateHelper.exe [-silent] &lt;update tool&gt; [arguments for the tool]
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// True when the command line holds -silent; the user can't cancel then.
        /// </summary>
        public static bool SilentMode { get; private set; }

        /// <summary>
        /// The update tool, the first argument that is not -silent; null when none is given.
        /// </summary>
        public static string UpdateTool { get; private set; }

        /// <summary>
        /// The tool's arguments, each quoted, joined by spaces.
        /// </summary>
        public static string UpdateArgs { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            List<string> rest = new List<string>();
            foreach (string arg in e.Args)
            {
                if (arg == "-silent")
                {
                    SilentMode = true;
                }
                else
                {
                    rest.Add(arg);
                }
            }
            UpdateTool = rest.FirstOrDefault();
            UpdateArgs = string.Join(" ", rest.Skip(1).Select(a => "\"" + a + "\""));
            base.OnStartup(e);
        }
    }
}
