using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace pdfsm.Tests
{
    /// <summary>
    /// Builds the main form as Program.Main does and reaches its private members; makes and reads
    /// the PDFs of the tests (a page is known by its width).
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The program folder's set.ini holds only the given text when the form is built.
        /// </summary>
        public static mainform Start(string settings = "")
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "set.ini"), settings);
            appSettings.g_appSettings = new appSettings();
            appSettings.g_appSettings.load();
            // Once a process, as in Program.Main: the logger keeps its file open.
            if (Program.ProgramStarted == null)
            {
                Logger.init(appSettings.g_appSettings.logfilename, appSettings.g_appSettings.logEnable);
                Program.ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "Global\\pdfsm-event");
            }
            Program.versionType = false;
            Get<ArrayList>(typeof(mainform), "m_splitTaskList").Clear();
            Get<ArrayList>(typeof(mainform), "m_mergeTaskList").Clear();
            mainform form = new mainform();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a split or merge by its start handler and pumps messages until the run ends.
        /// </summary>
        public static void Run(mainform form, string startHandler, string workingFlag)
        {
            Click(form, startHandler);
            DateTime end = DateTime.Now.AddSeconds(60);
            while (Get<bool>(typeof(mainform), workingFlag))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("the run did not end");
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action, answering every modal dialog that it opens; gives how many it opened.
        /// </summary>
        public static int AnswerDialogs(Action action, DialogResult answer)
        {
            int count = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    count++;
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return count;
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdfsm-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string MakePdf(string path, string title, params int[] widths)
        {
            PdfDocument doc = new PdfDocument();
            foreach (int width in widths)
            {
                doc.AddPage().Width = width;
            }
            doc.Info.Title = title;
            doc.Save(path);
            return path;
        }

        public static string Widths(string path)
        {
            PdfDocument doc = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            return string.Join(" ", doc.Pages.Cast<PdfPage>().Select(p => ((int)p.Width.Point).ToString()));
        }

        public static string Title(string path)
        {
            return PdfReader.Open(path, PdfDocumentOpenMode.Import).Info.Title;
        }
    }
}
