using System;
using System.Windows.Forms;
using ListViewEmbeddedControls;
namespace pdfsm
{
    public partial class mainform : System.Windows.Forms.Form
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPageSplit = new System.Windows.Forms.Button();
            this.buttonPageMerge = new System.Windows.Forms.Button();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.buttonHelpAbout = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonBuy = new System.Windows.Forms.Button();
            this.minbtn = new System.Windows.Forms.Button();
            this.closebtn = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSplit = new System.Windows.Forms.TabPage();
            this.listViewSplit = new ListViewEmbeddedControls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.rdSplitSinglePage = new System.Windows.Forms.RadioButton();
            this.rdSplitEventPage = new System.Windows.Forms.RadioButton();
            this.rdSplitOddPage = new System.Windows.Forms.RadioButton();
            this.rdSplitSpecifyPage = new System.Windows.Forms.RadioButton();
            this.textBoxSplitSpecifyPage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdSplitCustomizePage = new System.Windows.Forms.RadioButton();
            this.textBoxSplitCustomizePage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButtonOriginalDir = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomizeOutputDir = new System.Windows.Forms.RadioButton();
            this.textBoxOutputPath = new System.Windows.Forms.TextBox();
            this.buttonSelectFolder = new System.Windows.Forms.Button();
            this.buttonOpenContainFolder = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelSplitProgress = new System.Windows.Forms.Panel();
            this.pictureBoxSplitBusy = new System.Windows.Forms.PictureBox();
            this.buttonStartSplit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonAddSplitFile = new System.Windows.Forms.Button();
            this.buttonAddSplitFilesByFolder = new System.Windows.Forms.Button();
            this.buttonMoveUpSplitItem = new System.Windows.Forms.Button();
            this.buttonMoveDownSplitItem = new System.Windows.Forms.Button();
            this.buttonDeleteSplitItem = new System.Windows.Forms.Button();
            this.buttonSplitSettings = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPageMerge = new System.Windows.Forms.TabPage();
            this.listViewMerge = new ListViewEmbeddedControls.ListViewEx();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButtonMergeEveryPage = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomizePages = new System.Windows.Forms.RadioButton();
            this.textBoxCustomizePages = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMergeDestFileName = new System.Windows.Forms.TextBox();
            this.buttonSelectMergeOutputFileName = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelMergeProgress = new System.Windows.Forms.Panel();
            this.pictureBoxMergeBusy = new System.Windows.Forms.PictureBox();
            this.buttonStartMerge = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.buttonAddMergeFiles = new System.Windows.Forms.Button();
            this.buttonAddMergeFilesByFolder = new System.Windows.Forms.Button();
            this.buttonMoveMergeItemUp = new System.Windows.Forms.Button();
            this.buttonMoveMergeItemDown = new System.Windows.Forms.Button();
            this.buttonDeleteMergeFileItem = new System.Windows.Forms.Button();
            this.buttonMegePageSettings = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tabPageOptions = new System.Windows.Forms.TabPage();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxPostActionMode = new System.Windows.Forms.ComboBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxOverwriteMode = new System.Windows.Forms.ComboBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxProcessPriority = new System.Windows.Forms.ComboBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.checkBoxLogSwitch = new System.Windows.Forms.CheckBox();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonSelectLogoFileName = new System.Windows.Forms.Button();
            this.buttonOpenLogFileContainerFolder = new System.Windows.Forms.Button();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panelRegCodeError = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pictureBoxAboutLogo = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSplit.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageMerge.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPageOptions.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel24.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BackColor = System.Drawing.Color.FromArgb(41, 108, 184);
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1,
            this.buttonPageSplit,
            this.buttonPageMerge,
            this.buttonOptions,
            this.buttonHelpAbout,
            this.buttonRegister,
            this.buttonBuy,
            this.minbtn,
            this.closebtn});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(800, 64);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Text = "PDF分割合并工具";
            // buttonPageSplit
            this.buttonPageSplit.Location = new System.Drawing.Point(224, 12);
            this.buttonPageSplit.Size = new System.Drawing.Size(72, 40);
            this.buttonPageSplit.Text = "分割";
            this.buttonPageSplit.Click += new System.EventHandler(this.button1_Click);
            // buttonPageMerge
            this.buttonPageMerge.Location = new System.Drawing.Point(300, 12);
            this.buttonPageMerge.Size = new System.Drawing.Size(72, 40);
            this.buttonPageMerge.Text = "合并";
            this.buttonPageMerge.Click += new System.EventHandler(this.page2Btn_Click);
            // buttonOptions
            this.buttonOptions.Location = new System.Drawing.Point(376, 12);
            this.buttonOptions.Size = new System.Drawing.Size(72, 40);
            this.buttonOptions.Text = "选项";
            this.buttonOptions.Click += new System.EventHandler(this.button3_Click);
            // buttonHelpAbout
            this.buttonHelpAbout.Location = new System.Drawing.Point(452, 12);
            this.buttonHelpAbout.Size = new System.Drawing.Size(72, 40);
            this.buttonHelpAbout.Text = "关于";
            this.buttonHelpAbout.Click += new System.EventHandler(this.button2_Click);
            // buttonRegister
            this.buttonRegister.Location = new System.Drawing.Point(572, 22);
            this.buttonRegister.Size = new System.Drawing.Size(60, 26);
            this.buttonRegister.Text = "注册";
            this.buttonRegister.Click += new System.EventHandler(this.button10_Click);
            // buttonBuy
            this.buttonBuy.Location = new System.Drawing.Point(636, 22);
            this.buttonBuy.Size = new System.Drawing.Size(60, 26);
            this.buttonBuy.Text = "购买";
            this.buttonBuy.Click += new System.EventHandler(this.button9_Click);
            // minbtn
            this.minbtn.FlatAppearance.BorderSize = 0;
            this.minbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minbtn.ForeColor = System.Drawing.Color.White;
            this.minbtn.Location = new System.Drawing.Point(734, 2);
            this.minbtn.Size = new System.Drawing.Size(30, 24);
            this.minbtn.Text = "_";
            this.minbtn.Click += new System.EventHandler(this.minbtn_Click);
            this.minbtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minbtn_MouseDown);
            this.minbtn.MouseEnter += new System.EventHandler(this.minbtn_MouseEnter);
            this.minbtn.MouseLeave += new System.EventHandler(this.minbtn_MouseLeave);
            this.minbtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.minbtn_MouseUp);
            // closebtn
            this.closebtn.FlatAppearance.BorderSize = 0;
            this.closebtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closebtn.ForeColor = System.Drawing.Color.White;
            this.closebtn.Location = new System.Drawing.Point(766, 2);
            this.closebtn.Size = new System.Drawing.Size(30, 24);
            this.closebtn.Text = "×";
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            this.closebtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closebtn_MouseDown);
            this.closebtn.MouseEnter += new System.EventHandler(this.closebtn_MouseEnter);
            this.closebtn.MouseLeave += new System.EventHandler(this.closebtn_MouseLeave);
            this.closebtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closebtn_MouseUp);
            // tabControl1
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageSplit,
            this.tabPageMerge,
            this.tabPageOptions,
            this.tabPageAbout});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // tabPageSplit
            this.tabPageSplit.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewSplit,
            this.panel6,
            this.panel5,
            this.panel2});
            this.tabPageSplit.Text = "分割";
            // listViewSplit
            this.listViewSplit.AllowDrop = true;
            this.listViewSplit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSplit.FullRowSelect = true;
            this.listViewSplit.HideSelection = false;
            this.listViewSplit.View = System.Windows.Forms.View.Details;
            this.listViewSplit.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewSplit_DragDrop);
            this.listViewSplit.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewSplit_DragEnter);
            // columnHeader1
            this.columnHeader1.Text = "状态";
            this.columnHeader1.Width = 80;
            // columnHeader2
            this.columnHeader2.Text = "进度";
            this.columnHeader2.Width = 110;
            // columnHeader3
            this.columnHeader3.Text = "文件";
            this.columnHeader3.Width = 470;
            // columnHeader4
            this.columnHeader4.Text = "页数";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 80;
            // panel6
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel32,
            this.panel4});
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Size = new System.Drawing.Size(792, 160);
            // panel32
            this.panel32.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel9,
            this.panel10,
            this.label7,
            this.radioButtonOriginalDir,
            this.radioButtonCustomizeOutputDir,
            this.textBoxOutputPath,
            this.buttonSelectFolder,
            this.buttonOpenContainFolder});
            this.panel32.Dock = System.Windows.Forms.DockStyle.Fill;
            // panel9
            this.panel9.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label3,
            this.rdSplitSinglePage,
            this.rdSplitEventPage,
            this.rdSplitOddPage,
            this.rdSplitSpecifyPage,
            this.textBoxSplitSpecifyPage,
            this.label4,
            this.rdSplitCustomizePage,
            this.textBoxSplitCustomizePage,
            this.label5});
            this.panel9.Size = new System.Drawing.Size(396, 156);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Text = "分割方式：";
            // rdSplitSinglePage
            this.rdSplitSinglePage.Checked = true;
            this.rdSplitSinglePage.Location = new System.Drawing.Point(24, 34);
            this.rdSplitSinglePage.Size = new System.Drawing.Size(110, 22);
            this.rdSplitSinglePage.Text = "每页一个文件";
            this.rdSplitSinglePage.CheckedChanged += new System.EventHandler(this.rdSplitSinglePage_CheckedChanged);
            this.rdSplitSinglePage.Paint += new System.Windows.Forms.PaintEventHandler(this.rdSplitSinglePage_Paint);
            // rdSplitEventPage
            this.rdSplitEventPage.Location = new System.Drawing.Point(140, 34);
            this.rdSplitEventPage.Size = new System.Drawing.Size(100, 22);
            this.rdSplitEventPage.Text = "提取偶数页";
            this.rdSplitEventPage.CheckedChanged += new System.EventHandler(this.rdSplitSinglePage_CheckedChanged);
            this.rdSplitEventPage.Paint += new System.Windows.Forms.PaintEventHandler(this.rdSplitSinglePage_Paint);
            // rdSplitOddPage
            this.rdSplitOddPage.Location = new System.Drawing.Point(250, 34);
            this.rdSplitOddPage.Size = new System.Drawing.Size(100, 22);
            this.rdSplitOddPage.Text = "提取奇数页";
            this.rdSplitOddPage.CheckedChanged += new System.EventHandler(this.rdSplitSinglePage_CheckedChanged);
            this.rdSplitOddPage.Paint += new System.Windows.Forms.PaintEventHandler(this.rdSplitSinglePage_Paint);
            // rdSplitSpecifyPage
            this.rdSplitSpecifyPage.Location = new System.Drawing.Point(24, 64);
            this.rdSplitSpecifyPage.Size = new System.Drawing.Size(44, 22);
            this.rdSplitSpecifyPage.Text = "每";
            this.rdSplitSpecifyPage.CheckedChanged += new System.EventHandler(this.rdSplitSinglePage_CheckedChanged);
            this.rdSplitSpecifyPage.Paint += new System.Windows.Forms.PaintEventHandler(this.rdSplitSinglePage_Paint);
            // textBoxSplitSpecifyPage
            this.textBoxSplitSpecifyPage.Enabled = false;
            this.textBoxSplitSpecifyPage.Location = new System.Drawing.Point(70, 64);
            this.textBoxSplitSpecifyPage.Size = new System.Drawing.Size(50, 21);
            this.textBoxSplitSpecifyPage.Text = "2";
            this.textBoxSplitSpecifyPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSplitSpecifyPage_KeyPress);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(126, 68);
            this.label4.Text = "页分割为一个文件";
            // rdSplitCustomizePage
            this.rdSplitCustomizePage.Location = new System.Drawing.Point(24, 94);
            this.rdSplitCustomizePage.Size = new System.Drawing.Size(80, 22);
            this.rdSplitCustomizePage.Text = "自定义：";
            this.rdSplitCustomizePage.CheckedChanged += new System.EventHandler(this.rdSplitSinglePage_CheckedChanged);
            this.rdSplitCustomizePage.Paint += new System.Windows.Forms.PaintEventHandler(this.rdSplitSinglePage_Paint);
            // textBoxSplitCustomizePage
            this.textBoxSplitCustomizePage.Enabled = false;
            this.textBoxSplitCustomizePage.Location = new System.Drawing.Point(106, 94);
            this.textBoxSplitCustomizePage.Size = new System.Drawing.Size(240, 21);
            // label5
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(104, 124);
            this.label5.Text = "页码格式如：1-3;5;7,9";
            // panel10
            this.panel10.BackColor = System.Drawing.Color.Silver;
            this.panel10.Location = new System.Drawing.Point(400, 10);
            this.panel10.Size = new System.Drawing.Size(1, 136);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(416, 12);
            this.label7.Text = "输出目录：";
            // radioButtonOriginalDir
            this.radioButtonOriginalDir.Location = new System.Drawing.Point(428, 34);
            this.radioButtonOriginalDir.Size = new System.Drawing.Size(220, 22);
            this.radioButtonOriginalDir.Text = "保存在源文件所在目录";
            this.radioButtonOriginalDir.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // radioButtonCustomizeOutputDir
            this.radioButtonCustomizeOutputDir.Checked = true;
            this.radioButtonCustomizeOutputDir.Location = new System.Drawing.Point(428, 64);
            this.radioButtonCustomizeOutputDir.Size = new System.Drawing.Size(220, 22);
            this.radioButtonCustomizeOutputDir.Text = "保存到指定目录：";
            this.radioButtonCustomizeOutputDir.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // textBoxOutputPath
            this.textBoxOutputPath.Location = new System.Drawing.Point(428, 94);
            this.textBoxOutputPath.Size = new System.Drawing.Size(226, 21);
            this.textBoxOutputPath.TextChanged += new System.EventHandler(this.textBoxOutputPath_TextChanged);
            // buttonSelectFolder
            this.buttonSelectFolder.Location = new System.Drawing.Point(660, 92);
            this.buttonSelectFolder.Size = new System.Drawing.Size(56, 25);
            this.buttonSelectFolder.Text = "浏览...";
            this.buttonSelectFolder.Click += new System.EventHandler(this.buttonSelectFolder_Click);
            // buttonOpenContainFolder
            this.buttonOpenContainFolder.Location = new System.Drawing.Point(720, 92);
            this.buttonOpenContainFolder.Size = new System.Drawing.Size(60, 25);
            this.buttonOpenContainFolder.Text = "打开";
            this.buttonOpenContainFolder.Click += new System.EventHandler(this.buttonOpenContainFolder_Click);
            // panel4
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Size = new System.Drawing.Size(792, 1);
            // panel5
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelSplitProgress,
            this.pictureBoxSplitBusy,
            this.buttonStartSplit});
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Size = new System.Drawing.Size(792, 62);
            // panelSplitProgress
            this.panelSplitProgress.BackColor = System.Drawing.Color.FromArgb(46, 160, 67);
            this.panelSplitProgress.Size = new System.Drawing.Size(200, 4);
            this.panelSplitProgress.Visible = false;
            // pictureBoxSplitBusy
            this.pictureBoxSplitBusy.BackColor = System.Drawing.Color.Orange;
            this.pictureBoxSplitBusy.Location = new System.Drawing.Point(632, 23);
            this.pictureBoxSplitBusy.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSplitBusy.Visible = false;
            // buttonStartSplit
            this.buttonStartSplit.Enabled = false;
            this.buttonStartSplit.Location = new System.Drawing.Point(660, 13);
            this.buttonStartSplit.Size = new System.Drawing.Size(120, 36);
            this.buttonStartSplit.Text = "开始分割";
            this.buttonStartSplit.Click += new System.EventHandler(this.buttonStartSplit_Click);
            // panel2
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonAddSplitFile,
            this.buttonAddSplitFilesByFolder,
            this.buttonMoveUpSplitItem,
            this.buttonMoveDownSplitItem,
            this.buttonDeleteSplitItem,
            this.buttonSplitSettings,
            this.label2,
            this.button23,
            this.button26,
            this.panel3});
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Size = new System.Drawing.Size(792, 44);
            // buttonAddSplitFile
            this.buttonAddSplitFile.Location = new System.Drawing.Point(8, 8);
            this.buttonAddSplitFile.Size = new System.Drawing.Size(72, 28);
            this.buttonAddSplitFile.Text = "添加文件";
            this.buttonAddSplitFile.Click += new System.EventHandler(this.buttonAddSplitFile_Click);
            // buttonAddSplitFilesByFolder
            this.buttonAddSplitFilesByFolder.Location = new System.Drawing.Point(84, 8);
            this.buttonAddSplitFilesByFolder.Size = new System.Drawing.Size(84, 28);
            this.buttonAddSplitFilesByFolder.Text = "添加文件夹";
            this.buttonAddSplitFilesByFolder.EnabledChanged += new System.EventHandler(this.buttonAddSplitFilesByFolder_EnabledChanged);
            this.buttonAddSplitFilesByFolder.Click += new System.EventHandler(this.buttonAddSplitFilesByFolder_Click);
            this.buttonAddSplitFilesByFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonAddSplitFilesByFolder_MouseDown);
            this.buttonAddSplitFilesByFolder.MouseEnter += new System.EventHandler(this.buttonAddSplitFilesByFolder_MouseEnter);
            this.buttonAddSplitFilesByFolder.MouseLeave += new System.EventHandler(this.buttonAddSplitFilesByFolder_MouseLeave);
            this.buttonAddSplitFilesByFolder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonAddSplitFilesByFolder_MouseUp);
            // buttonMoveUpSplitItem
            this.buttonMoveUpSplitItem.Location = new System.Drawing.Point(172, 8);
            this.buttonMoveUpSplitItem.Size = new System.Drawing.Size(52, 28);
            this.buttonMoveUpSplitItem.Text = "上移";
            this.buttonMoveUpSplitItem.EnabledChanged += new System.EventHandler(this.buttonMoveUpSplitItem_EnabledChanged);
            this.buttonMoveUpSplitItem.Click += new System.EventHandler(this.button5_Click);
            this.buttonMoveUpSplitItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveUpSplitItem_MouseDown);
            this.buttonMoveUpSplitItem.MouseEnter += new System.EventHandler(this.buttonMoveUpSplitItem_MouseEnter);
            this.buttonMoveUpSplitItem.MouseLeave += new System.EventHandler(this.buttonMoveUpSplitItem_MouseLeave);
            this.buttonMoveUpSplitItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMoveUpSplitItem_MouseUp);
            // buttonMoveDownSplitItem
            this.buttonMoveDownSplitItem.Location = new System.Drawing.Point(228, 8);
            this.buttonMoveDownSplitItem.Size = new System.Drawing.Size(52, 28);
            this.buttonMoveDownSplitItem.Text = "下移";
            this.buttonMoveDownSplitItem.EnabledChanged += new System.EventHandler(this.buttonMoveDownSplitItem_EnabledChanged);
            this.buttonMoveDownSplitItem.Click += new System.EventHandler(this.button6_Click);
            this.buttonMoveDownSplitItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMoveDownSplitItem_MouseDown);
            this.buttonMoveDownSplitItem.MouseEnter += new System.EventHandler(this.buttonMoveDownSplitItem_MouseEnter);
            this.buttonMoveDownSplitItem.MouseLeave += new System.EventHandler(this.buttonMoveDownSplitItem_MouseLeave);
            this.buttonMoveDownSplitItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMoveDownSplitItem_MouseUp);
            // buttonDeleteSplitItem
            this.buttonDeleteSplitItem.Location = new System.Drawing.Point(284, 8);
            this.buttonDeleteSplitItem.Size = new System.Drawing.Size(52, 28);
            this.buttonDeleteSplitItem.Text = "删除";
            this.buttonDeleteSplitItem.EnabledChanged += new System.EventHandler(this.buttonDeleteSplitItem_EnabledChanged);
            this.buttonDeleteSplitItem.Click += new System.EventHandler(this.buttonDeleteSplitItem_Click);
            this.buttonDeleteSplitItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDeleteSplitItem_MouseDown);
            this.buttonDeleteSplitItem.MouseEnter += new System.EventHandler(this.buttonDeleteSplitItem_MouseEnter);
            this.buttonDeleteSplitItem.MouseLeave += new System.EventHandler(this.buttonDeleteSplitItem_MouseLeave);
            this.buttonDeleteSplitItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDeleteSplitItem_MouseUp);
            // buttonSplitSettings
            this.buttonSplitSettings.Location = new System.Drawing.Point(340, 8);
            this.buttonSplitSettings.Size = new System.Drawing.Size(72, 28);
            this.buttonSplitSettings.Text = "文档设置";
            this.buttonSplitSettings.Click += new System.EventHandler(this.button21_Click);
            this.buttonSplitSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button21_MouseDown);
            this.buttonSplitSettings.MouseEnter += new System.EventHandler(this.button21_MouseEnter);
            this.buttonSplitSettings.MouseLeave += new System.EventHandler(this.button21_MouseLeave);
            this.buttonSplitSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button21_MouseUp);
            // label2
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(424, 16);
            this.label2.Text = "可将PDF文件拖放到列表中";
            // button23
            this.button23.Location = new System.Drawing.Point(664, 8);
            this.button23.Size = new System.Drawing.Size(56, 28);
            this.button23.Text = "收起";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            this.button23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button23_MouseDown);
            this.button23.MouseEnter += new System.EventHandler(this.button23_MouseEnter);
            this.button23.MouseLeave += new System.EventHandler(this.button23_MouseLeave);
            this.button23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button23_MouseUp);
            // button26
            this.button26.Location = new System.Drawing.Point(724, 8);
            this.button26.Size = new System.Drawing.Size(56, 28);
            this.button26.Text = "展开";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            this.button26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button26_MouseDown);
            this.button26.MouseEnter += new System.EventHandler(this.button26_MouseEnter);
            this.button26.MouseLeave += new System.EventHandler(this.button26_MouseLeave);
            this.button26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button26_MouseUp);
            // panel3
            this.panel3.BackColor = System.Drawing.Color.Silver;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Size = new System.Drawing.Size(792, 1);
            // tabPageMerge
            this.tabPageMerge.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewMerge,
            this.panel7,
            this.panel8,
            this.panel11});
            this.tabPageMerge.Text = "合并";
            // listViewMerge
            this.listViewMerge.AllowDrop = true;
            this.listViewMerge.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewMerge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMerge.FullRowSelect = true;
            this.listViewMerge.HideSelection = false;
            this.listViewMerge.View = System.Windows.Forms.View.Details;
            this.listViewMerge.SelectedIndexChanged += new System.EventHandler(this.listViewMerge_SelectedIndexChanged);
            this.listViewMerge.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewMerge_DragDrop);
            this.listViewMerge.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewMerge_DragEnter);
            // columnHeader5
            this.columnHeader5.Text = "状态";
            this.columnHeader5.Width = 80;
            // columnHeader6
            this.columnHeader6.Text = "进度";
            this.columnHeader6.Width = 110;
            // columnHeader7
            this.columnHeader7.Text = "文件";
            this.columnHeader7.Width = 470;
            // columnHeader8
            this.columnHeader8.Text = "页数";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 80;
            // columnHeader9
            this.columnHeader9.Text = "备注";
            // columnHeader10
            this.columnHeader10.Text = "备注";
            // panel7
            this.panel7.Controls.Add(this.panel31);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Size = new System.Drawing.Size(792, 160);
            // panel31
            this.panel31.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label8,
            this.radioButtonMergeEveryPage,
            this.radioButtonCustomizePages,
            this.textBoxCustomizePages,
            this.label10,
            this.label6,
            this.textBoxMergeDestFileName,
            this.buttonSelectMergeOutputFileName,
            this.button13});
            this.panel31.Dock = System.Windows.Forms.DockStyle.Fill;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 12);
            this.label8.Text = "合并页码：";
            // radioButtonMergeEveryPage
            this.radioButtonMergeEveryPage.Checked = true;
            this.radioButtonMergeEveryPage.Location = new System.Drawing.Point(24, 34);
            this.radioButtonMergeEveryPage.Size = new System.Drawing.Size(200, 22);
            this.radioButtonMergeEveryPage.Text = "合并每个文件的全部页面";
            this.radioButtonMergeEveryPage.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // radioButtonCustomizePages
            this.radioButtonCustomizePages.Location = new System.Drawing.Point(24, 64);
            this.radioButtonCustomizePages.Size = new System.Drawing.Size(80, 22);
            this.radioButtonCustomizePages.Text = "自定义：";
            this.radioButtonCustomizePages.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // textBoxCustomizePages
            this.textBoxCustomizePages.Enabled = false;
            this.textBoxCustomizePages.Location = new System.Drawing.Point(106, 64);
            this.textBoxCustomizePages.Size = new System.Drawing.Size(240, 21);
            this.textBoxCustomizePages.TextChanged += new System.EventHandler(this.textBoxCustomizePages_TextChanged);
            // label10
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(104, 94);
            this.label10.Text = "页码格式如：1-3;5;7,9";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(416, 12);
            this.label6.Text = "输出文件：";
            // textBoxMergeDestFileName
            this.textBoxMergeDestFileName.Location = new System.Drawing.Point(428, 36);
            this.textBoxMergeDestFileName.Size = new System.Drawing.Size(352, 21);
            this.textBoxMergeDestFileName.TextChanged += new System.EventHandler(this.textBoxMergeDestFileName_TextChanged);
            // buttonSelectMergeOutputFileName
            this.buttonSelectMergeOutputFileName.Location = new System.Drawing.Point(428, 64);
            this.buttonSelectMergeOutputFileName.Size = new System.Drawing.Size(56, 25);
            this.buttonSelectMergeOutputFileName.Text = "浏览...";
            this.buttonSelectMergeOutputFileName.Click += new System.EventHandler(this.button14_Click);
            // button13
            this.button13.Location = new System.Drawing.Point(490, 64);
            this.button13.Size = new System.Drawing.Size(84, 25);
            this.button13.Text = "打开所在目录";
            this.button13.EnabledChanged += new System.EventHandler(this.button13_EnabledChanged);
            this.button13.Click += new System.EventHandler(this.button13_Click);
            this.button13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button13_MouseDown);
            this.button13.MouseEnter += new System.EventHandler(this.button13_MouseEnter);
            this.button13.MouseLeave += new System.EventHandler(this.button13_MouseLeave);
            this.button13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button13_MouseUp);
            // panel8
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelMergeProgress,
            this.pictureBoxMergeBusy,
            this.buttonStartMerge});
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Size = new System.Drawing.Size(792, 62);
            // panelMergeProgress
            this.panelMergeProgress.BackColor = System.Drawing.Color.FromArgb(46, 160, 67);
            this.panelMergeProgress.Size = new System.Drawing.Size(200, 4);
            this.panelMergeProgress.Visible = false;
            // pictureBoxMergeBusy
            this.pictureBoxMergeBusy.BackColor = System.Drawing.Color.Orange;
            this.pictureBoxMergeBusy.Location = new System.Drawing.Point(632, 23);
            this.pictureBoxMergeBusy.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxMergeBusy.Visible = false;
            // buttonStartMerge
            this.buttonStartMerge.Enabled = false;
            this.buttonStartMerge.Location = new System.Drawing.Point(660, 13);
            this.buttonStartMerge.Size = new System.Drawing.Size(120, 36);
            this.buttonStartMerge.Text = "开始合并";
            this.buttonStartMerge.Click += new System.EventHandler(this.buttonStartMerge_Click);
            // panel11
            this.panel11.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonAddMergeFiles,
            this.buttonAddMergeFilesByFolder,
            this.buttonMoveMergeItemUp,
            this.buttonMoveMergeItemDown,
            this.buttonDeleteMergeFileItem,
            this.buttonMegePageSettings,
            this.button24,
            this.button25,
            this.panel12});
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Size = new System.Drawing.Size(792, 44);
            // buttonAddMergeFiles
            this.buttonAddMergeFiles.Location = new System.Drawing.Point(8, 8);
            this.buttonAddMergeFiles.Size = new System.Drawing.Size(72, 28);
            this.buttonAddMergeFiles.Text = "添加文件";
            this.buttonAddMergeFiles.Click += new System.EventHandler(this.buttonAddMergeFiles_Click);
            // buttonAddMergeFilesByFolder
            this.buttonAddMergeFilesByFolder.Location = new System.Drawing.Point(84, 8);
            this.buttonAddMergeFilesByFolder.Size = new System.Drawing.Size(84, 28);
            this.buttonAddMergeFilesByFolder.Text = "添加文件夹";
            this.buttonAddMergeFilesByFolder.EnabledChanged += new System.EventHandler(this.button11_EnabledChanged);
            this.buttonAddMergeFilesByFolder.Click += new System.EventHandler(this.button19_Click);
            this.buttonAddMergeFilesByFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button11_MouseDown);
            this.buttonAddMergeFilesByFolder.MouseEnter += new System.EventHandler(this.button11_MouseEnter);
            this.buttonAddMergeFilesByFolder.MouseLeave += new System.EventHandler(this.button11_MouseLeave);
            this.buttonAddMergeFilesByFolder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button11_MouseUp);
            // buttonMoveMergeItemUp
            this.buttonMoveMergeItemUp.Location = new System.Drawing.Point(172, 8);
            this.buttonMoveMergeItemUp.Size = new System.Drawing.Size(52, 28);
            this.buttonMoveMergeItemUp.Text = "上移";
            this.buttonMoveMergeItemUp.Click += new System.EventHandler(this.buttonMoveMergeItemUp_Click);
            // buttonMoveMergeItemDown
            this.buttonMoveMergeItemDown.Location = new System.Drawing.Point(228, 8);
            this.buttonMoveMergeItemDown.Size = new System.Drawing.Size(52, 28);
            this.buttonMoveMergeItemDown.Text = "下移";
            this.buttonMoveMergeItemDown.Click += new System.EventHandler(this.buttonMoveMergeItemDown_Click);
            // buttonDeleteMergeFileItem
            this.buttonDeleteMergeFileItem.Location = new System.Drawing.Point(284, 8);
            this.buttonDeleteMergeFileItem.Size = new System.Drawing.Size(52, 28);
            this.buttonDeleteMergeFileItem.Text = "删除";
            this.buttonDeleteMergeFileItem.Click += new System.EventHandler(this.button16_Click);
            // buttonMegePageSettings
            this.buttonMegePageSettings.Location = new System.Drawing.Point(340, 8);
            this.buttonMegePageSettings.Size = new System.Drawing.Size(72, 28);
            this.buttonMegePageSettings.Text = "文档设置";
            this.buttonMegePageSettings.Click += new System.EventHandler(this.button22_Click);
            this.buttonMegePageSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button22_MouseDown);
            this.buttonMegePageSettings.MouseEnter += new System.EventHandler(this.button22_MouseEnter);
            this.buttonMegePageSettings.MouseLeave += new System.EventHandler(this.button22_MouseLeave);
            this.buttonMegePageSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button22_MouseUp);
            // button24
            this.button24.Location = new System.Drawing.Point(664, 8);
            this.button24.Size = new System.Drawing.Size(56, 28);
            this.button24.Text = "收起";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // button25
            this.button25.Location = new System.Drawing.Point(724, 8);
            this.button25.Size = new System.Drawing.Size(56, 28);
            this.button25.Text = "展开";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // panel12
            this.panel12.BackColor = System.Drawing.Color.Silver;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Size = new System.Drawing.Size(792, 1);
            // tabPageOptions
            this.tabPageOptions.Controls.Add(this.panel29);
            this.tabPageOptions.Text = "选项";
            // panel29
            this.panel29.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel17,
            this.panel18,
            this.panel19,
            this.panel20,
            this.panel21,
            this.panel22,
            this.panel27,
            this.panel28,
            this.panel23,
            this.panel24});
            this.panel29.Dock = System.Windows.Forms.DockStyle.Fill;
            // panel17
            this.panel17.BackColor = System.Drawing.Color.FromArgb(226, 236, 248);
            this.panel17.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label21,
            this.panel25});
            this.panel17.Location = new System.Drawing.Point(12, 12);
            this.panel17.Size = new System.Drawing.Size(766, 28);
            // panel25
            this.panel25.BackColor = System.Drawing.Color.FromArgb(41, 108, 184);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel25.Size = new System.Drawing.Size(4, 28);
            // label21
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(14, 8);
            this.label21.Text = "常规设置";
            // panel18
            this.panel18.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label19,
            this.comboBoxPostActionMode});
            this.panel18.Location = new System.Drawing.Point(12, 46);
            this.panel18.Size = new System.Drawing.Size(766, 34);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 10);
            this.label19.Text = "任务完成后：";
            // comboBoxPostActionMode
            this.comboBoxPostActionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPostActionMode.Items.AddRange(new object[] {
            "无操作",
            "关机",
            "重启",
            "注销",
            "待机"});
            this.comboBoxPostActionMode.Location = new System.Drawing.Point(130, 6);
            this.comboBoxPostActionMode.Size = new System.Drawing.Size(180, 20);
            this.comboBoxPostActionMode.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // panel19
            this.panel19.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label20,
            this.comboBoxOverwriteMode});
            this.panel19.Location = new System.Drawing.Point(12, 82);
            this.panel19.Size = new System.Drawing.Size(766, 34);
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 10);
            this.label20.Text = "文件已存在时：";
            // comboBoxOverwriteMode
            this.comboBoxOverwriteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOverwriteMode.Items.AddRange(new object[] {
            "询问",
            "覆盖",
            "自动重命名"});
            this.comboBoxOverwriteMode.Location = new System.Drawing.Point(130, 6);
            this.comboBoxOverwriteMode.Size = new System.Drawing.Size(180, 20);
            this.comboBoxOverwriteMode.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // panel20
            this.panel20.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label22,
            this.comboBoxProcessPriority});
            this.panel20.Location = new System.Drawing.Point(12, 118);
            this.panel20.Size = new System.Drawing.Size(766, 34);
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 10);
            this.label22.Text = "进程优先级：";
            // comboBoxProcessPriority
            this.comboBoxProcessPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProcessPriority.Items.AddRange(new object[] {
            "低",
            "低于标准",
            "标准",
            "高于标准",
            "高"});
            this.comboBoxProcessPriority.Location = new System.Drawing.Point(130, 6);
            this.comboBoxProcessPriority.Size = new System.Drawing.Size(180, 20);
            this.comboBoxProcessPriority.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // panel21
            this.panel21.BackColor = System.Drawing.Color.Silver;
            this.panel21.Location = new System.Drawing.Point(12, 162);
            this.panel21.Size = new System.Drawing.Size(766, 1);
            // panel22
            this.panel22.BackColor = System.Drawing.Color.FromArgb(226, 236, 248);
            this.panel22.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label26,
            this.panel26});
            this.panel22.Location = new System.Drawing.Point(12, 174);
            this.panel22.Size = new System.Drawing.Size(766, 28);
            // panel26
            this.panel26.BackColor = System.Drawing.Color.FromArgb(41, 108, 184);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel26.Size = new System.Drawing.Size(4, 28);
            // label26
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(14, 8);
            this.label26.Text = "日志设置";
            // panel27
            this.panel27.Controls.Add(this.checkBoxLogSwitch);
            this.panel27.Location = new System.Drawing.Point(12, 208);
            this.panel27.Size = new System.Drawing.Size(766, 34);
            // checkBoxLogSwitch
            this.checkBoxLogSwitch.Location = new System.Drawing.Point(18, 6);
            this.checkBoxLogSwitch.Size = new System.Drawing.Size(200, 22);
            this.checkBoxLogSwitch.Text = "记录运行日志";
            this.checkBoxLogSwitch.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // panel28
            this.panel28.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label27,
            this.textBox1,
            this.buttonSelectLogoFileName,
            this.buttonOpenLogFileContainerFolder});
            this.panel28.Enabled = false;
            this.panel28.Location = new System.Drawing.Point(12, 244);
            this.panel28.Size = new System.Drawing.Size(766, 34);
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(18, 10);
            this.label27.Text = "日志文件：";
            // textBox1
            this.textBox1.Location = new System.Drawing.Point(130, 6);
            this.textBox1.Size = new System.Drawing.Size(460, 21);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // buttonSelectLogoFileName
            this.buttonSelectLogoFileName.Location = new System.Drawing.Point(596, 4);
            this.buttonSelectLogoFileName.Size = new System.Drawing.Size(60, 25);
            this.buttonSelectLogoFileName.Text = "浏览...";
            this.buttonSelectLogoFileName.Click += new System.EventHandler(this.button7_Click);
            // buttonOpenLogFileContainerFolder
            this.buttonOpenLogFileContainerFolder.Location = new System.Drawing.Point(662, 4);
            this.buttonOpenLogFileContainerFolder.Size = new System.Drawing.Size(90, 25);
            this.buttonOpenLogFileContainerFolder.Text = "打开所在目录";
            this.buttonOpenLogFileContainerFolder.Click += new System.EventHandler(this.button6_Click_1);
            // panel23
            this.panel23.BackColor = System.Drawing.Color.Silver;
            this.panel23.Location = new System.Drawing.Point(12, 290);
            this.panel23.Size = new System.Drawing.Size(766, 1);
            // panel24
            this.panel24.Controls.Add(this.panelRegCodeError);
            this.panel24.Location = new System.Drawing.Point(12, 302);
            this.panel24.Size = new System.Drawing.Size(766, 34);
            // panelRegCodeError
            this.panelRegCodeError.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            this.panelRegCodeError.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBox4,
            this.label32});
            this.panelRegCodeError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRegCodeError.Visible = false;
            // pictureBox4
            this.pictureBox4.BackColor = System.Drawing.Color.Orange;
            this.pictureBox4.Location = new System.Drawing.Point(14, 9);
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            // label32
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label32.Location = new System.Drawing.Point(38, 11);
            this.label32.Text = "设置将在下次启动时生效";
            // tabPageAbout
            this.tabPageAbout.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel30,
            this.panel16,
            this.panel15,
            this.panel14,
            this.panel13});
            this.tabPageAbout.Text = "关于";
            // panel30
            this.panel30.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label30,
            this.button5,
            this.button4});
            this.panel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel30.Size = new System.Drawing.Size(792, 56);
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(30, 22);
            this.label30.Text = "软件注册：";
            // button5
            this.button5.Location = new System.Drawing.Point(110, 13);
            this.button5.Size = new System.Drawing.Size(80, 30);
            this.button5.Text = "注册";
            this.button5.Click += new System.EventHandler(this.button10_Click);
            this.button5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
            this.button5.MouseEnter += new System.EventHandler(this.button5_MouseEnter);
            this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
            this.button5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button5_MouseUp);
            // button4
            this.button4.Location = new System.Drawing.Point(200, 13);
            this.button4.Size = new System.Drawing.Size(80, 30);
            this.button4.Text = "购买";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button4_MouseDown);
            this.button4.MouseEnter += new System.EventHandler(this.button4_MouseEnter);
            this.button4.MouseLeave += new System.EventHandler(this.button4_MouseLeave);
            this.button4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button4_MouseUp);
            // panel16
            this.panel16.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label25,
            this.label28,
            this.label29,
            this.label31});
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Size = new System.Drawing.Size(792, 60);
            // label25
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 8);
            this.label25.Text = "网站：";
            // label28
            this.label28.AutoSize = true;
            this.label28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label28.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(90, 8);
            this.label28.Text = "访问官方网站";
            this.label28.Click += new System.EventHandler(this.label28_Click);
            // label29
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Gray;
            this.label29.Location = new System.Drawing.Point(200, 8);
            this.label29.Text = "产品介绍与更新";
            // label31
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(30, 36);
            this.label31.Text = "欢迎提出您的宝贵意见和建议。";
            // panel15
            this.panel15.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label13,
            this.label23,
            this.label24});
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Size = new System.Drawing.Size(792, 32);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 10);
            this.label13.Text = "帮助：";
            // label23
            this.label23.AutoSize = true;
            this.label23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.Blue;
            this.label23.Location = new System.Drawing.Point(90, 10);
            this.label23.Text = "在线帮助";
            this.label23.Click += new System.EventHandler(this.label23_Click);
            // label24
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Gray;
            this.label24.Location = new System.Drawing.Point(200, 10);
            this.label24.Text = "使用说明与常见问题";
            // panel14
            this.panel14.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label12,
            this.label14,
            this.label15,
            this.label16,
            this.label17,
            this.label18});
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Size = new System.Drawing.Size(792, 148);
            // label12
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(30, 6);
            this.label12.Text = "使用步骤";
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 30);
            this.label14.Text = "1. 添加PDF文件（可直接拖放到列表中）";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(44, 52);
            this.label15.Text = "2. 设置分割方式或合并页码";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(44, 74);
            this.label16.Text = "3. 选择输出目录或输出文件";
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(44, 96);
            this.label17.Text = "4. 点击“开始”按钮";
            // label18
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Gray;
            this.label18.Location = new System.Drawing.Point(44, 122);
            this.label18.Text = "提示：完成后的操作可在“选项”页中设置";
            // panel13
            this.panel13.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBoxAboutLogo,
            this.label9,
            this.label11});
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Size = new System.Drawing.Size(792, 130);
            // pictureBoxAboutLogo
            this.pictureBoxAboutLogo.BackColor = System.Drawing.Color.FromArgb(41, 108, 184);
            this.pictureBoxAboutLogo.Location = new System.Drawing.Point(30, 24);
            this.pictureBoxAboutLogo.Size = new System.Drawing.Size(64, 64);
            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(110, 24);
            this.label9.Text = "PDF分割合并工具";
            // label11
            this.label11.Location = new System.Drawing.Point(112, 56);
            this.label11.Size = new System.Drawing.Size(650, 60);
            this.label11.Text = "{0}是一款简单易用的PDF分割与合并软件，可按页、奇偶页、页数或自定义页码分割PDF，\r\n也可将多个PDF合并为一个文件。感谢您使用{1}。";
            // mainform
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControl1,
            this.panel1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDF分割合并工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainform_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSplit.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPageMerge.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tabPageOptions.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void button13_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = Properties.Resources.icon_open1;
            else
            {
                (sender as Button).BackgroundImage = Properties.Resources.icon_open4;
            }
        }

        private void button13_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.icon_open3;
            }
        }

        private void button13_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.icon_open2;
            }
        }

        private void button13_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.icon_open1;
            }
        }

        private void button13_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.icon_open1;
            }
        }

        private void button23_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_zk3;
            }
        }

        private void button23_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_zk2;
            }
        }

        private void button23_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_zk1;
            }
        }

        private void button23_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_zk1;
            }
        }

        private void button26_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_sq3;
            }
        }

        private void button26_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_sq2;
            }
        }

        private void button26_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_sq1;
            }
        }

        private void button26_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
            {
                (sender as Button).BackgroundImage = Properties.Resources.btn_sq1;
            }
        }
 
       private void button7_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "(*.log)|*.log";
            if (textBox1.Text.Trim() != "")
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(textBox1.Text.Trim());

            if( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox1.Text = dlg.FileName;
                panelRegCodeError.Visible = true;
            }

        }

       private void button6_Click_1(object sender, EventArgs e)
       {
           string path = textBox1.Text.Trim() == "" ? null : System.IO.Path.GetDirectoryName(textBox1.Text.Trim());
           // An empty box or a bare file name names no folder, and nothing opens.
           if (string.IsNullOrEmpty(path))
               return;
           if (!System.IO.Directory.Exists(path))
               System.IO.Directory.CreateDirectory(path); 
            System.Diagnostics.Process.Start(path);
       }

       private void checkBox1_CheckedChanged(object sender, EventArgs e)
       {
           panel28.Enabled = checkBoxLogSwitch.Checked;
           Logger.setenable(checkBoxLogSwitch.Checked);

           appSettings.g_appSettings.logEnable = checkBoxLogSwitch.Checked;
           appSettings.g_appSettings.write();

           panelRegCodeError.Visible = true;
       }

       private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
       {
           appSettings.g_appSettings.postAction = (appSettings.tpostAction)comboBoxPostActionMode.SelectedIndex;
           appSettings.g_appSettings.write();

       }

       private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
       {
           appSettings.g_appSettings.overrideMode = (appSettings.toverrideMode)comboBoxOverwriteMode.SelectedIndex;
           appSettings.g_appSettings.write();

       }

       private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
       {
           appSettings.g_appSettings.processPriority = (appSettings.tprocessPriority)comboBoxProcessPriority.SelectedIndex;

           switch (appSettings.g_appSettings.processPriority)
           {
               case appSettings.tprocessPriority.ppIdel:
                   System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.Idle;
                   break;
               case appSettings.tprocessPriority.ppBelowNormal:
                   System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                   break;
               case appSettings.tprocessPriority.ppNormal:
                   System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.Normal;
                   break;
               case appSettings.tprocessPriority.ppAboveNormal:
                   System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.AboveNormal;
                   break;
               case appSettings.tprocessPriority.ppHigh:
                   System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.High;
                   break;
           }



           appSettings.g_appSettings.write();

       }

       private void buttonAddSplitFilesByFolder_Click(object sender, EventArgs e)
       {
           System.Windows.Forms.FolderBrowserDialog dlg = new FolderBrowserDialog();
           dlg.ShowNewFolderButton = true;
           if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
           {
               new Aspose.Pdf.License().SetLicense(System.Windows.Forms.Application.StartupPath + "\\Aspose.Total.lic");

               string[] srcfiles = null;
               try
               {
                    srcfiles = System.IO.Directory.GetFiles(dlg.SelectedPath,"*.pdf",System.IO.SearchOption.AllDirectories);
               }
               catch
               {

                   System.Windows.Forms.MessageBox.Show("存在无权限察看的文件夹，请从新选文件夹！"); return;  
               }

               g_splitfile_progress_total = 0;
               g_splitfile_progress_index = 0;
               this.panelSplitProgress.Width = 0;
               panelSplitProgress.Visible = true;


               if (srcfiles.Length > m_max_update_files) listViewSplit.BeginUpdate();
                    addSplitfiles(srcfiles);
                if (srcfiles.Length > m_max_update_files) listViewSplit.EndUpdate();

                panelSplitProgress.Visible = false;
                this.panelSplitProgress.Width = 0;

                buttonStartSplit.Enabled = listViewSplit.Items.Count > 0;

           }
       }

       private void button19_Click(object sender, EventArgs e)
       {
           System.Windows.Forms.FolderBrowserDialog dlg = new FolderBrowserDialog();
           dlg.ShowNewFolderButton = true;
           if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
           {
               new Aspose.Pdf.License().SetLicense(System.Windows.Forms.Application.StartupPath + "\\Aspose.Total.lic");
               string[] srcfiles = null;
               try
               {
                    srcfiles = System.IO.Directory.GetFiles(dlg.SelectedPath, "*.pdf", System.IO.SearchOption.AllDirectories);
               }
               catch
               {
                   System.Windows.Forms.MessageBox.Show("存在无权限察看的文件夹，请从新选文件夹！"); return;  
                                 
               }

               g_mergefile_progress_total = 0;
               g_mergefile_progress_index = 0;
               this.panelMergeProgress.Width = 0;
               panelMergeProgress.Visible = true;

            
                if (srcfiles.Length > m_max_update_files) listViewMerge.BeginUpdate();
                    addMergeFiles(srcfiles);
                if (srcfiles.Length > m_max_update_files) listViewMerge.EndUpdate();

                panelMergeProgress.Visible = false;
                this.panelMergeProgress.Width = 0;

                buttonStartMerge.Enabled = listViewMerge.Items.Count > 0;


           }
       }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            panelRegCodeError.Visible = true;
        }

        private void mainform_FormClosing(object sender, FormClosingEventArgs e)
        {
            appSettings.g_appSettings.logfilename = textBox1.Text.Trim();

            if (radioButtonOriginalDir.Checked)
                appSettings.g_appSettings.splitOutputKeepOriginalFolder = true;
            else
                appSettings.g_appSettings.splitOutputKeepOriginalFolder = false;
        }

        private void listViewMerge_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            textBoxOutputPath.Enabled = radioButtonCustomizeOutputDir.Checked;
            buttonSelectFolder.Enabled = radioButtonCustomizeOutputDir.Checked;
            buttonOpenContainFolder.Enabled = radioButtonCustomizeOutputDir.Checked;
        }

        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void listViewSplit_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void listViewSplit_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] srcfiles = (e.Data.GetData(DataFormats.FileDrop, false)) as string[];

                g_splitfile_progress_total = 0;
                g_splitfile_progress_index = 0;
                
                this.panelSplitProgress.Width = 0;
                panelSplitProgress.Visible = true;

                if (srcfiles.Length > m_max_update_files) listViewSplit.BeginUpdate();
                    addSplitfiles(srcfiles);
                if (srcfiles.Length > m_max_update_files) listViewSplit.EndUpdate();

                panelSplitProgress.Visible = false;
                this.panelSplitProgress.Width = 0;

                buttonStartSplit.Enabled = listViewSplit.Items.Count > 0;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listViewMerge_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                g_mergefile_progress_total = 0;
                g_mergefile_progress_index = 0;
                this.panelMergeProgress.Width = 0;
                panelMergeProgress.Visible = true;

                string[] srcfiles = (e.Data.GetData(DataFormats.FileDrop, false)) as string[];

                if (srcfiles.Length > m_max_update_files) listViewMerge.BeginUpdate();
                    addMergeFiles(srcfiles);
                if (srcfiles.Length > m_max_update_files) listViewMerge.EndUpdate();

                panelMergeProgress.Visible = false;
                this.panelMergeProgress.Width = 0;

                buttonStartMerge.Enabled = listViewMerge.Items.Count > 0;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void listViewMerge_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;

        }


        private void OnProgramStarted(object state, bool timeout)
        {
            this.Show();

            WindowState = FormWindowState.Normal;
        }


        private void buttonMoveMergeItemUp_Click(object sender, EventArgs e)
        {
            ListViewUpMove<threadTaskItem>(listViewMerge, ref m_mergeTaskList);
        }

        private void buttonMoveMergeItemDown_Click(object sender, EventArgs e)
        {
            ListViewDownMove<threadTaskItem>(listViewMerge, ref m_mergeTaskList);
        }

        private void textBoxOutputPath_TextChanged(object sender, EventArgs e)
        {
            appSettings.g_appSettings.splitOutDir = textBoxOutputPath.Text.Trim();

            buttonOpenContainFolder.Enabled = appSettings.g_appSettings.splitOutDir != "";
        }

        private void textBoxMergeDestFileName_TextChanged(object sender, EventArgs e)
        {
            appSettings.g_appSettings.mergeOutFileName = textBoxMergeDestFileName.Text.Trim();

            button13.Enabled = appSettings.g_appSettings.mergeOutFileName != "";
        }

        private void textBoxCustomizePages_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
