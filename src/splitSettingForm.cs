/*
 * Edits the split-output document info in mainform.g_splitsettings: whether to keep the source
 * file's info, and otherwise the title, author, subject and keywords to use. The constructor loads
 * these values. OK writes all of them back trimmed, and Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// 分割输出文件的文档信息设置
    /// </summary>
    public partial class splitSettingForm : Form
    {
        public splitSettingForm()
        {
            InitializeComponent();
            checkBoxKeepOriginalInfo.Checked = mainform.g_splitsettings.keepOriginalInfo;
            textBoxTitle.Text = mainform.g_splitsettings.pageInfoItems.Title;
            textBoxAuthor.Text = mainform.g_splitsettings.pageInfoItems.Author;
            textBoxSubject.Text = mainform.g_splitsettings.pageInfoItems.Subject;
            textBoxKeywords.Text = mainform.g_splitsettings.pageInfoItems.Keywords;
            // Setting Checked to false, its starting value, raises no CheckedChanged, so the panel
            // state is synced by this direct call.
            checkBoxKeepOriginalInfo_CheckedChanged(null, null);
        }

        private void checkBoxKeepOriginalInfo_CheckedChanged(object sender, EventArgs e)
        {
            panelInfo.Enabled = !checkBoxKeepOriginalInfo.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The typed fields are saved even while the panel is disabled, so they come back when
            // the box is unchecked.
            mainform.g_splitsettings.keepOriginalInfo = checkBoxKeepOriginalInfo.Checked;
            mainform.g_splitsettings.pageInfoItems.Title = textBoxTitle.Text.Trim();
            mainform.g_splitsettings.pageInfoItems.Author = textBoxAuthor.Text.Trim();
            mainform.g_splitsettings.pageInfoItems.Subject = textBoxSubject.Text.Trim();
            mainform.g_splitsettings.pageInfoItems.Keywords = textBoxKeywords.Text.Trim();
        }
    }
}
