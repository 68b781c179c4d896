/*
 * Reads one language from the XML file on each Load by taking the Language element at the given
 * position. Its six message attributes go into UpdateData, which raises change notifications for
 * bound text. Six UI labels are kept in this class's own properties, and the page reads them after
 * loading.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FWUpdateHelper.Managers
{
    /// <summary>
    /// Loads one language's texts from Lang/Languages.xml beside the program, whose entries stand in
    /// DataModel's order.
    /// </summary>
    public class LanguageManager
    {
        /// <summary>
        /// The path is resolved once against the program's base directory, so it does not depend on
        /// the current working directory.
        /// </summary>
        private static readonly string langFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "Languages.xml");

        public string SuccessTitle { get; private set; }
        public string ConfirmExit { get; private set; }
        public string Yes { get; private set; }
        public string No { get; private set; }
        public string OK { get; private set; }
        public string Cancel { get; private set; }

        /// <summary>
        /// 按 DataModel 的序号加载语言：设置 UpdateData 的六条消息，并更新页面的标签
        /// </summary>
        public void Load(int index, UpdateData data)
        {
            // The file is re-read on every call. ElementAt throws ArgumentOutOfRangeException when
            // the index is negative or at least the number of Language elements.
            XElement lang = XDocument.Load(langFile).Root.Elements("Language").ElementAt(index);
            // The explicit string cast yields null for a missing attribute instead of throwing.
            data.Msg_CheckEnvir = (string)lang.Attribute("Msg_CheckEnvir");
            data.Msg_Updating = (string)lang.Attribute("Msg_Updating");
            data.Msg_NoSupport = (string)lang.Attribute("Msg_NoSupport");
            data.Msg_FileCorrupt = (string)lang.Attribute("Msg_FileCorrupt");
            data.Msg_UnknowError = (string)lang.Attribute("Msg_UnknowError");
            data.Msg_errorCode = (string)lang.Attribute("Msg_errorCode");
            // These properties raise no notification, so callers must read them again after Load,
            // as the page does for cancelBtn.
            this.SuccessTitle = (string)lang.Attribute("SuccessTitle");
            this.ConfirmExit = (string)lang.Attribute("ConfirmExit");
            this.Yes = (string)lang.Attribute("Yes");
            this.No = (string)lang.Attribute("No");
            this.OK = (string)lang.Attribute("OK");
            this.Cancel = (string)lang.Attribute("Cancel");
        }
    }
}
