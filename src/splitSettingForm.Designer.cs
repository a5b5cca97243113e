namespace pdfsm
{
    partial class splitSettingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.checkBoxKeepOriginalInfo = new System.Windows.Forms.CheckBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxKeepOriginalInfo
            // 
            this.checkBoxKeepOriginalInfo.AutoSize = true;
            this.checkBoxKeepOriginalInfo.Location = new System.Drawing.Point(12, 12);
            this.checkBoxKeepOriginalInfo.Text = "保留源文件的文档信息";
            this.checkBoxKeepOriginalInfo.CheckedChanged += new System.EventHandler(this.checkBoxKeepOriginalInfo_CheckedChanged);
            // 
            // panelInfo
            // 
            this.panelInfo.Location = new System.Drawing.Point(0, 36);
            this.panelInfo.Size = new System.Drawing.Size(340, 124);
            this.panelInfo.Controls.Add(this.labelTitle);
            this.panelInfo.Controls.Add(this.textBoxTitle);
            this.panelInfo.Controls.Add(this.labelAuthor);
            this.panelInfo.Controls.Add(this.textBoxAuthor);
            this.panelInfo.Controls.Add(this.labelSubject);
            this.panelInfo.Controls.Add(this.textBoxSubject);
            this.panelInfo.Controls.Add(this.labelKeywords);
            this.panelInfo.Controls.Add(this.textBoxKeywords);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 15);
            this.labelTitle.Text = "标题：";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(80, 12);
            this.textBoxTitle.Size = new System.Drawing.Size(240, 21);
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Location = new System.Drawing.Point(12, 43);
            this.labelAuthor.Text = "作者：";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Location = new System.Drawing.Point(80, 40);
            this.textBoxAuthor.Size = new System.Drawing.Size(240, 21);
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new System.Drawing.Point(12, 71);
            this.labelSubject.Text = "主题：";
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.Location = new System.Drawing.Point(80, 68);
            this.textBoxSubject.Size = new System.Drawing.Size(240, 21);
            // 
            // labelKeywords
            // 
            this.labelKeywords.AutoSize = true;
            this.labelKeywords.Location = new System.Drawing.Point(12, 99);
            this.labelKeywords.Text = "关键字：";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Location = new System.Drawing.Point(80, 96);
            this.textBoxKeywords.Size = new System.Drawing.Size(240, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(164, 172);
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 172);
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.Text = "取消";
            // 
            // splitSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(336, 209);
            this.Controls.Add(this.checkBoxKeepOriginalInfo);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文档信息设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxKeepOriginalInfo;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.TextBox textBoxAuthor;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.TextBox textBoxKeywords;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
