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
            using (mainform form = FormDriver.Start("[settings]\npostAction=paRestart\noverrideMode=omRename\nprocessPriority=ppBelowNormal\n"))
            {
                Assert.Equal(2, FormDriver.Get<ComboBox>(form, "comboBoxPostActionMode").SelectedIndex);
                Assert.Equal(2, FormDriver.Get<ComboBox>(form, "comboBoxOverwriteMode").SelectedIndex);
                Assert.Equal(1, FormDriver.Get<ComboBox>(form, "comboBoxProcessPriority").SelectedIndex);
                Assert.Equal(appSettings.tpostAction.paRestart, appSettings.g_appSettings.postAction);
            }
        }

        [Fact]
        public void WrongRegistrationCodeIsRefused()
        {
            using (mainform form = FormDriver.Start())
            using (registerform dialog = new registerform())
            {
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
