/*
 * Checks that appSettings written to set.ini in the program folder loads back field by field.
 * Writing must keep sections that belong to others, and IniHelper must read an empty string for a
 * missing key or section.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace pdfsm.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void WrittenSettingsLoadBack()
        {
            // Deleting set.ini first means every value loaded afterwards can only have come from
            // this write.
            File.Delete(Path.Combine(Application.StartupPath, "set.ini"));
            appSettings saved = new appSettings();
            saved.logfilename = "/tmp/pdfsm-test.log";
            saved.logEnable = true;
            saved.splitOutDir = "/tmp/split";
            saved.mergeOutFileName = "/tmp/merge/all.pdf";
            saved.splitOutputKeepOriginalFolder = false;
            saved.postAction = appSettings.tpostAction.paStandby;
            saved.overrideMode = appSettings.toverrideMode.omRename;
            saved.processPriority = appSettings.tprocessPriority.ppHigh;
            saved.registerCode = "code";
            saved.write();

            appSettings loaded = new appSettings();
            loaded.load();
            Assert.Equal(saved.logfilename, loaded.logfilename);
            Assert.True(loaded.logEnable);
            Assert.Equal(saved.splitOutDir, loaded.splitOutDir);
            Assert.Equal(saved.mergeOutFileName, loaded.mergeOutFileName);
            Assert.False(loaded.splitOutputKeepOriginalFolder);
            Assert.Equal(saved.postAction, loaded.postAction);
            Assert.Equal(saved.overrideMode, loaded.overrideMode);
            Assert.Equal(saved.processPriority, loaded.processPriority);
            Assert.Equal(saved.registerCode, loaded.registerCode);
        }

        [Fact]
        public void WritingKeepsOtherSectionsAndMissingKeysReadEmpty()
        {
            string path = Path.Combine(Application.StartupPath, "set.ini");
            // A foreign section with a non-ASCII value checks that write leaves it in place and
            // that its text survives the file's encoding.
            File.WriteAllText(path, "[vendor]\nname=测试厂商\n");
            new appSettings().write();

            IniHelper ini = new IniHelper(path);
            Assert.Equal("测试厂商", ini.ReadValue("vendor", "name"));
            // A missing key in an existing section and a key in a section that is absent must both
            // read as an empty string.
            Assert.Equal("", ini.ReadValue("vendor", "missing"));
            Assert.Equal("", ini.ReadValue("Install", "SetupName"));
        }
    }
}
