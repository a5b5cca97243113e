/*
 * Runs whole merges through the main form's own handlers and checks the output by its page widths.
 * The outputs must follow the list order, also after a row is moved up, and custom page ranges
 * must apply to each source file. A single queued file must be refused with one message and no
 * output.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace pdfsm.Tests
{
    public class MergeTests
    {
        /// <summary>
        /// The merge page is shown first: Mono's list keeps no selection while it is hidden.
        /// </summary>
        static mainform StartOnMergePage()
        {
            mainform form = FormDriver.Start();
            FormDriver.Get<Button>(form, "buttonPageMerge").PerformClick();
            return form;
        }

        static void Merge(mainform form, string output)
        {
            // omReplace lets a second merge to the same output path write over the file, which
            // MergesInListOrderAndAfterAMove depends on when it merges twice into all.pdf.
            appSettings.g_appSettings.overrideMode = appSettings.toverrideMode.omReplace;
            FormDriver.Get<TextBox>(form, "textBoxMergeDestFileName").Text = output;
            // Run clicks the start handler and pumps messages until the static flag
            // g_merge_threadWorking drops, so the output is complete when Merge returns.
            FormDriver.Run(form, "buttonStartMerge_Click", "g_merge_threadWorking");
        }

        [Fact]
        public void MergesInListOrderAndAfterAMove()
        {
            string dir = FormDriver.NewFolder();
            // Pages of a are 201 and 202 points wide and pages of b are 301 to 303, so each output
            // page shows which file and page it came from.
            string a = FormDriver.MakePdf(Path.Combine(dir, "a.pdf"), "a", 201, 202);
            string b = FormDriver.MakePdf(Path.Combine(dir, "b.pdf"), "b", 301, 302, 303);
            // The "out" folder is never created by the test, so the merge itself has to make it
            // before writing all.pdf.
            string output = Path.Combine(dir, "out", "all.pdf");
            using (mainform form = StartOnMergePage())
            {
                // The string array is wrapped in object[] so reflection passes it as the single
                // argument of addMergeFiles instead of spreading it.
                FormDriver.Call(form, "addMergeFiles", new object[] { new[] { a, b } });
                Merge(form, output);
                Assert.Equal("201 202 301 302 303", FormDriver.Widths(output));

                // Selecting b's row and moving it up puts b first, so the second merge must start
                // with b's three pages.
                FormDriver.Get<ListView>(form, "listViewMerge").Items[1].Selected = true;
                FormDriver.Click(form, "buttonMoveMergeItemUp_Click");
                Merge(form, output);
                Assert.Equal("301 302 303 201 202", FormDriver.Widths(output));
            }
        }

        [Fact]
        public void CustomPagesAreTakenFromEachFile()
        {
            string dir = FormDriver.NewFolder();
            string a = FormDriver.MakePdf(Path.Combine(dir, "a.pdf"), "a", 201, 202, 203, 204);
            string b = FormDriver.MakePdf(Path.Combine(dir, "b.pdf"), "b", 301, 302);
            string output = Path.Combine(dir, "all.pdf");
            using (mainform form = StartOnMergePage())
            {
                FormDriver.Call(form, "addMergeFiles", new object[] { new[] { a, b } });
                FormDriver.Get<RadioButton>(form, "radioButtonCustomizePages").Checked = true;
                // With "1;2-3" a gives its pages 1 to 3 (201 202 203), while b has only two pages
                // and gives 301 302. The widths are read after the form is disposed.
                FormDriver.Get<TextBox>(form, "textBoxCustomizePages").Text = "1;2-3";
                Merge(form, output);
            }
            Assert.Equal("201 202 203 301 302", FormDriver.Widths(output));
        }

        [Fact]
        public void SingleQueuedFileIsRefused()
        {
            string dir = FormDriver.NewFolder();
            string a = FormDriver.MakePdf(Path.Combine(dir, "a.pdf"), "a", 201);
            string output = Path.Combine(dir, "all.pdf");
            using (mainform form = StartOnMergePage())
            {
                FormDriver.Call(form, "addMergeFiles", new object[] { new[] { a } });
                // One file is too few to merge: exactly one message must appear, answered with OK,
                // and no output file may be written.
                int shown = FormDriver.AnswerDialogs(() => Merge(form, output), DialogResult.OK);
                Assert.Equal(1, shown);
            }
            Assert.False(File.Exists(output));
        }
    }
}
