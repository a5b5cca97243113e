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
            dlg.InitialDirectory = System.IO.Path.GetDirectoryName(textBox1.Text.Trim());

            if( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox1.Text = dlg.FileName;
                panelRegCodeError.Visible = true;
            }

        }

       private void button6_Click_1(object sender, EventArgs e)
       {
           string path = System.IO.Path.GetDirectoryName(textBox1.Text.Trim());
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
