/*
 * Builds the main form through FormDriver and checks it from outside. Each header button selects
 * its tab page, and the options page shows the choices read from set.ini. Folder buttons given
 * texts that name no folder throw nothing, and a wrong registration code is refused without
 * replacing the stored one.
 */
using System.Windows.Forms;
using Xunit;

namespace pdfsm.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void HeaderButtonsShowTheirPages()
        {
            using (mainform form = FormDriver.Start())
            {
                TabControl tabs = FormDriver.Get<TabControl>(form, "tabControl1");
                // Each row pairs a header button with the tab page it should bring to front;
                // PerformClick raises the button's Click as a user click would.
                string[,] pages = { { "buttonOptions", "tabPageOptions" }, { "buttonHelpAbout", "tabPageAbout" },
                    { "buttonPageMerge", "tabPageMerge" }, { "buttonPageSplit", "tabPageSplit" } };
                for (int i = 0; i < pages.GetLength(0); i++)
                {
                    FormDriver.Get<Button>(form, pages[i, 0]).PerformClick();
                    Assert.Same(FormDriver.Get<TabPage>(form, pages[i, 1]), tabs.SelectedTab);
                }
            }
        }

        [Fact]
        public void OptionsPageShowsTheSavedChoices()
        {
            // The test expects paRestart at index 2, omRename at index 2 and ppBelowNormal at
            // index 1 of their combo boxes, and the loaded postAction still in place once the form
            // is built.
            using (mainform form = FormDriver.Start("[settings]\npostAction=paRestart\noverrideMode=omRename\nprocessPriority=ppBelowNormal\n"))
            {
                Assert.Equal(2, FormDriver.Get<ComboBox>(form, "comboBoxPostActionMode").SelectedIndex);
                Assert.Equal(2, FormDriver.Get<ComboBox>(form, "comboBoxOverwriteMode").SelectedIndex);
                Assert.Equal(1, FormDriver.Get<ComboBox>(form, "comboBoxProcessPriority").SelectedIndex);
                Assert.Equal(appSettings.tpostAction.paRestart, appSettings.g_appSettings.postAction);
            }
        }

        /// <summary>
        /// Each case puts an empty text, a bare file name or "/" in the box and clicks the handler,
        /// cancelling any dialog it opens; Record.Exception returns null only when nothing was
        /// thrown.
        /// </summary>
        [Theory]
        [InlineData("textBoxMergeDestFileName", "/", "button13_Click")]
        [InlineData("textBox1", "", "button6_Click_1")]
        [InlineData("textBox1", "nortetia.log", "button6_Click_1")]
        [InlineData("textBox1", "", "button7_Click")]
        public void FolderButtonsTakeTextsThatNameNoFolder(string textBox, string text, string handler)
        {
            using (mainform form = FormDriver.Start())
            {
                FormDriver.Get<TextBox>(form, textBox).Text = text;
                Assert.Null(Record.Exception(() => FormDriver.AnswerDialogs(() => FormDriver.Click(form, handler), DialogResult.Cancel)));
            }
        }

        [Fact]
        public void WrongRegistrationCodeIsRefused()
        {
            using (mainform form = FormDriver.Start())
            using (registerform dialog = new registerform())
            {
                // A known earlier code shows that the refused code is not stored. Start has
                // already set versionType to false, and it must stay false while exactly one
                // message is answered with OK.
                appSettings.g_appSettings.registerCode = "earlier";
                FormDriver.Get<TextBox>(dialog, "textBoxRegCode").Text = "0123456789ABCDEF";
                int shown = FormDriver.AnswerDialogs(() => FormDriver.Click(dialog, "buttonRegister_Click"), DialogResult.OK);

                Assert.Equal(1, shown);
                Assert.False(Program.versionType);
                Assert.Equal("earlier", appSettings.g_appSettings.registerCode);
            }
        }
    }
}
