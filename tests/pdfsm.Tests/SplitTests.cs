/*
 * Runs splits through the main form and names each output by file name and page widths. It covers
 * every page mode and the group-start test pageInDefined, and checks that an empty interval is
 * refused. It also checks that an unreadable file fails only its own row and that taken names
 * follow the overwrite option. The document info dialog must set the title, and moved or deleted
 * rows must keep their tasks and progress bars.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ListViewEmbeddedControls;
using Xunit;

namespace pdfsm.Tests
{
    public class SplitTests
    {
        /// <summary>
        /// Queues the files, chooses the output folder and the page mode, and runs the split.
        /// </summary>
        static void Split(mainform form, string outDir, string modeRadio, string pages, params string[] files)
        {
            FormDriver.Call(form, "addSplitfiles", new object[] { files });
            FormDriver.Get<RadioButton>(form, "radioButtonCustomizeOutputDir").Checked = true;
            FormDriver.Get<TextBox>(form, "textBoxOutputPath").Text = outDir;
            // Both page boxes get the same text, so whichever mode radio is checked next finds its
            // pages already filled in.
            FormDriver.Get<TextBox>(form, "textBoxSplitSpecifyPage").Text = pages;
            FormDriver.Get<TextBox>(form, "textBoxSplitCustomizePage").Text = pages;
            FormDriver.Get<RadioButton>(form, modeRadio).Checked = true;
            FormDriver.Run(form, "buttonStartSplit_Click", "g_split_threadWorking");
        }

        /// <summary>
        /// Output files are sorted by path and joined as "name:widths" with "|", as in "src_1:101
        /// 102|src_2:103 104".
        /// </summary>
        static string Outputs(string outDir)
        {
            return string.Join("|", Directory.GetFiles(outDir).OrderBy(f => f)
                .Select(f => Path.GetFileNameWithoutExtension(f) + ":" + FormDriver.Widths(f)));
        }

        /// <summary>
        /// The source has five pages 101 to 105 wide. Specify "2" cuts groups of two, so the last
        /// file holds only page 5. Even mode keeps 102 and 104. Custom "1-2;4,5" leaves page 3 out,
        /// and "7-9" lies past the last page, so it writes no file.
        /// </summary>
        [Theory]
        [InlineData("rdSplitSinglePage", "", "src_1:101|src_2:102|src_3:103|src_4:104|src_5:105")]
        [InlineData("rdSplitEventPage", "", "src_1:102|src_2:104")]
        [InlineData("rdSplitOddPage", "", "src_1:101|src_2:103|src_3:105")]
        [InlineData("rdSplitSpecifyPage", "2", "src_1:101 102|src_2:103 104|src_3:105")]
        [InlineData("rdSplitCustomizePage", "1-2;4,5", "src_2:101 102|src_4:104 105")]
        [InlineData("rdSplitCustomizePage", "1-2;7-9", "src_2:101 102")]
        public void EachModeWritesItsFiles(string modeRadio, string pages, string expected)
        {
            string dir = FormDriver.NewFolder();
            string src = FormDriver.MakePdf(Path.Combine(dir, "src.pdf"), "source", 101, 102, 103, 104, 105);
            using (mainform form = FormDriver.Start())
            {
                Split(form, Path.Combine(dir, "out"), modeRadio, pages, src);
            }
            Assert.Equal(expected, Outputs(Path.Combine(dir, "out")));
        }

        [Theory]
        [InlineData("rdSplitSpecifyPage", "2", "1 3 5")]
        [InlineData("rdSplitCustomizePage", "1-2;4,5", "1 2 4 5")]
        public void PagesInDefinedAreTheGroupsFirstPages(string modeRadio, string pages, string expected)
        {
            using (mainform form = FormDriver.Start())
            {
                FormDriver.Get<TextBox>(form, "textBoxSplitSpecifyPage").Text = pages;
                FormDriver.Get<TextBox>(form, "textBoxSplitCustomizePage").Text = pages;
                FormDriver.Get<RadioButton>(form, modeRadio).Checked = true;
                // No file is queued, so pageInDefined is asked for pages 1 to 6 using only the
                // page text and the checked mode.
                Assert.Equal(expected, string.Join(" ", Enumerable.Range(1, 6).Where(p => (bool)FormDriver.Call(form, "pageInDefined", p))));
            }
        }

        [Fact]
        public void EmptyIntervalIsRefused()
        {
            string dir = FormDriver.NewFolder();
            string src = FormDriver.MakePdf(Path.Combine(dir, "src.pdf"), "source", 101, 102);
            using (mainform form = FormDriver.Start())
            {
                FormDriver.Call(form, "addSplitfiles", new object[] { new[] { src } });
                FormDriver.Get<TextBox>(form, "textBoxSplitSpecifyPage").Text = "";
                FormDriver.Get<RadioButton>(form, "rdSplitSpecifyPage").Checked = true;
                // An empty interval in specify mode must bring exactly one message, and
                // g_split_threadWorking must stay false, so no split thread started.
                int shown = FormDriver.AnswerDialogs(() => FormDriver.Click(form, "buttonStartSplit_Click"), DialogResult.OK);
                Assert.Equal(1, shown);
                Assert.False(FormDriver.Get<bool>(typeof(mainform), "g_split_threadWorking"));
            }
        }

        [Fact]
        public void UnreadableFileFailsOnlyItsRow()
        {
            string dir = FormDriver.NewFolder();
            string bad = Path.Combine(dir, "bad.pdf");
            // Plain text saved as bad.pdf cannot be read as a PDF, while good.pdf after it in the
            // queue must still split fully.
            File.WriteAllText(bad, "not a pdf");
            string good = FormDriver.MakePdf(Path.Combine(dir, "good.pdf"), "source", 101, 102);
            using (mainform form = FormDriver.Start())
            {
                Split(form, Path.Combine(dir, "out"), "rdSplitSinglePage", "", bad, good);
                ListView list = FormDriver.Get<ListView>(form, "listViewSplit");
                // Rows keep queue order: row 0 must contain the read-failure text and row 1 must
                // equal the success text.
                Assert.Contains("读取源文件失败", list.Items[0].Text);
                Assert.Equal("成功", list.Items[1].Text);
            }
            Assert.Equal("good_1:101|good_2:102", Outputs(Path.Combine(dir, "out")));
        }

        [Theory]
        [InlineData((int)appSettings.toverrideMode.omReplace, "src_1:101|src_2:102")]
        [InlineData((int)appSettings.toverrideMode.omRename, "src_1:101|src_1_1:101|src_2:102|src_2_1:102")]
        public void TakenNamesFollowTheOverwriteOption(int mode, string expected)
        {
            string dir = FormDriver.NewFolder();
            string src = FormDriver.MakePdf(Path.Combine(dir, "src.pdf"), "source", 101, 102);
            using (mainform form = FormDriver.Start())
            {
                appSettings.g_appSettings.overrideMode = (appSettings.toverrideMode)mode;
                Split(form, Path.Combine(dir, "out"), "rdSplitSinglePage", "", src);
                // The second run writes into the same folder, where src_1 and src_2 already exist.
                // Replace leaves two files; rename adds the second run's files as src_1_1 and
                // src_2_1.
                FormDriver.Run(form, "buttonStartSplit_Click", "g_split_threadWorking");
            }
            Assert.Equal(expected, Outputs(Path.Combine(dir, "out")));
        }

        [Theory]
        [InlineData(false, "新标题")]
        [InlineData(true, "source")]
        public void DocumentInfoDialogSetsTheOutputsTitle(bool keepOriginalInfo, string expected)
        {
            string dir = FormDriver.NewFolder();
            string src = FormDriver.MakePdf(Path.Combine(dir, "src.pdf"), "source", 101);
            using (mainform form = FormDriver.Start())
            using (splitSettingForm dialog = new splitSettingForm())
            {
                FormDriver.Get<CheckBox>(dialog, "checkBoxKeepOriginalInfo").Checked = keepOriginalInfo;
                FormDriver.Get<TextBox>(dialog, "textBoxTitle").Text = "新标题";
                // The dialog's OK handler is run before the split. With keepOriginalInfo false the
                // typed title is expected on the output, and with it true the source's own title
                // "source" stays.
                FormDriver.Click(dialog, "buttonOK_Click");
                Split(form, Path.Combine(dir, "out"), "rdSplitSinglePage", "", src);
            }
            // Only src_1.pdf exists, since the source has a single page; it is read after the form
            // and dialog are disposed.
            Assert.Equal(expected, FormDriver.Title(Path.Combine(dir, "out", "src_1.pdf")));
        }

        [Fact]
        public void MovedAndDeletedRowsKeepTheirTasksAndBars()
        {
            string dir = FormDriver.NewFolder();
            string[] files = new[] { "a", "b", "c" }.Select(n => FormDriver.MakePdf(Path.Combine(dir, n + ".pdf"), n, 101)).ToArray();
            using (mainform form = FormDriver.Start())
            {
                FormDriver.Call(form, "addSplitfiles", new object[] { files });
                ListViewEx list = FormDriver.Get<ListViewEx>(form, "listViewSplit");
                // Column 1 of b's row holds its progress bar; it is fetched before the move so its
                // identity can be checked afterwards.
                Control barB = list.GetEmbeddedControl(1, list.Items[1]);
                list.Items[1].Selected = true;
                // button5_Click is expected to move b up one row, giving the order b, a, c, with
                // b's row still selected.
                FormDriver.Click(form, "button5_Click");

                // b's row is now first and still selected, so it is cleared before c's row is
                // chosen for deletion; the confirmation is answered with OK.
                list.Items[0].Selected = false;
                list.Items[2].Selected = true;
                FormDriver.AnswerDialogs(() => FormDriver.Click(form, "buttonDeleteSplitItem_Click"), DialogResult.OK);

                ArrayList tasks = FormDriver.Get<ArrayList>(typeof(mainform), "m_splitTaskList");
                // List texts and the static m_splitTaskList must both read b, a, so the task list
                // moved and shrank together with the rows.
                Assert.Equal(new[] { files[1], files[0] }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Equal(new[] { files[1], files[0] }, tasks.Cast<object>().Select(t => FormDriver.Get<string>(t, "filename")));
                // The bar stays tied to b's item and not to its old index, and only two
                // ProgressBars remain, so c's bar left the list's Controls.
                Assert.Same(barB, list.GetEmbeddedControl(1, list.Items[0]));
                Assert.Equal(2, list.Controls.OfType<ProgressBar>().Count());
            }
        }
    }
}
