/*
 * Edits the title, author, subject and keywords that mainform.g_mergeSettings.pageInfoItems holds
 * for the merged file. The constructor copies the current values into the text boxes. Only OK
 * writes them back, so Cancel leaves the shared settings unchanged.
 */
using System;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// 合并输出文件的文档信息设置
    /// </summary>
    public partial class mergeSettingForm : Form
    {
        public mergeSettingForm()
        {
            InitializeComponent();
            textBoxTitle.Text = mainform.g_mergeSettings.pageInfoItems.Title;
            textBoxAuthor.Text = mainform.g_mergeSettings.pageInfoItems.Author;
            textBoxSubject.Text = mainform.g_mergeSettings.pageInfoItems.Subject;
            textBoxKeywords.Text = mainform.g_mergeSettings.pageInfoItems.Keywords;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trimming turns a field of only spaces into "".
            mainform.g_mergeSettings.pageInfoItems.Title = textBoxTitle.Text.Trim();
            mainform.g_mergeSettings.pageInfoItems.Author = textBoxAuthor.Text.Trim();
            mainform.g_mergeSettings.pageInfoItems.Subject = textBoxSubject.Text.Trim();
            mainform.g_mergeSettings.pageInfoItems.Keywords = textBoxKeywords.Text.Trim();
        }
    }
}
