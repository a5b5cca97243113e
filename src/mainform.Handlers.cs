/*
 * Manages the merge and split PDF file lists in the main window. It covers picking files or
 * folders, reading each file's page count and open password, reordering and deleting rows, parsing
 * page-range text, and starting or aborting a merge. Each list view row is paired by position with
 * a task item in m_mergeTaskList or m_splitTaskList, so every add, move and delete changes both at
 * the same index. Adding files runs on the UI thread and widens a progress panel from shared index
 * and total counters, which the add-button handlers reset before each batch. Page-range text from
 * both tabs goes through the static parseCustomizePages, which reports back through the shared
 * g_last_parse_customizepage_result flag.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Aspose.Pdf;

namespace pdfsm
{
    public partial class mainform : Form
    {
        /// <summary>
        /// Adds the given PDFs and folders to the merge list, one row and one task item per new
        /// file, and advances the merge progress panel. Callers reset g_mergefile_progress_total
        /// and g_mergefile_progress_index first, and the recursive calls for folders keep adding to
        /// those same counters.
        /// </summary>
        private void addMergeFiles(string[] filenames)
        {
            int fileAddedCount = 0; 
            // The total grows by this call's entry count, and a folder's recursive call adds its
            // own files on top. Example: selecting a folder holding 3 PDFs plus one file gives 2,
            // then 5. The three files, the folder entry and the single file each add one to the
            // index, ending at 5 of 5.
            g_mergefile_progress_total += filenames.Length;
            
            // The test avoids dividing by zero when an empty array arrives with fresh counters; in
            // that case the panel is left as it is.
            if (g_mergefile_progress_total > 0)
            {
                // Multiplying before dividing keeps integer precision. With panel8 400 wide, index
                // 1 and total 5, the width is 400 * 1 / 5 = 80, where dividing first would give 0.
                panelMergeProgress.Width = this.panel8.Width * g_mergefile_progress_index / g_mergefile_progress_total;
                panelMergeProgress.Visible = true;
            }

            foreach (string path in filenames)
            {
                // Folders are expanded recursively to every *.pdf below them. The folder entry
                // itself advances the progress index once, as it counts once in the total.
                if (IsDir(path))
                {
                    String[] files = Directory.GetFiles(path, "*.pdf", SearchOption.AllDirectories);
                    addMergeFiles(files);
                    g_mergefile_progress_index++;
                }
                else
                {
                    // The extension test ignores case, so .pdf and .PDF are both accepted. Other
                    // files are skipped, advancing only the progress index.
                    if (Path.GetExtension(path).ToUpper() != ".PDF")
                    {
                        g_mergefile_progress_index++;
                        continue;
                    }

                    bool bFilenameExist = false;
                    // A duplicate is found by comparing paths as exact strings against every
                    // queued task. A path already listed is skipped but still counts toward
                    // progress below.
                    foreach (threadTaskItem task in m_mergeTaskList)
                    {
                        if (task.filename == path)
                        {
                            bFilenameExist = true;
                            break;
                        }
                    }

                    if (!bFilenameExist)
                    {
                        threadTaskItem item = new threadTaskItem();
                        item.filename = path;
                        item.percent = 0;
                        item.result = taskResult.trNone;

                        //使用新的listviewex实现功能

                        ListViewItem lvitem = listViewMerge.Items.Add("就绪");
                        // Cells are filled in column order. The row text is column 0, this status
                        // cell sits under the progress bar embedded in column 1, the path is
                        // column 2, and column 3 gets the page count or an error text.
                        lvitem.SubItems.Add("就绪");
                        lvitem.SubItems.Add(path);

                        // The task keeps a reference to its row, so code holding only the task can
                        // reach the row.
                        item.listviewitemObj = lvitem;
                        try
                        {
                            // On success checkGetInputPassword adds the page-count cell itself. On
                            // false or an exception the file is still queued, with an error text
                            // in that cell.
                            if (!checkGetInputPassword(item.filename, item, lvitem))
                            {
                                lvitem.SubItems.Add("读取文件异常");
                            }
                        }
                        catch
                        {
                            lvitem.SubItems.Add("页码错误");
                        }
                        

                        //使用myprogress:负责进度的绘制
                        ProgressBar myprogress = new ProgressBar();
                        myprogress.Value = 0;
                        myprogress.Maximum = 100;
                        // The 0 to 100 progress bar is attached to column 1 of this row and starts
                        // hidden.
                        listViewMerge.AddEmbeddedControl(myprogress, 1, lvitem.Index);
                        listViewMerge.setEmbeddedControlVisible(1, lvitem, false);

                        fileAddedCount++;

                        // Adding the task after its row keeps m_mergeTaskList in the same order as
                        // the rows, which the move and delete handlers depend on.
                        m_mergeTaskList.Add(item);
                    }

                    g_mergefile_progress_index++;
                    if (g_mergefile_progress_total > 0)
                    {
                        panelMergeProgress.Width = this.panel8.Width * g_mergefile_progress_index / g_mergefile_progress_total;
                        // DoEvents lets the window repaint the widened panel between files, since
                        // the whole add runs on the UI thread.
                        Application.DoEvents();
                    }
                }
            }
            
            
        }

        /// <summary>
        /// Works like addMergeFiles, but uses g_splitfile_progress_total,
        /// g_splitfile_progress_index and panel5 as the full width. The caller resets the counters
        /// before each batch.
        /// </summary>
        private void addSplitfiles(string[] filenames)
        {
            // The split twin of addMergeFiles: folders are expanded, duplicates skipped, and each
            // new row gets its task item and a hidden progress bar in column 1.
            g_splitfile_progress_total += filenames.Length;

            if (g_splitfile_progress_total > 0)
            {
                panelSplitProgress.Width = this.panel5.Width * g_splitfile_progress_index / g_splitfile_progress_total;
                panelSplitProgress.Visible = true;
            }

            foreach (string path in filenames)
            {
                if (IsDir(path))
                {
                    // After the recursion, the folder entry itself counts once toward the index,
                    // matching the one slot it took in this call's total.
                    addSplitfiles(Directory.GetFiles(path, "*.pdf", SearchOption.AllDirectories));
                    g_splitfile_progress_index++;
                    continue;
                }
                if (Path.GetExtension(path).ToUpper() != ".PDF")
                {
                    g_splitfile_progress_index++;
                    continue;
                }

                bool bFilenameExist = false;
                // Duplicates are matched by exact path string, as in the merge list.
                foreach (threadTaskItem task in m_splitTaskList)
                {
                    if (task.filename == path)
                    {
                        bFilenameExist = true;
                        break;
                    }
                }

                if (!bFilenameExist)
                {
                    threadTaskItem item = new threadTaskItem();
                    item.filename = path;
                    item.percent = 0;
                    item.result = taskResult.trNone;

                    ListViewItem lvitem = listViewSplit.Items.Add("就绪");
                    lvitem.SubItems.Add("就绪");
                    lvitem.SubItems.Add(path);

                    item.listviewitemObj = lvitem;
                    try
                    {
                        if (!checkGetInputPassword(item.filename, item, lvitem))
                        {
                            lvitem.SubItems.Add("读取文件异常");
                        }
                    }
                    catch
                    {
                        lvitem.SubItems.Add("页码错误");
                    }

                    ProgressBar myprogress = new ProgressBar();
                    myprogress.Value = 0;
                    myprogress.Maximum = 100;
                    // Column 1 of each split row also gets a hidden 0 to 100 progress bar.
                    listViewSplit.AddEmbeddedControl(myprogress, 1, lvitem.Index);
                    listViewSplit.setEmbeddedControlVisible(1, lvitem, false);

                    m_splitTaskList.Add(item);
                }

                // The index advances for every file entry, new or duplicate, so the bar reaches
                // full width when the last entry is handled.
                g_splitfile_progress_index++;
                if (g_splitfile_progress_total > 0)
                {
                    panelSplitProgress.Width = this.panel5.Width * g_splitfile_progress_index / g_splitfile_progress_total;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Directory.Exists is false for files and for paths that don't exist, so both go on to the
        /// extension test.
        /// </summary>
        private static bool IsDir(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Opens the file to read its page count, asking for the password while the file refuses
        /// the one given; false when the file can't be read or the user closes the password box.
        /// </summary>
        private bool checkGetInputPassword(string filename, threadTaskItem item, ListViewItem lvitem)
        {
            // The first attempt opens the file with no password. Each refusal shows a box and the
            // loop retries with the typed text. It repeats until the password is accepted, the box
            // is closed, or a different error occurs.
            string password = null;
            while (true)
            {
                try
                {
                    Document doc = new Document(filename, password);
                    // Only an accepted password is stored in the task; it stays null when the file
                    // needed none.
                    item.filePassword = password;
                    // The page count becomes the row's next cell. The document is disposed right
                    // after, since only the count is needed here.
                    lvitem.SubItems.Add(doc.Pages.Count.ToString());
                    doc.Dispose();
                    return true;
                }
                catch (InvalidPasswordException)
                {
                    // The box is built in code on each refusal: a masked text box filling the
                    // window beside an OK button on the right, which is also the Enter key action.
                    Form dlg = new Form();
                    TextBox textBoxPassword = new TextBox();
                    textBoxPassword.UseSystemPasswordChar = true;
                    textBoxPassword.Dock = DockStyle.Fill;
                    dlg.Controls.Add(textBoxPassword);
                    Button buttonOK = new Button();
                    buttonOK.Text = "确定";
                    buttonOK.DialogResult = DialogResult.OK;
                    buttonOK.Dock = DockStyle.Right;
                    dlg.Controls.Add(buttonOK);
                    dlg.AcceptButton = buttonOK;
                    dlg.Text = "请输入打开密码：" + Path.GetFileName(filename);
                    dlg.ClientSize = new System.Drawing.Size(360, 26);
                    dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    // Any result but OK, such as closing the box, stops asking and reports failure
                    // to the caller.
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    password = textBoxPassword.Text;
                }
                catch (Exception)
                {
                    // Any other load error ends the attempt without a prompt.
                    return false;
                }
            }
        }

        /// <summary>
        /// Lets the user pick several PDFs for the split list. The counters are reset here rather
        /// than in addSplitfiles, because that method calls itself for folders and must keep adding
        /// to one total.
        /// </summary>
        private void buttonAddSplitFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "(*.pdf)|*.pdf";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                g_splitfile_progress_total = 0;
                g_splitfile_progress_index = 0;
                this.panelSplitProgress.Width = 0;
                panelSplitProgress.Visible = true;

                addSplitfiles(dlg.FileNames);

                panelSplitProgress.Visible = false;
                // The start button follows whether any rows exist, including rows added in earlier
                // batches.
                buttonStartSplit.Enabled = listViewSplit.Items.Count > 0;
            }
        }

        /// <summary>
        /// Merge counterpart of buttonAddSplitFile_Click, resetting the merge counters before the
        /// batch.
        /// </summary>
        private void buttonAddMergeFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "(*.pdf)|*.pdf";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                g_mergefile_progress_total = 0;
                g_mergefile_progress_index = 0;
                this.panelMergeProgress.Width = 0;
                panelMergeProgress.Visible = true;

                addMergeFiles(dlg.FileNames);

                panelMergeProgress.Visible = false;
                buttonStartMerge.Enabled = listViewMerge.Items.Count > 0;
            }
        }

        /// <summary>
        /// Fills the output folder text from the folder browser; Cancel leaves it unchanged.
        /// </summary>
        private void buttonSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBoxOutputPath.Text = dlg.SelectedPath;
            }
        }

        //打开分割输出文件夹
        private void buttonOpenContainFolder_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only path does nothing. A missing folder is created first, so
            // the shell is always given an existing folder.
            string dirname = textBoxOutputPath.Text.Trim();
            if (dirname == "")
                return;
            if (!Directory.Exists(dirname))
                Directory.CreateDirectory(dirname);
            // Process.Start with a folder path hands it to the shell, which opens the folder in a
            // file window.
            System.Diagnostics.Process.Start(dirname);
        }

        //描述合并页面转换开始按钮触发
        private void buttonStartMerge_Click(object sender, EventArgs e)
        {
            // Merging is refused while a split is running.
            if (g_split_threadWorking)
            {
                MessageBox.Show("文件分割任务还在进行中，请稍候重试！");
                return; //暂时返回，不执行合并操作
            }


            // The same button starts a merge when none is running and requests an abort while one
            // is.
            if (!g_merge_threadWorking)
            {

                //判断目标文件名不能为空
                if (Path.GetFileName(appSettings.g_appSettings.mergeOutFileName) == "")
                {
                    MessageBox.Show("无效的目标文件名,请修改后重试一下！");
                    return;
                }

                //如果此时是列表项目只有一项，则提示用户
                if (listViewMerge.Items.Count == 1)
                {
                    // A list of exactly one row is refused.
                    MessageBox.Show("合并单个文件没有意义，请添加两个或者更多文件再重试合并！");
                    return;
                }

                //如果满足未注册的使用条件，在输出的合并文档中添加试用期的标记。
                if (!Program.versionType)
                {
                    // When Program.versionType is false, one of two things happens. With trymode 1
                    // the watermark notice is shown and the merge goes on. Otherwise the combined
                    // size of the files is capped.
                    if (Program.trymode == 1)
                    {
                        MessageBox.Show("未注册版输出文件将会附加“"+ Program.program_unregister_water_mask +"”水印。");
                    }
                    else
                    {
                        //如果满足未注册的使用条件，需要判定总大小是否超过1M.
                        //所有文件没有发生转换时，提示用户亮明身份
                        long totalSize = 0;
                        // Sizes add up in list order over files that exist and aren't marked
                        // ignore. Example: files of 600000 and 500000 bytes reach 1100000 at the
                        // second file, which is over the 1024000 limit, so the registration form
                        // opens at that point.
                        for (int i = 0; i < m_mergeTaskList.Count; i++)
                        {
                            threadTaskItem item = (threadTaskItem)(m_mergeTaskList[i]);
                            if (!item.ignore)
                            {
                                if (File.Exists(item.filename))
                                {
                                    FileInfo fif = new FileInfo(item.filename);
                                    totalSize += fif.Length;

                                    if (totalSize > 1024000)
                                    {
                                        MessageBox.Show("未注册版支持处理文件总大小不超过1M，关闭本窗口后将弹出注册窗口。");
                                        // button10_Click shows the registration form modally and
                                        // never reads its sender or event arguments, so nulls are
                                        // passed. If registration succeeded the size check stops
                                        // and the merge goes on; otherwise the click ends.
                                        button10_Click(null, null); //弹出注册窗口
                                        //如果没有注册，结束本次按事件的处理过程
                                        if (!Program.versionType)
                                            return;
                                        else
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }


                // Every-page mode needs no parsing. Custom mode parses textBoxCustomizePages into
                // g_mergeSettings.customizePages, and a false g_last_parse_customizepage_result
                // stops the merge before any thread state is set up.
                if (radioButtonMergeEveryPage.Checked)
                {
                    g_mergeSettings.page_mode = tmergePagemode.mpEveryPage;
                }
                else
                {
                    g_mergeSettings.page_mode = tmergePagemode.mpCustomize;

                    //解析这个字符串，将其转换成页码堆栈
                    parseCustomizePages(ref g_mergeSettings.customizePages, textBoxCustomizePages.Text);
                    if (!g_last_parse_customizepage_result)
                    {
                        MessageBox.Show("页码串格式错误,请修改后重试。",Program.program_title_name, MessageBoxButtons.OK);
                        return; //本次操作不开始合并任务执行
                    }
                }
                
                // Thread state is set up only after every check has passed. The list-editing
                // buttons and panel31 are then disabled, so rows and tasks can't be changed
                // through them while the merge runs.
                initThreadRunVars(TThreadType.ttMerge);


                buttonAddMergeFiles.Enabled = false;
                buttonAddMergeFilesByFolder.Enabled = false;
                buttonMoveMergeItemUp.Enabled = false;
                buttonMoveMergeItemDown.Enabled = false;
                buttonDeleteMergeFileItem.Enabled = false;

                panel31.Enabled = false;

                pictureBoxMergeBusy.Visible = true;

                startMergeThread();
            }
            else
            {
                //abort merge thread
                g_merge_threadAbortReq = true;

                // Setting g_merge_threadAbortReq only asks the running merge to stop. The button
                // is disabled, so further clicks do nothing.
                buttonStartMerge.Enabled = false;
            }
            
        }

        //打开输出文件所在的目录
        private void button13_Click(object sender, EventArgs e)
        {
            // A root-less path yields an empty directory and a drive root none, and nothing opens.
            string dirname = Path.GetDirectoryName(textBoxMergeDestFileName.Text.Trim());
            if (string.IsNullOrEmpty(dirname))
                return;
            if (!Directory.Exists(dirname))
                Directory.CreateDirectory(dirname);
            System.Diagnostics.Process.Start(dirname);
        }

        //
        //实现ListView的移动效果
        //
        private void ListViewUpMove<ArrayItemType>(ListViewEmbeddedControls.ListViewEx listView, ref ArrayList datalist)
        {
            // Moves the selected rows up one place, together with their entries in datalist.
            // datalist must hold one entry per row in the same order. Nothing happens when no row
            // is selected.
            if (listView.SelectedItems.Count == 0)
                return;

            listView.BeginUpdate();

            // If the first selected row is already at the top, the whole selection stays put, so
            // the selected block keeps its shape.
            if (listView.SelectedItems[0].Index > 0)
            {
                // Selected rows come in ascending index order, so each row swaps with the row
                // above only after any selected row above it has moved. Example: with rows 2 and 3
                // selected, row 2 goes to 1, then row 3 goes to 2.
                foreach (ListViewItem selitem in listView.SelectedItems)
                {
                    int insertIndex = selitem.Index;
                    listView.Items.RemoveAt(insertIndex);
                    listView.Items.Insert(insertIndex - 1, selitem);

                    // The entry is cast to ArrayItemType before it is reinserted, so an entry of
                    // another type throws InvalidCastException.
                    ArrayItemType o = (ArrayItemType)datalist[insertIndex];
                    datalist.RemoveAt(insertIndex);
                    datalist.Insert(insertIndex - 1, o);

                    // The list view's own method is asked to move the column-1 embedded control
                    // along with the row.
                    listView.moveEmbeddedControl(1, selitem, 1);
                }
            }
            listView.EndUpdate();
            // Focus returns to the list, and the first selected row is focused and scrolled into
            // view.
            if (listView.Items.Count > 0 && listView.SelectedItems.Count > 0)
            {
                listView.Focus();
                listView.SelectedItems[0].Focused = true;
                listView.SelectedItems[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Mirror of ListViewUpMove that moves rows down one place. The move is skipped when the
        /// last selected row is already at the bottom.
        /// </summary>
        private void ListViewDownMove<ArrayItemType>(ListViewEmbeddedControls.ListViewEx listView, ref ArrayList datalist)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            listView.BeginUpdate();
            if (listView.SelectedItems[listView.SelectedItems.Count - 1].Index < listView.Items.Count-1)
            {
                // Working from the last selected row upward makes each row swap with an unselected
                // row below it. Example: with rows 1 and 2 of four selected, row 2 moves to 3
                // first, then row 1 moves to 2.
                for (int i = listView.SelectedItems.Count - 1; i >= 0; i--)
                {
                    ListViewItem selitem = listView.SelectedItems[i];
                    int insertIndex = selitem.Index;
                    listView.Items.RemoveAt(insertIndex);
                    listView.Items.Insert(insertIndex + 1, selitem);

                    ArrayItemType o = (ArrayItemType)datalist[insertIndex];
                    datalist.RemoveAt(insertIndex);
                    datalist.Insert(insertIndex + 1, o);

                    listView.moveEmbeddedControl(1, selitem, 1);

                }
            }
            listView.EndUpdate();
            if (listView.Items.Count > 0 && listView.SelectedItems.Count > 0)
            {
                listView.Focus();
                // The last selected row, the one nearest the bottom, gets focus and is scrolled
                // into view.
                listView.SelectedItems[listView.SelectedItems.Count - 1].Focused = true;
                listView.SelectedItems[listView.SelectedItems.Count - 1].EnsureVisible();
            }
        }

        //
        //process splitlist item move event
        //
        private void button5_Click(object sender, EventArgs e)
        {
            // Moves the selected split rows up one place, keeping m_splitTaskList aligned;
            // button6_Click moves them down.
            ListViewUpMove<threadTaskItem>(listViewSplit, ref m_splitTaskList);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            ListViewDownMove<threadTaskItem>(listViewSplit, ref m_splitTaskList);
        }


        /// <summary>
        /// The button images follow a number scheme: 2 on enter, 3 on press, 1 on leave or release,
        /// and 4 when disabled. The Enabled test keeps mouse events from replacing the disabled
        /// image.
        /// </summary>
        private void buttonAddSplitFilesByFolder_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll2;
        }

        private void buttonAddSplitFilesByFolder_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll1;
        }

        private void buttonAddSplitFilesByFolder_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll1;
        }

        private void buttonAddSplitFilesByFolder_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll3;
        }

        /// <summary>
        /// Because the mouse handlers skip disabled buttons, this handler alone restores the normal
        /// image when the button is enabled again.
        /// </summary>
        private void buttonAddSplitFilesByFolder_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll1;
            else
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_ll4;
        }

        //
        //描述分割页面
        //
        private void rdSplitSinglePage_CheckedChanged(object sender, EventArgs e)
        {
            // Each mode change clears an earlier parse failure. Only the interval and customize
            // modes can set the flag false again.
            g_last_parse_customizepage_result = true; //reset the custompage text status to default.

            if (rdSplitSinglePage.Checked)
            {
                g_splitsettings.split_page_mode = tsplitpagemode.spEveryPage;	
            }
            else if (rdSplitEventPage.Checked)
            {
                g_splitsettings.split_page_mode = tsplitpagemode.spEvenPage;
            }
            else if (rdSplitOddPage.Checked)
            {
                g_splitsettings.split_page_mode = tsplitpagemode.spOddPage;
            }
            else if (rdSplitSpecifyPage.Checked )
            {
                g_splitsettings.split_page_mode = tsplitpagemode.spSpecifyInterval;
                // An empty, non-numeric or zero interval fails like a bad page string, so the split
                // is refused.
                if (!int.TryParse(textBoxSplitSpecifyPage.Text, out g_splitsettings.split_page_interval) || g_splitsettings.split_page_interval < 1)
                    g_last_parse_customizepage_result = false;
            }
            else if (rdSplitCustomizePage.Checked)
            {
                // The custom page text is parsed as soon as this mode is chosen, into
                // g_splitsettings.customizePages, and the parse sets the shared result flag.
                g_splitsettings.split_page_mode = tsplitpagemode.spCustomize;
                //分析页面，获取页面清单
                parseCustomizePages(ref g_splitsettings.customizePages, textBoxSplitCustomizePage.Text);
            }
            // Each text box is enabled only while its own mode is selected.
            textBoxSplitSpecifyPage.Enabled = rdSplitSpecifyPage.Checked;
            textBoxSplitCustomizePage.Enabled = rdSplitCustomizePage.Checked;
        }

        private void textBoxSplitSpecifyPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Keys outside '0' to '9' (0x30 to 0x39) are swallowed, except backspace (8). The
                // interval is still checked with TryParse when its mode is chosen.
                int key = e.KeyChar;
                if ((key < 0x30) || (key > 0x39))
                {
                    if (key != 8)
                        e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        //解析用户输入的页码字符串
        internal static void parseCustomizePages(ref ArrayList customizePages, string pagestext)
        {
            // Parses the page text into customizePages, one tpagesitem per group. Groups are split
            // on ';' or the full-width '；', items on ',' or '，', and ranges on '-' or '－'.
            // Example: "1-3;5,7-9" gives {1,3}, then a group with start and end -1 whose subPages
            // hold {5,5} and {7,9}.
            string[] parts1 = pagestext.Split(new Char[] { ';', '；' });
            // The method is static, so the flag it writes is static too and shared by the merge
            // and split tabs. Callers read it right after the call.
            g_last_parse_customizepage_result = true; //reset the custompage text status to default.

            // The list is cleared before parsing, so after a failure it holds only the groups
            // parsed before the error.
            customizePages.Clear();
            // Page numbers above 99999 are clamped down to it. Lower values, including reversed
            // ranges such as 9-3, are stored as given.
            int maxpage = 99999;
            try
            {
                foreach (string part in parts1)
                {
                    // Empty groups, as from "1;;2" or a trailing ';', are skipped.
                    if (part == "") continue;
                    string[] parts2 = part.Split(new Char[] { ',', '，' });

                    int singleStartIndex;
                    tpagesitem item = new tpagesitem();
                    item.startIndex = 0;
                    item.endIndex = 0;
                    item.subPages = null;

                    // A group with a comma becomes a container: start and end are -1 and its pages
                    // go into subPages. A group without one stores its page or range directly,
                    // with subPages null. "1," still becomes a container with one entry, because
                    // Split returns two parts.
                    if (parts2.Length > 1)
                    {
                        item.startIndex = -1;
                        item.endIndex = -1;
                        item.subPages = new ArrayList();
                    }
                    foreach (string part2 in parts2)
                    {
                        if (part2 == "") continue;
                        if ((!part2.Contains("-") && (!part2.Contains("－"))))
                        {
                            // Whitespace-only items such as " " are skipped.
                            if (part2.Trim() == "")
                                continue;

                            // int.Parse throws on text that isn't a whole number or that overflows
                            // int. The catch below then fails the whole parse.
                            singleStartIndex = int.Parse(part2.Trim());
                            if (singleStartIndex > maxpage)
                                singleStartIndex = maxpage;

                            if (parts2.Length > 1)
                            {
                                item.subPages.Add(new tpagesitem { startIndex = singleStartIndex, endIndex = singleStartIndex, subPages = null });
                            }
                            else
                            {
                                item.startIndex = singleStartIndex;
                                item.endIndex = singleStartIndex;
                            }
                        }
                        else //page-page
                        {
                            // "2-" splits into "2" and "", and int.Parse("") throws, failing the
                            // parse. A leading sign as in "-5" fails the same way.
                            string[] parts3 = part2.Split(new Char[] { '-', '－' });

                            if (parts3.Length != 2)
                            {
                                // An item such as "1-2-3" has three parts. The user is told, the
                                // flag goes false, and parsing continues with that item dropped.
                                g_last_parse_customizepage_result = false;
                                MessageBox.Show("页码串格式错误：\n" + part2, Program.program_title_name, MessageBoxButtons.OK);
                                continue;
                            }
                            singleStartIndex = int.Parse(parts3[0].Trim());
                            if (singleStartIndex > maxpage)
                                singleStartIndex = maxpage;

                            int singleEndIndex = int.Parse(parts3[1].Trim());
                            if (singleEndIndex > maxpage)
                                singleEndIndex = maxpage;

                            if (parts2.Length > 1)
                            {
                                item.subPages.Add(new tpagesitem { startIndex = singleStartIndex, endIndex = singleEndIndex, subPages = null });
                            }
                            else
                            {
                                item.startIndex = singleStartIndex;
                                item.endIndex = singleEndIndex;
                            }
                        }
                    }
                    // The group is added even when some of its items were dropped.
                    customizePages.Add(item);
                }
            }
            catch
            {
                // Any exception stops parsing at that point. The failure is only logged, with no
                // message box.
                g_last_parse_customizepage_result = false;
                Logger.info("parseCustomizePages(),parse pages text failed.");
            }

            //没有数据的情况,选择的是不合适的页码设置方法
            //情况1：customizePages.count==0
            if(g_last_parse_customizepage_result)
            { 
                // A successful parse still fails when it produced nothing usable. That covers no
                // groups at all, as for empty text, and a single container group with no pages, as
                // for ",".
                bool invalidPage = false;
                if (customizePages.Count == 1)
                {
                    tpagesitem item = (tpagesitem)customizePages[0];
                    if ((item.startIndex == -1) &&
                        (item.endIndex == -1))
                    {
                        if (item.subPages == null || item.subPages.Count == 0)
                            invalidPage = true;
                    }
                }
                if (customizePages.Count == 0 | invalidPage)
                {
                    g_last_parse_customizepage_result = false;
                }
                Logger.info("parseCustomizePages(),no page specified.");
            }
        }

        //注册按钮触发
        private void button10_Click(object sender, EventArgs e)
        {
            // Shows the registration form modally. If Program.versionType is true once it closes,
            // the buy and register buttons and button4 and button5 are hidden.
            registerform regform = new registerform();
            regform.ShowDialog(this);
            if (Program.versionType) 
            {
                buttonBuy.Visible = false;
                buttonRegister.Visible = false;
                button4.Visible = false;
                button5.Visible = false;
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Starts the browser executable with a fixed purchase page address; button4_Click does
            // the same.
            System.Diagnostics.Process.Start(@"iexplore.exe",@"http://url.vendor.example/software/pdfmerger/1/buy/");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"iexplore.exe", @"http://url.vendor.example/software/pdfmerger/1/buy/");
        }

		/// <summary>
		/// These image swaps skip the Enabled test that the other buttons use.
		/// </summary>
		private void button5_MouseDown(object sender, MouseEventArgs e)
		{
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_reg3;
		}

		private void button5_MouseEnter(object sender, EventArgs e)
		{
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_reg2;
		}

		private void button5_MouseLeave(object sender, EventArgs e)
		{
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_reg1;
		}

		private void button5_MouseUp(object sender, MouseEventArgs e)
		{
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_reg1;
		}

        private void button4_MouseDown(object sender, MouseEventArgs e)
		{
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_login3;
		}

        private void button4_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_login2;
        }

        private void button4_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_login1;
        }

        private void button4_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_login1;
        }

        /// <summary>
        /// Opens a fixed help page in the browser; label28_Click opens the about page the same way.
        /// </summary>
        private void label23_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"iexplore.exe", @"http://url.vendor.example/software/pdfmerger/1/help/");
        }

        private void label28_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"iexplore.exe", @"http://url.vendor.example/software/pdfmerger/1/about/");
        }

        private void buttonMoveUpSplitItem_MouseDown(object sender, MouseEventArgs e)
        {
            if ( (sender as Button).Enabled)
			(sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up3;
        }

        private void buttonMoveUpSplitItem_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up2;
        }

        private void buttonMoveUpSplitItem_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up1;
        }

        private void buttonMoveUpSplitItem_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up1;
        }

        private void buttonMoveUpSplitItem_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up1;
            else
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_up4;
        }

        private void buttonMoveDownSplitItem_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down3;
        }

        private void buttonMoveDownSplitItem_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down2;
        }

        private void buttonMoveDownSplitItem_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down1;
        }

        private void buttonMoveDownSplitItem_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down1;
        }

        private void buttonMoveDownSplitItem_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down1;
            else
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_down4;
        }

        private void buttonDeleteSplitItem_MouseDown(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del3;
        }

        private void buttonDeleteSplitItem_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del2;
        }

        private void buttonDeleteSplitItem_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del1;
        }

        private void buttonDeleteSplitItem_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del1;
        }

        private void buttonDeleteSplitItem_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del1;
            else
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_del4;
        }

        /// <summary>
        /// Opens the merge settings form modally.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            mergeSettingForm mfrm = new mergeSettingForm();
            mfrm.ShowDialog(this);
        }
        
		private void closebtn_MouseDown(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.close_3;
		}

		private void closebtn_MouseEnter(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.close_2;

		}

		private void closebtn_MouseLeave(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.close_1;
		}

		private void closebtn_MouseUp(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.close_1;
		}

		private void minbtn_MouseDown(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.zxh_3;

		}

		private void minbtn_MouseEnter(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.zxh_2;
            
		}

		private void minbtn_MouseLeave(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.zxh_1;
		}

		private void minbtn_MouseUp(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.zxh_1;
		}

		private void button22_MouseDown(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gssz3;
		}

		private void button22_MouseEnter(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gssz2;

		}

		private void button22_MouseLeave(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gssz1;
		}

		private void button22_MouseUp(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gssz1;
		}

		private void button21_MouseDown(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gzsz3;
		}

		private void button21_MouseEnter(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gzsz2;

		}

		private void button21_MouseLeave(object sender, EventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gzsz1;
		}

		private void button21_MouseUp(object sender, MouseEventArgs e)
		{
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_gzsz1;
		}

        private void button21_Click(object sender, EventArgs e)
        {
            // Opens the split settings form modally.
            splitSettingForm fm = new splitSettingForm();
            fm.ShowDialog(this);
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // The custom pages box is editable only while custom mode is selected.
            textBoxCustomizePages.Enabled = radioButtonCustomizePages.Checked;
        }

        /// <summary>
        /// After confirmation, each selected row loses its embedded progress control, then its task
        /// item, then the row itself.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("将取消选定的转换项。", this.Text, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    //这里只在用户确认的情况下才删除文件
                    //先删除所有的控件
                    listViewMerge.BeginUpdate();

                    foreach (ListViewItem lvitem in listViewMerge.SelectedItems)
                    {
                        //使用ListView封装的控件移除函数
                        listViewMerge.RemoveEmbeddedControl(listViewMerge.GetEmbeddedControl(1, lvitem));
                        // The task is removed by the row's current Index before the row itself is
                        // removed, because a removed row's Index no longer points into the list.
                        // Rows and tasks share positions, so this drops the matching task.
                        m_mergeTaskList.RemoveAt(lvitem.Index); //联动的数据也需要删除, 不删除的话，存在多线程的时候操作就无法检查页面列表是否为空，就会启动空操作。
                        lvitem.Remove();
                    }
                    listViewMerge.EndUpdate();
                    buttonStartMerge.Enabled = (listViewMerge.Items.Count > 0);
                }
                catch (Exception fe)
                {
                    // Any failure is logged and its full text shown in a message box.
                    Logger.error(fe.ToString());
                    System.Windows.Forms.MessageBox.Show(fe.ToString(), this.Text);
                }
            }
        }


        /// <summary>
        /// Split-list counterpart of button16_Click, removing rows and their m_splitTaskList
        /// entries.
        /// </summary>
        private void buttonDeleteSplitItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("将取消选定的转换项。", this.Text, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    //这里只在用户确认的情况下才删除文件
                    //先删除所有的控件
                    listViewSplit.BeginUpdate();

                    foreach (ListViewItem lvitem in listViewSplit.SelectedItems)
                    {
                        //使用ListView封装的控件移除函数
                        listViewSplit.RemoveEmbeddedControl(listViewSplit.GetEmbeddedControl(1, lvitem));
                        // As in the merge list, the task goes first, while the row's Index still
                        // gives its position.
                        m_splitTaskList.RemoveAt(lvitem.Index); //联动的数据也需要删除, 不删除的话，存在多线程的时候操作就无法检查页面列表是否为空，就会启动空操作。
                        lvitem.Remove();
                    }
                    listViewSplit.EndUpdate();
                    buttonStartSplit.Enabled = (listViewSplit.Items.Count > 0);
                }
                catch (Exception fe)
                {
                    Logger.error(fe.ToString());
                    System.Windows.Forms.MessageBox.Show(fe.ToString(), this.Text);
                }
            }
        }

        private void minbtn_Click(object sender, EventArgs e)
        {
            // Minimizes the main window.
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Sets the merge destination file text from a save dialog; Cancel leaves it unchanged.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter ="(*.pdf)|*.pdf" ;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                textBoxMergeDestFileName.Text = sfd.FileName;
            }
        }

        private void button11_MouseDown(object sender, MouseEventArgs e)
        {
            // Same image scheme as the other buttons, using the btn_sll set.
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll3;
            
        }

        private void button11_MouseEnter(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll2;
            
        }

        private void button11_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll1;
            
        }

        private void button11_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll1;
            
        }

        private void button11_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as Button).Enabled)
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll1;
            else
                (sender as Button).BackgroundImage = global::pdfsm.Properties.Resources.btn_sll4;
        }
    }
}
