/*
 * Loads every language position that DataModel counts into a fresh UpdateData. It checks that
 * exactly the six messages raise change notifications and that every message and label is
 * non-empty. It then checks that languages 0 and 10 differ in every message.
 */
using System.Collections.Generic;
using System.Linq;
using FWUpdateHelper.Managers;
using Xunit;

namespace FWUpdateHelper.Tests
{
    public class LanguageManagerTests
    {
        private static readonly string[] messages =
        {
            "Msg_CheckEnvir", "Msg_Updating", "Msg_NoSupport", "Msg_FileCorrupt", "Msg_UnknowError", "Msg_errorCode"
        };

        private static string Text(UpdateData data, string name)
        {
            // Reads the message property by name through reflection, so the test can loop over the
            // names.
            return (string)typeof(UpdateData).GetProperty(name).GetValue(data);
        }

        [Fact]
        public void LoadSetsEveryMessageAndLabelOfEveryLanguage()
        {
            LanguageManager manager = new LanguageManager();
            List<UpdateData> loaded = new List<UpdateData>();
            // DataModel's count sets the range, so the XML file must hold at least that many
            // Language elements or ElementAt throws.
            for (int i = 0; i < new DataModel().Count; i++)
            {
                UpdateData data = new UpdateData();
                List<string> raised = new List<string>();
                data.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

                manager.Load(i, data);

                // Both sides are sorted, so order is ignored, but a missing or repeated
                // notification fails.
                Assert.Equal(messages.OrderBy(n => n), raised.OrderBy(n => n));
                Assert.All(messages, n => Assert.False(string.IsNullOrEmpty(Text(data, n)), n));
                Assert.All(new[] { manager.SuccessTitle, manager.ConfirmExit, manager.Yes, manager.No, manager.OK, manager.Cancel },
                    t => Assert.False(string.IsNullOrEmpty(t)));
                loaded.Add(data);
            }
            // English 在 0，简体中文 在 10
            Assert.All(messages, n => Assert.NotEqual(Text(loaded[0], n), Text(loaded[10], n)));
        }
    }
}
