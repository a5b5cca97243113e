/*
 * Main window of a PDF split-and-merge tool. It keeps queues of PDF files in list views, runs a
 * split or a merge on a background thread with Aspose.Pdf, and shows progress in the list-view
 * rows. The split start handler checks the input and the trial limits, sets the shared run flags
 * through initThreadRunVars, disables the queue controls and starts the worker. The worker reads
 * the static settings structs and the task list, then posts tntStart, tntStatusChanged and
 * tntFinished for each file through BeginInvoke, and ends with one tntUserAbort or tntAllFinished.
 * The matching event handler on the UI thread updates the row, and on the closing event it clears
 * the working flag, re-enables the controls and calls threadRunEnded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using pdfsm.Properties;
using Aspose.Pdf;
using Aspose.Pdf.Text;
namespace pdfsm
{
    public partial class mainform : Form
    {
        /// <summary>
        /// Win32 imports used by Form1_MouseDown so the window can be dragged from its client area.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern int ReleaseCapture();
        /// <summary>
        /// These are the standard Win32 values for a non-client left-button-down message and for a
        /// hit-test result on the caption. Together they start the system's window-move loop.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 2;
        /// <summary>
        /// The UI thread writes these settings and the worker threads read them. The constructor
        /// gives both a new customizePages list, so a worker can enumerate it before any custom
        /// pages have been parsed.
        /// </summary>
        public static tsplitsettings g_splitsettings;
        public static tmergeSettings g_mergeSettings;
        /// <summary>
        /// Holds the text of the last exception a worker caught in the current run.
        /// initThreadRunVars clears it, and each later catch overwrites it. threadRunEnded shows it
        /// when the run ends, so only the last error of a run reaches the user.
        /// </summary>
        private static string g_split_thread_error_text;
        private static string g_merge_thread_error_text;
        private ToolTip toolTip1;
        private IContainer components;
        private ListViewEmbeddedControls.ListViewEx listViewSplit;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button buttonPageSplit;
        private TabControl tabControl1;
        private TabPage tabPageSplit;
        private TabPage tabPageMerge;
        private Panel panel1;
        private Button buttonPageMerge;
        private Button buttonHelpAbout;
        private Button closebtn;
        private Panel panel2;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Label label2;
        private Label label1;
        private Button buttonOptions;
        private Label label3;
        private Button buttonAddSplitFile;
        private PictureBox pictureBoxSplitBusy;
        private Button buttonDeleteSplitItem;
        private Button buttonMoveDownSplitItem;
        private Button buttonMoveUpSplitItem;
        private Button buttonAddSplitFilesByFolder;
        private Button buttonStartSplit;
        private Button buttonRegister;
        private Button buttonBuy;
        private Button minbtn;
        private RadioButton rdSplitSinglePage;
        private Label label5;
        private TextBox textBoxSplitCustomizePage;
        private RadioButton rdSplitCustomizePage;
        private Label label4;
        private TextBox textBoxSplitSpecifyPage;
        private RadioButton rdSplitSpecifyPage;
        private RadioButton rdSplitOddPage;
        private RadioButton rdSplitEventPage;
        private TextBox textBoxOutputPath;
        private RadioButton radioButtonCustomizeOutputDir;
        private RadioButton radioButtonOriginalDir;
        private Button buttonOpenContainFolder;
        private Button buttonSelectFolder;
        private TabPage tabPageOptions;
        private TabPage tabPageAbout;
        private Panel panel8;
        private Button buttonStartMerge;
        private PictureBox pictureBoxMergeBusy;
        private Button buttonDeleteMergeFileItem;
        private Button buttonMoveMergeItemDown;
        private Button buttonMoveMergeItemUp;
        private Button buttonAddMergeFilesByFolder;
        private Button buttonAddMergeFiles;
        private Panel panel7;
        private Button button13;
        private Button buttonSelectMergeOutputFileName;
        private TextBox textBoxMergeDestFileName;
        private Label label6;
        private TextBox textBoxCustomizePages;
        private RadioButton radioButtonCustomizePages;
        private RadioButton radioButtonMergeEveryPage;
        private ColumnHeader columnHeader4;
        private ListViewEmbeddedControls.ListViewEx listViewMerge;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Button buttonSplitSettings;
        private Button buttonMegePageSettings;
        private Label label7;
        private Panel panel9;
        private Panel panel10;
        private Button button23;
        private Button button24;
        private Button button25;
        private Button button26;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Label label8;
        private PictureBox pictureBoxAboutLogo;
        private Label label11;
        private Label label10;
        private Label label9;
        private Panel panel16;
        private Label label28;
        private Label label29;
        private Label label31;
        private Label label25;
        private Panel panel15;
        private Label label23;
        private Label label24;
        private Label label13;
        private Panel panel14;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label12;
        private ComboBox comboBoxPostActionMode;
        private Label label19;
        private Panel panel18;
        private Panel panel19;
        private Panel panel20;
        private ComboBox comboBoxOverwriteMode;
        private Label label20;
        private Label label21;
        private Panel panel17;
        private Panel panel21;
        private Panel panel26;
        private CheckBox checkBoxLogSwitch;
        private Panel panel27;
        private Panel panel28;
        private Label label27;
        private Panel panel29;
        private Panel panel22;
        private Panel panel23;
        private Panel panel24;
        private ComboBox comboBoxProcessPriority;
        private Label label22;
        private Label label26;
        private Panel panel25;
        private Label label30;
        private Panel panel30;
        private Button button5;
        private Button button4;
        private TextBox textBox1;
        private Button buttonOpenLogFileContainerFolder;
        private Button buttonSelectLogoFileName;
        private Panel panel31;
        private Panel panel32;
        private Panel panelRegCodeError;
        private Label label32;
        private PictureBox pictureBox4;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Panel panelMergeProgress;
        private Panel panelSplitProgress;

        /// <summary>
        /// Fills in defaults before the settings are copied into the controls. The wait
        /// registration has an infinite timeout and is not one-shot, so OnProgramStarted runs on a
        /// pool thread each time Program.ProgramStarted is signalled. It does not run on the UI
        /// thread.
        /// </summary>
        public mainform()
        {

            Logger.info("mainform()");

            this.InitializeComponent();

            System.Threading.ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, OnProgramStarted, null, -1, false);

            this.toolTip1 = new System.Windows.Forms.ToolTip();

            this.update_tabcontrol_btns();

            // 62 is the height that the expand handlers button25 and button26 restore, so both
            // option panels start expanded.
            panel8.Height = 62;
            panel5.Height = 62;

            // An empty setting falls back to a folder under the user's Personal (Documents)
            // folder. The split folder keeps a trailing backslash. The merge file name is a
            // year-month-day-hour-minute-second stamp without zero padding.
            if (appSettings.g_appSettings.splitOutDir == "")
            {
                appSettings.g_appSettings.splitOutDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\pdf分割\\";
            }
            if (appSettings.g_appSettings.mergeOutFileName == "")
            {
                appSettings.g_appSettings.mergeOutFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\pdf合并\\" + String.Format("{0}-{1}-{2}-{3}-{4}-{5}.pdf", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            this.textBoxOutputPath.Text = appSettings.g_appSettings.splitOutDir;

            Logger.info("g_merge_outpath is :" + appSettings.g_appSettings.mergeOutFileName);
            this.textBoxMergeDestFileName.Text = appSettings.g_appSettings.mergeOutFileName;
            g_splitsettings.customizePages = new ArrayList();
            g_mergeSettings.customizePages = new ArrayList();

            // Split keeps the source metadata by default. When this is false, splitThreadCallback
            // sets only the non-empty pageInfoItems fields.
            g_splitsettings.keepOriginalInfo = true;

            this.checkBoxLogSwitch.Checked = appSettings.g_appSettings.logEnable;
            this.textBox1.Text = appSettings.g_appSettings.logfilename;

            this.radioButtonOriginalDir.Checked = appSettings.g_appSettings.splitOutputKeepOriginalFolder;

            // The enum values are used directly as item indexes, so each combo box's item order
            // must match the declaration order of its enum. A value outside the item range throws
            // here.
            this.comboBoxPostActionMode.SelectedIndex = (int)appSettings.g_appSettings.postAction;
            this.comboBoxOverwriteMode.SelectedIndex = (int)appSettings.g_appSettings.overrideMode;
            this.comboBoxProcessPriority.SelectedIndex = (int)appSettings.g_appSettings.processPriority;

            this.panelRegCodeError.Visible = false;

            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 250;
            this.toolTip1.ReshowDelay = 250;
            this.toolTip1.ShowAlways = true;

            // Set up the ToolTip text for the buttons.
            this.toolTip1.SetToolTip(this.buttonAddSplitFilesByFolder, "浏览文件夹批量添加PDF文件");
            this.toolTip1.SetToolTip(this.buttonAddMergeFilesByFolder, "浏览文件夹批量添加PDF文件");

            this.toolTip1.SetToolTip(this.buttonSelectFolder, "指定新的输出文件夹");
            this.toolTip1.SetToolTip(this.buttonSelectMergeOutputFileName, "指定新的输出文件");
            this.toolTip1.SetToolTip(this.buttonSelectLogoFileName, "指定新的日志输出文件");

            // The designer text of label11 must contain {0} and {1} placeholders. Both receive the
            // program title.
            this.label11.Text = string.Format(label11.Text, Program.program_title_name, Program.program_title_name);
            this.label9.Text = Program.program_title_name;
            this.label1.Text = Program.program_title_name;
            this.Text = Program.program_title_name;

            Logger.info("mainform() end.");
        }
        /// <summary>
        /// Reads SetupName from the Install section of set.ini in the startup folder. When the
        /// value is empty it falls back to the program title plus a fixed suffix.
        /// </summary>
        private string setupNameGet()
        {
            IniHelper m = new IniHelper(Application.StartupPath + "\\set.ini");
            string setup_name = m.ReadValue("Install", "SetupName");
            if (setup_name == "")
            {
                setup_name = Program.program_title_name + "安装程序";
            }
            return setup_name;
        }
        /// <summary>
        /// Runs on the background thread that Form1_Load starts. It posts one start record: program
        /// name, version, setup name, and a machine ID made of the network adapter ID and the CPU
        /// value joined by '|'. An upload exception is written to the console and dropped, so a
        /// failed post shows the user nothing.
        /// </summary>
        private void statisticsPost()
        {
            Logger.info("statisticsPost()");
            CSoftReg softreg = new CSoftReg();
            string machine_id = softreg.GetNetworkAdpaterID() + "|" + softreg.getCpu();
            string setup_name = setupNameGet();
            WebClient webClient = new WebClient();
            System.Collections.Specialized.NameValueCollection postVars = new System.Collections.Specialized.NameValueCollection();
            postVars.Add("Softname", Program.program_title_name);
            postVars.Add("Version", Application.ProductVersion);
            postVars.Add("SetupName", setup_name);
            postVars.Add("MachineID", machine_id);
            postVars.Add("Action", "start");
            try
            {
                webClient.UploadValues("http://stats.example/tj/ver1/", "POST", postVars);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            webClient.Dispose();

            Logger.info("statisticsPost(),finished.");
        }
        /// <summary>
        /// JudgeVersion must run first, because hiding the purchase and registration buttons here,
        /// and the trial checks later, both read Program.versionType. The statistics thread is a
        /// background thread, so it can't keep the process alive after the form closes.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            Logger.info("Form1_Load()");
            JudgeVersion();
            if (Program.versionType) //定义为他为授权用户
            {
                this.buttonBuy.Visible = false;
                this.buttonRegister.Visible = false;
                this.button4.Visible = false;
                this.button5.Visible = false;
            }

            Thread thStatistics = new System.Threading.Thread(statisticsPost);
            thStatistics.IsBackground = true;
            thStatistics.Start();
        }

        /// <summary>
        /// Sets the registered state when the code derived from this machine's codes equals the
        /// stored registerCode. Any mismatch sets the trial state.
        /// </summary>
        private void JudgeVersion()
        {
            CSoftReg softreg = new CSoftReg();
            if (softreg.getRegisterCodes(softreg.getMachineCodes()).Equals(appSettings.g_appSettings.registerCode))
            {
                Program.versionType = true;
            }
            else
            {
                Program.versionType = false;
            }
        }

        /// <summary>
        /// This method isn't tied to a tab event, so every handler that sets SelectedTab calls it
        /// afterwards. The button of the selected tab gets its first image and each other button
        /// gets its second.
        /// </summary>
        private void update_tabcontrol_btns()
        {
            if (this.tabControl1.SelectedTab == this.tabPageSplit)
            {
                this.buttonPageSplit.BackgroundImage = Resources.fg_1;
            }
            else
            {
                this.buttonPageSplit.BackgroundImage = Resources.fg_2;
            }
            if (this.tabControl1.SelectedTab == this.tabPageMerge)
            {
                this.buttonPageMerge.BackgroundImage = Resources.hb_1_02;
            }
            else
            {
                this.buttonPageMerge.BackgroundImage = Resources.hb_2;
            }
            if (this.tabControl1.SelectedTab == this.tabPageOptions)
            {
                this.buttonOptions.BackgroundImage = Resources.sxx_1;
            }
            else
            {
                this.buttonOptions.BackgroundImage = Resources.sxx_2;
            }
            if (this.tabControl1.SelectedTab == this.tabPageAbout)
            {
                this.buttonHelpAbout.BackgroundImage = Resources.help_1;
            }
            else
            {
                this.buttonHelpAbout.BackgroundImage = Resources.help_2;
            }
        }

        /// <summary>
        /// Releasing the mouse capture and then sending a caption hit makes Windows treat the press
        /// as a title-bar drag. The window then moves with the mouse until the button is released.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage((int)this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        /// <summary>
        /// The four page buttons work the same way: each selects its tab and then refreshes the
        /// button images.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPageSplit;
            this.update_tabcontrol_btns();
        }

        private void page2Btn_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPageMerge;
            this.update_tabcontrol_btns();
        }

        private void closebtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Draws the radio image at the left edge, centred vertically for a 12-pixel-high image: a
        /// 24-pixel-high button gives y = 6. The button is taken from sender, so one handler can
        /// paint any radio button.
        /// </summary>
        private void rdSplitSinglePage_Paint(object sender, PaintEventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            Graphics grp = e.Graphics;
            int y = (btn.Height - 12) / 2;
            if (btn.Checked)
            {
                grp.DrawImage(Resources.radio2, 0, y);
            }
            else
            {
                grp.DrawImage(Resources.radio1, 0, y);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPageOptions;
            this.update_tabcontrol_btns();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPageAbout;
            this.update_tabcontrol_btns();
        }

        /// <summary>
        /// button24 collapses the merge option panel panel7 and grows panel8 to 80; button25
        /// restores 160 and 62. button23 and button26 do the same for the split panels panel6 and
        /// panel5.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            panel7.Height = 0;
            panel8.Height = 80;
        }

        private void button25_Click(object sender, EventArgs e)
        {
            panel7.Height = 160;
            panel8.Height = 62;
        }

        private void button23_Click(object sender, EventArgs e)
        {
            panel6.Height = 0;
            panel5.Height = 80;
        }

        private void button26_Click(object sender, EventArgs e)
        {
            panel6.Height = 160;
            panel5.Height = 62;
        }

        /// <summary>
        /// One button both starts and stops splitting. While g_split_threadWorking is set, a click
        /// only requests an abort and disables the button; splitThreadEvent re-enables it when the
        /// worker posts its closing event.
        /// </summary>
        private void buttonStartSplit_Click(object sender, EventArgs e)
        {
            // A merge that is still running blocks a new split.
            if (g_merge_threadWorking)
            {
                MessageBox.Show("文件合并任务还在进行中，请稍候重试！");
                return;
            }
            if (!g_split_threadWorking)
            {
                if ((!this.radioButtonOriginalDir.Checked) && this.textBoxOutputPath.Text.Trim() == "")
                {
                    MessageBox.Show("请指定有效的目标文件夹后重试。");
                    return;
                }
                // Trial checks. trymode 1 only warns about the watermark that addNewMergePage
                // stamps. Any other trymode caps the total size of the queued files that are not
                // ignored and still exist at 1,024,000 bytes (1024 * 1000).
                if (!Program.versionType)
                {
                    if (Program.trymode == 1)
                    {
                        MessageBox.Show("未注册版输出文件将会附加“" + Program.program_unregister_water_mask + "”水印。");
                    }
                    else
                    {
                        long totalSize = 0;
                        for (int i = 0; i < m_splitTaskList.Count; i++)
                        {
                            threadTaskItem titem = (threadTaskItem)m_splitTaskList[i];
                            if (titem.ignore)
                            {
                                continue;
                            }
                            if (System.IO.File.Exists(titem.filename))
                            {
                                System.IO.FileInfo fi = new System.IO.FileInfo(titem.filename);
                                totalSize += fi.Length;
                                // The sum is checked after each file, so the first file that
                                // pushes it past the cap triggers the prompt. If
                                // Program.versionType is true after button10_Click, the check
                                // stops and the split goes on; otherwise the click ends here.
                                if (totalSize > 1024 * 1000)
                                {
                                    MessageBox.Show("未注册版支持处理文件总大小不超过1M，关闭本窗口后将弹出注册窗口。");
                                    this.button10_Click(null, null);
                                    if (Program.versionType)
                                        break;
                                    else
                                        return;
                                }
                            }
                        }
                    }
                }

                // Called with a null sender and null arguments right before
                // g_last_parse_customizepage_result is read. A false value stops the start with a
                // message.
                rdSplitSinglePage_CheckedChanged(null, null);
                if (!g_last_parse_customizepage_result)
                {
                    MessageBox.Show("页码串格式错误", Program.program_title_name, MessageBoxButtons.OK);
                    return;
                }

                // Each item's output folder is fixed before the worker starts. It is either the
                // source file's folder with a trailing backslash, or the text box path as typed;
                // the worker adds a backslash to the latter when it builds names.
                for (int i = 0; i < m_splitTaskList.Count; i++)
                {
                    threadTaskItem titem = (threadTaskItem)m_splitTaskList[i];
                    if (radioButtonOriginalDir.Checked)
                    {
                        titem.outputDirPath = System.IO.Path.GetDirectoryName(titem.filename) + "\\";
                    }
                    else
                    {
                        titem.outputDirPath = textBoxOutputPath.Text;
                    }
                }
                // The working flag must be set before the thread starts, so the start button acts
                // as a stop button and a merge can't begin in the meantime. The queue-editing
                // controls stay disabled until splitThreadEvent handles the closing event.
                initThreadRunVars(TThreadType.ttSplit);
                panel32.Enabled = false;
                buttonAddSplitFile.Enabled = false;
                buttonDeleteSplitItem.Enabled = false;
                buttonMoveDownSplitItem.Enabled = false;
                buttonMoveUpSplitItem.Enabled = false;
                buttonAddSplitFilesByFolder.Enabled = false;
                pictureBoxSplitBusy.Visible = true;
                startSplitThread();
            }
            else
            {
                g_split_threadAbortReq = true;
                buttonStartSplit.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the run state of one operation: working on, abort request off, error text empty.
        /// Without this, an abort flag left from the previous run would end the new run at its
        /// first check.
        /// </summary>
        private static void initThreadRunVars(TThreadType threadType)
        {
            if (threadType == TThreadType.ttSplit)
            {
                g_split_threadWorking = true;
                g_split_threadAbortReq = false;
                g_split_thread_error_text = "";
            }
            else
            {
                g_merge_threadWorking = true;
                g_merge_threadAbortReq = false;
                g_merge_thread_error_text = "";
            }
        }

        /// <summary>
        /// Appends one-based page j of pdfDocument to newDocument; both split and merge use it.
        /// Only with trymode 1 and no registration does the copied page get a grey 40-point text
        /// stamp, centred at the top with a margin of 10. Background is false, so the stamp is
        /// drawn over the page content.
        /// </summary>
        private static void addNewMergePage(Document pdfDocument, Document newDocument, int j)
        {
            Page page = newDocument.Pages.Add(pdfDocument.Pages[j]);
            if (Program.trymode == 1 && !Program.versionType)
            {
                TextStamp textStamp = new TextStamp(Program.program_unregister_water_mask);

                textStamp.TopMargin = 10;
                textStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
                textStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Top;
                textStamp.Background = false;
                textStamp.TextState.Font = FontRepository.FindFont("Arial");

                textStamp.TextState.FontSize = 40;
                textStamp.TextState.FontStyle = FontStyles.Bold;
                textStamp.TextState.FontStyle = FontStyles.Italic;
                textStamp.TextState.ForegroundColor = Aspose.Pdf.Color.FromRgb(System.Drawing.Color.DimGray);

                page.AddStamp(textStamp);
            }
        }
        /// <summary>
        /// Worker for a split run. For each item that is not ignored, it opens the file and builds
        /// a list of page ranges from g_splitsettings. It then writes one new PDF per range into
        /// the item's output folder and posts progress to the UI through BeginInvoke.
        /// </summary>
        private void splitThreadCallback()
        {
            Logger.info("splitThreadCallback start");
            // The license file is loaded from the startup folder each time a run starts, before
            // any Document is created.
            Aspose.Pdf.License lic = new Aspose.Pdf.License();
            lic.SetLicense(Application.StartupPath + "\\Aspose.Total.lic");
            for (int i = 0; i < m_splitTaskList.Count; i++)
            {
                threadTaskItem titem = (threadTaskItem)m_splitTaskList[i];
                if (titem.ignore)
                {
                    continue;
                }

                // notify start split one file
                this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntStart, i);

                Document pdfDocument = null;

                try
                {
                    // A file that can't be opened with its password fails only its own row. It
                    // still gets a finished notification, and the loop goes on unless an abort was
                    // requested.
                    pdfDocument = new Document(titem.filename, titem.filePassword);
                }
                catch (System.Exception)
                {
                    Logger.info(String.Format("读取文件失败！文件名:\"{0}\"", System.IO.Path.GetFileName(titem.filename)));

                    titem.error_text = "读取源文件失败";
                    titem.result = taskResult.trFailed;

                    // notify one file convert finished
                    this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntFinished, i);
                    Thread.Sleep(1);

                    if (g_split_threadAbortReq)
                    {
                        Logger.info("task,got user abort req.");
                        break;
                    }
                    continue;
                }

                // dirExist stays false only when checking or creating the folder throws. The item
                // is then marked failed and no pages are written, but it still gets its finished
                // notification below.
                bool dirExist = false;
                try
                {
                    if (!System.IO.Directory.Exists(titem.outputDirPath))
                    {
                        System.IO.Directory.CreateDirectory(titem.outputDirPath);
                        dirExist = true;
                    }
                    else
                    {
                        dirExist = true;
                    }
                }
                catch (System.Exception ex)
                {
                    g_split_thread_error_text = ex.ToString();
                    titem.result = taskResult.trFailed;
                }

                if (dirExist)
                {
                    try
                    {
                        Logger.info("开始分割文件：" + System.IO.Path.GetFileName(titem.filename));

                        // In custom mode outputPages is the shared customizePages list itself, so
                        // every queued file gets the same ranges. In the other modes the list is
                        // built fresh for each file from its own page count.
                        ArrayList outputPages = new ArrayList();
                        int pagesCount = pdfDocument.Pages.Count;
                        int start_page_index = 0;
                        int written_page_count = 0;

                        tsplitpagemode pageMode = g_splitsettings.split_page_mode;
                        if (pageMode == tsplitpagemode.spCustomize)
                        {
                            outputPages = g_splitsettings.customizePages;
                        }
                        else
                        {
                            // Even mode starts at zero-based index 1 (page 2) and odd mode at
                            // index 0 (page 1). With the step of 2 set below, they produce pages
                            // 2, 4, 6 and pages 1, 3, 5.
                            if (pageMode == tsplitpagemode.spEvenPage)
                            {
                                start_page_index = 1;
                            }

                            // skip_pages is how far the zero-based start index moves per group and
                            // group_size is how many pages each group holds. Single-page mode keeps
                            // both at 1, so every page becomes its own file; odd and even modes
                            // step by 2 with one page per group.
                            int skip_pages = 1;
                            int group_size = 1;
                            if (pageMode == tsplitpagemode.spSpecifyInterval)
                            {
                                skip_pages = g_splitsettings.split_page_interval;
                                group_size = g_splitsettings.split_page_interval;
                            }
                            else if (pageMode == tsplitpagemode.spEvenPage)
                            {
                                skip_pages = 2;
                                group_size = 1;
                            }
                            else if (pageMode == tsplitpagemode.spOddPage)
                            {
                                skip_pages = 2;
                                group_size = 1;
                            }

                            while (start_page_index < pagesCount)
                            {
                                // The output range for a group starting at zero-based index
                                // start_page_index is one-based pages start_page_index+1 through
                                // start_page_index+group_size, clamped to the page count. With 10
                                // pages and an interval of 3 the groups are 1-3, 4-6, 7-9 and 10-10.
                                int end_page_no = start_page_index + group_size;
                                if (end_page_no > pagesCount)
                                {
                                    end_page_no = pagesCount;
                                }
                                outputPages.Add(new tpagesitem() { startIndex = start_page_index + 1, endIndex = end_page_no, subPages = null });
                                start_page_index += skip_pages;
                            }
                        }

                        // The expected page total drives the percentage. Ranges are counted as
                        // given, without clamping to this document's page count.
                        int totalConvertedPages = calculatePagesCount(outputPages);
                        int write_file_count = 0;
                        foreach (tpagesitem item in outputPages)
                        {
                            Document newDocument = new Document();
                            DocumentInfo di = new DocumentInfo(newDocument);
                            // With keepOriginalInfo, the source's author, keywords, subject and
                            // title are copied. Otherwise only the non-empty pageInfoItems fields
                            // are set, and the rest keep the new document's defaults.
                            if (g_splitsettings.keepOriginalInfo)
                            {
                                DocumentInfo odi = new DocumentInfo(pdfDocument);
                                di.Author = odi.Author;
                                di.Keywords = odi.Keywords;
                                di.Subject = odi.Subject;
                                di.Title = odi.Title;
                            }
                            else
                            {
                                if (g_splitsettings.pageInfoItems.Author != "")
                                {
                                    di.Author = g_splitsettings.pageInfoItems.Author;
                                }
                                if (g_splitsettings.pageInfoItems.Keywords != "")
                                {
                                    di.Keywords = g_splitsettings.pageInfoItems.Keywords;
                                }
                                if (g_splitsettings.pageInfoItems.Subject != "")
                                {
                                    di.Subject = g_splitsettings.pageInfoItems.Subject;
                                }
                                if (g_splitsettings.pageInfoItems.Title != "")
                                {
                                    di.Title = g_splitsettings.pageInfoItems.Title;
                                }
                            }

                            di.CreationDate = DateTime.Now;
                            di.ModDate = DateTime.Now;
                            // A startIndex of -1 marks a compound item whose pages come from its
                            // subPages ranges. In both forms, page numbers outside 1..pagesCount
                            // are skipped.
                            if (item.startIndex != -1)
                            {
                                for (int j = item.startIndex; j <= item.endIndex; j++)
                                {
                                    if (j <= pagesCount && j >= 1)
                                    {
                                        addNewMergePage(pdfDocument, newDocument, j);
                                        Logger.info("分割：第{0}页", j);
                                        written_page_count++;
                                    }
                                }
                            }
                            else
                            {
                                foreach (tpagesitem subitem in item.subPages)
                                {
                                    for (int j = subitem.startIndex; j <= subitem.endIndex; j++)
                                    {
                                        if (j <= pagesCount && j >= 1)
                                        {
                                            addNewMergePage(pdfDocument, newDocument, j);
                                            Logger.info("分割：第{0}页", j);
                                            written_page_count++;
                                        }
                                    }
                                }
                            }
                            // An item whose pages all lie outside the document writes no file.
                            if (newDocument.Pages.Count > 0)
                            {
                                // The name is the output folder, the source file name, an
                                // underscore and a number. In custom, even and odd modes the
                                // number is the running count of pages written from this file: an
                                // even split gives _1, _2, _3, and custom ranges 1-3 then 5 give
                                // _3 then _4. The other modes use the range's ordinal, giving _1,
                                // _2, _3.
                                string outfilename = titem.outputDirPath;
                                if (!titem.outputDirPath.EndsWith("\\"))
                                {
                                    outfilename += "\\";
                                }
                                outfilename += System.IO.Path.GetFileNameWithoutExtension(titem.filename) + "_";
                                if (g_splitsettings.split_page_mode == tsplitpagemode.spCustomize || g_splitsettings.split_page_mode == tsplitpagemode.spEvenPage || g_splitsettings.split_page_mode == tsplitpagemode.spOddPage)
                                {
                                    outfilename += written_page_count + ".pdf";
                                }
                                else
                                {
                                    outfilename += (write_file_count + 1) + ".pdf";
                                }
                                // The break leaves the page loop before this file's percent is
                                // updated. The abort flag set here then marks the item failed and
                                // stops the file loop.
                                outfilename = checkOverwrite(outfilename);
                                if (outfilename == null)
                                {
                                    g_split_threadAbortReq = true;
                                    Logger.info("user cancel file overwite.");
                                    break;
                                }
                                newDocument.Save(outfilename);

                                Logger.info("分割输出：" + System.IO.Path.GetFileName(outfilename));
                            }
                            // Each range's document is disposed, whether it was saved or not. The
                            // percent is the running page count over the expected total: 4 of 10
                            // pages written gives 40.
                            newDocument.Dispose();
                            Thread.Sleep(10);
                            //check for user abort req & update progress
                            if (totalConvertedPages > 0)
                            {
                                titem.percent = written_page_count * 100 / totalConvertedPages;
                            }
                            else
                            {
                                titem.percent = 100;
                            }
                            this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntStatusChanged, i);

                            // write_file_count counts the ranges processed, including a range that
                            // wrote no file.
                            write_file_count++;
                            if (g_split_threadAbortReq)
                            {
                                Logger.info("page,got user abort req.");
                                break;
                            }
                        }

                        // A user abort or a cancelled overwrite that cut the page loop short fails
                        // the file.
                        titem.result = g_split_threadAbortReq ? taskResult.trFailed : taskResult.trSuccess;
                        Logger.info("分割文件：" + System.IO.Path.GetFileName(titem.filename) + "，完成。");
                    }
                    catch (System.Exception ex)
                    {
                        g_split_thread_error_text = ex.ToString();
                        titem.result = taskResult.trFailed;
                    }
                }
                // For every item that opened, the source document is disposed and a finished
                // notification is posted, whatever the result.
                pdfDocument.Dispose();
                this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntFinished, i);
                Thread.Sleep(1);

                if (g_split_threadAbortReq)
                {
                    Logger.info("task,got user abort req.");
                    break;
                }
            }

            // One closing notification ends the run. It is tntUserAbort when an abort was
            // requested, including a cancelled overwrite, and tntAllFinished otherwise.
            if (g_split_threadAbortReq)
            {
                this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntUserAbort, 0);
            }
            else
            {
                this.BeginInvoke(new tworksThreadEventDelegate(splitThreadEvent), tthreadnotifytype.tntAllFinished, 0);
            }
            Logger.info("splitThreadCallback end.");
        }
        /// <summary>
        /// Both workers are background threads, so closing the form ends the process without
        /// waiting for a run to finish.
        /// </summary>
        private void startSplitThread()
        {
            Thread thread = new Thread(splitThreadCallback);
            thread.IsBackground = true;
            thread.Start();
        }

        private void startMergeThread()
        {
            Thread thread = new Thread(mergeThreadCallback);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The merge twin of splitThreadCallback: copies the chosen pages of every queued file, in
        /// list order, into one new document and saves it as mergeOutFileName.
        /// </summary>
        private void mergeThreadCallback()
        {
            // Nothing is written until the file loop ends. An aborted run saves nothing, because
            // the save block below runs only when no abort was requested.
            Logger.info("mergeThreadCallback start");
            Aspose.Pdf.License lic = new Aspose.Pdf.License();
            lic.SetLicense(Application.StartupPath + "\\Aspose.Total.lic");
            Document newDocument = new Document();
            for (int i = 0; i < m_mergeTaskList.Count; i++)
            {
                threadTaskItem titem = (threadTaskItem)m_mergeTaskList[i];
                if (titem.ignore)
                {
                    continue;
                }
                this.BeginInvoke(new tworksThreadEventDelegate(mergeThreadEvent), tthreadnotifytype.tntStart, i);

                // A file that can't be read fails its own row, and the merge goes on.
                Document pdfDocument = null;
                try
                {
                    pdfDocument = new Document(titem.filename, titem.filePassword);
                }
                catch (System.Exception)
                {
                    Logger.info(String.Format("读取文件失败！文件名:\"{0}\"", System.IO.Path.GetFileName(titem.filename)));
                    titem.error_text = "读取源文件失败";
                    titem.result = taskResult.trFailed;
                }

                if (pdfDocument != null)
                {
                    try
                    {
                        int pagesCount = pdfDocument.Pages.Count;
                        // Every-page mode replaces the shared custom list with a single range
                        // 1..pagesCount for this file, so a 12-page file gives totalPages 12.
                        // Custom mode applies the same ranges to every file.
                        ArrayList pages = g_mergeSettings.customizePages;
                        if (g_mergeSettings.page_mode == tmergePagemode.mpEveryPage)
                        {
                            pages = new ArrayList();
                            pages.Add(new tpagesitem() { startIndex = 1, endIndex = pagesCount, subPages = null });
                        }
                        int totalPages = calculatePagesCount(pages);
                        int donePages = 0;
                        foreach (tpagesitem item in pages)
                        {
                            // A plain range is wrapped in a one-element list, so plain items and
                            // compound items (startIndex -1) go through the same loop.
                            ArrayList ranges = item.subPages;
                            if (item.startIndex != -1)
                            {
                                ranges = new ArrayList();
                                ranges.Add(item);
                            }
                            foreach (tpagesitem range in ranges)
                            {
                                // Because the abort check sits in the loop condition, page copying
                                // stops at once. The outer loops then find no more pages to copy,
                                // and the result becomes failed.
                                for (int j = range.startIndex; j <= range.endIndex && !g_merge_threadAbortReq; j++)
                                {
                                    // Page numbers outside the file are skipped, as in split.
                                    if (j <= pagesCount && j >= 1)
                                    {
                                        addNewMergePage(pdfDocument, newDocument, j);
                                        Logger.info("合并：第{0}页", j);
                                    }
                                    // donePages also counts skipped out-of-range pages, so the bar
                                    // still reaches 100 when a custom range runs past a short
                                    // file: range 1-10 on a 4-page file counts 10 of 10. One
                                    // status notification is posted per page.
                                    donePages++;
                                    titem.percent = totalPages > 0 ? donePages * 100 / totalPages : 100;
                                    this.BeginInvoke(new tworksThreadEventDelegate(mergeThreadEvent), tthreadnotifytype.tntStatusChanged, i);
                                }
                            }
                        }
                        titem.result = g_merge_threadAbortReq ? taskResult.trFailed : taskResult.trSuccess;
                    }
                    catch (System.Exception ex)
                    {
                        g_merge_thread_error_text = ex.ToString();
                        titem.result = taskResult.trFailed;
                    }
                }
                this.BeginInvoke(new tworksThreadEventDelegate(mergeThreadEvent), tthreadnotifytype.tntFinished, i);
                if (g_merge_threadAbortReq)
                {
                    Logger.info("task,got user abort req.");
                    break;
                }
            }

            // Metadata fields are set only when they are non-empty. The output folder is created
            // if missing, and that happens before the overwrite check.
            if (!g_merge_threadAbortReq)
            {
                try
                {
                    DocumentInfo di = new DocumentInfo(newDocument);
                    if (!string.IsNullOrEmpty(g_mergeSettings.pageInfoItems.Author))
                    {
                        di.Author = g_mergeSettings.pageInfoItems.Author;
                    }
                    if (!string.IsNullOrEmpty(g_mergeSettings.pageInfoItems.Keywords))
                    {
                        di.Keywords = g_mergeSettings.pageInfoItems.Keywords;
                    }
                    if (!string.IsNullOrEmpty(g_mergeSettings.pageInfoItems.Subject))
                    {
                        di.Subject = g_mergeSettings.pageInfoItems.Subject;
                    }
                    if (!string.IsNullOrEmpty(g_mergeSettings.pageInfoItems.Title))
                    {
                        di.Title = g_mergeSettings.pageInfoItems.Title;
                    }
                    di.CreationDate = DateTime.Now;
                    di.ModDate = DateTime.Now;

                    string outfilename = appSettings.g_appSettings.mergeOutFileName;
                    string dirname = System.IO.Path.GetDirectoryName(outfilename);
                    if (!System.IO.Directory.Exists(dirname))
                    {
                        System.IO.Directory.CreateDirectory(dirname);
                    }
                    outfilename = checkOverwrite(outfilename);
                    if (outfilename == null)
                    {
                        g_merge_threadAbortReq = true;
                        Logger.info("user cancel file overwite.");
                    }
                    else
                    {
                        newDocument.Save(outfilename);
                        Logger.info("合并输出：" + System.IO.Path.GetFileName(outfilename));
                    }
                }
                catch (System.Exception ex)
                {
                    // An exception here only records the error text. The closing notification
                    // below is still sent.
                    g_merge_thread_error_text = ex.ToString();
                }
            }

            // A cancelled overwrite sets the abort flag after the loop, so that run also ends as
            // tntUserAbort and skips the post action.
            if (g_merge_threadAbortReq)
            {
                this.BeginInvoke(new tworksThreadEventDelegate(mergeThreadEvent), tthreadnotifytype.tntUserAbort, 0);
            }
            else
            {
                this.BeginInvoke(new tworksThreadEventDelegate(mergeThreadEvent), tthreadnotifytype.tntAllFinished, 0);
            }
            Logger.info("mergeThreadCallback end.");
        }

        /// <summary>
        /// UI side of the split worker's notifications; the closing event ends the run once.
        /// </summary>
        private void splitThreadEvent(tthreadnotifytype eventtype, int taskIndex)
        {
            if (eventtype == tthreadnotifytype.tntAllFinished || eventtype == tthreadnotifytype.tntUserAbort)
            {
                // A repeated closing notification finds the flag already cleared and does nothing.
                // The controls that buttonStartSplit_Click disabled are re-enabled before
                // threadRunEnded, which may show a message box or start the post action.
                if (!g_split_threadWorking)
                {
                    return;
                }
                g_split_threadWorking = false;
                panel32.Enabled = true;
                buttonAddSplitFile.Enabled = true;
                buttonDeleteSplitItem.Enabled = true;
                buttonMoveDownSplitItem.Enabled = true;
                buttonMoveUpSplitItem.Enabled = true;
                buttonAddSplitFilesByFolder.Enabled = true;
                pictureBoxSplitBusy.Visible = false;
                buttonStartSplit.Enabled = true;
                threadRunEnded(eventtype, g_split_thread_error_text);
            }
            else
            {
                // Per-file events index the task list with the index the worker posted, so the
                // list must keep its order while a run is working. The move and delete buttons are
                // disabled for that reason.
                updateTaskRow(listViewSplit, (threadTaskItem)m_splitTaskList[taskIndex], eventtype);
            }
        }

        /// <summary>
        /// UI side of the merge worker's notifications. It mirrors splitThreadEvent with the merge
        /// controls, and its flag check ignores a repeated closing notification.
        /// </summary>
        private void mergeThreadEvent(tthreadnotifytype eventtype, int taskIndex)
        {
            if (eventtype == tthreadnotifytype.tntAllFinished || eventtype == tthreadnotifytype.tntUserAbort)
            {
                if (!g_merge_threadWorking)
                {
                    return;
                }
                g_merge_threadWorking = false;
                panel31.Enabled = true;
                buttonAddMergeFiles.Enabled = true;
                buttonAddMergeFilesByFolder.Enabled = true;
                buttonMoveMergeItemUp.Enabled = true;
                buttonMoveMergeItemDown.Enabled = true;
                buttonDeleteMergeFileItem.Enabled = true;
                pictureBoxMergeBusy.Visible = false;
                buttonStartMerge.Enabled = true;
                threadRunEnded(eventtype, g_merge_thread_error_text);
            }
            else
            {
                updateTaskRow(listViewMerge, (threadTaskItem)m_mergeTaskList[taskIndex], eventtype);
            }
        }

        /// <summary>
        /// Shows one task's state in its row: the status in column 0, the progress bar in column 1.
        /// </summary>
        private static void updateTaskRow(ListViewEmbeddedControls.ListViewEx listView, threadTaskItem titem, tthreadnotifytype eventtype)
        {
            // The progress bar is the control embedded in column 1 of the item's row. tntFinished,
            // like any event other than start and status, falls through to the result branch; a
            // failed item shows error_text after the failure label.
            ListViewItem lvitem = titem.listviewitemObj;
            ProgressBar bar = (ProgressBar)listView.GetEmbeddedControl(1, lvitem);
            if (eventtype == tthreadnotifytype.tntStart)
            {
                bar.Value = 0;
                listView.setEmbeddedControlVisible(1, lvitem, true);
                lvitem.Text = "正在处理";
            }
            else if (eventtype == tthreadnotifytype.tntStatusChanged)
            {
                bar.Value = titem.percent;
            }
            else if (titem.result == taskResult.trFailed)
            {
                lvitem.Text = "失败 " + titem.error_text;
            }
            else
            {
                lvitem.Text = "成功";
            }
        }

        /// <summary>
        /// Shows the run's error text, and after a run that was not aborted carries out the
        /// Options page's post action.
        /// </summary>
        private void threadRunEnded(tthreadnotifytype eventtype, string errorText)
        {
            // The run's error text is shown even after an abort. The post action (shutdown,
            // restart, logoff or standby) runs only on tntAllFinished, and any other postAction
            // value does nothing.
            if (!string.IsNullOrEmpty(errorText))
            {
                MessageBox.Show(errorText, Program.program_title_name);
            }
            if (eventtype != tthreadnotifytype.tntAllFinished)
            {
                return;
            }
            switch (appSettings.g_appSettings.postAction)
            {
                case appSettings.tpostAction.paShutdown:
                    shutdownComputer.shutdown();
                    break;
                case appSettings.tpostAction.paRestart:
                    shutdownComputer.restart();
                    break;
                case appSettings.tpostAction.paLogoff:
                    shutdownComputer.logoff();
                    break;
                case appSettings.tpostAction.paStandby:
                    shutdownComputer.standby();
                    break;
            }
        }

        /// <summary>
        /// Applies the overwrite option to an output name; null means the user cancelled the run.
        /// </summary>
        private string checkOverwrite(string outfilename)
        {
            // Replace mode, or a name that doesn't exist yet, returns the name unchanged.
            // Otherwise the loop finds the first free numbered name in the same folder: if out.pdf
            // and out_1.pdf exist, newfilename becomes out_2.pdf. The suffix is always followed by
            // .pdf, whatever the original extension was, and auto-rename mode takes that name
            // without asking.
            if (System.IO.File.Exists(outfilename) && appSettings.g_appSettings.overrideMode != appSettings.toverrideMode.omReplace)
            {
                int file_no = 1;
                string newfilename = outfilename;
                do
                {
                    newfilename = System.IO.Path.GetDirectoryName(outfilename) + "\\" + System.IO.Path.GetFileNameWithoutExtension(outfilename) + "_" + file_no.ToString() + ".pdf";
                    file_no++;
                } while (System.IO.File.Exists(newfilename));

                // In confirm mode Yes keeps the original name and the save
                // overwrites it; Cancel gives null, and the caller sets its abort
                // flag so that the outer file loop stops as well as its page loop.
                if (appSettings.g_appSettings.overrideMode == appSettings.toverrideMode.omConfirm)
                {
                    System.Windows.Forms.DialogResult answer = MessageBox.Show(String.Format("同名文件已经存在，覆盖吗？\n文件名:\"{0}\"\n\n选择\"是\": 覆盖同名文件\n选择\"否\": 自动命名\n选择\"取消\": 取消本次转换。", System.IO.Path.GetFileName(outfilename)), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (answer == DialogResult.No)
                    {
                        outfilename = newfilename;
                    }
                    else if (answer == DialogResult.Cancel)
                    {
                        return null;
                    }
                }
                else
                {
                    outfilename = newfilename;
                }
            }
            return outfilename;
        }
        /// <summary>
        /// Sums the inclusive range sizes and opens compound items (startIndex -1) into their
        /// subPages: items 1-3 and {5-5, 8-10} give 3 + 1 + 3 = 7. Bounds aren't checked against
        /// any document. An empty list gives 0, which both workers treat as 100 percent.
        /// </summary>
        private static int calculatePagesCount(ArrayList pages)
        {
            int totalConvertedPages = 0;
            foreach (tpagesitem item in pages)
            {
                if (item.startIndex != -1)
                {
                    totalConvertedPages += item.endIndex - item.startIndex + 1;
                }
                else
                {
                    foreach (tpagesitem subitem in item.subPages)
                    {
                        totalConvertedPages += subitem.endIndex - subitem.startIndex + 1;
                    }
                }
            }
            return totalConvertedPages;
        }

        /// <summary>
        /// In interval mode only the first page of each group qualifies: with an interval of 2 this
        /// accepts pages 1, 3, 5, the groups' starts in splitThreadCallback. In custom mode a page
        /// qualifies when a range of customizePages holds it.
        /// </summary>
        private static bool pageInDefined(int pageIndex)
        {
            // Page numbers here are one-based, so even mode accepts 2, 4, 6 and odd mode accepts
            // 1, 3, 5. Single-page mode, and any mode not tested below, accepts every page.
            if (g_splitsettings.split_page_mode == tsplitpagemode.spEvenPage)
            {
                if (pageIndex % 2 != 0)
                {
                    return false;
                }
            }
            else if (g_splitsettings.split_page_mode == tsplitpagemode.spOddPage)
            {
                if (pageIndex % 2 == 0)
                {
                    return false;
                }
            }
            else if (g_splitsettings.split_page_mode == tsplitpagemode.spSpecifyInterval)
            {
                if ((pageIndex - 1) % g_splitsettings.split_page_interval != 0)
                {
                    return false;
                }
            }
            else if (g_splitsettings.split_page_mode == tsplitpagemode.spCustomize)
            {
                foreach (tpagesitem item in g_splitsettings.customizePages)
                {
                    // A plain item is wrapped in a one-element list, so plain and compound items
                    // are checked by the same inner loop.
                    foreach (tpagesitem range in (item.startIndex != -1 ? new ArrayList { item } : item.subPages))
                    {
                        if (pageIndex >= range.startIndex && pageIndex <= range.endIndex)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }
    }
}
