/*
 * Shows this machine's code from CSoftReg and checks a typed registration code against the code
 * derived from it. A match stores the code in appSettings.g_appSettings, saves set.ini, sets
 * Program.versionType and closes the form; otherwise the form stays open.
 */
using System;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// 注册窗口：显示本机机器码，输入注册码
    /// </summary>
    public partial class registerform : Form
    {
        public registerform()
        {
            InitializeComponent();
            this.Text = Program.program_title_name + " 注册";
            this.textBoxMachineCode.Text = new CSoftReg().getMachineCodes();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            CSoftReg softreg = new CSoftReg();
            string code = textBoxRegCode.Text.Trim();
            // The machine code is computed again instead of read from the text box. The comparison
            // is exact and case-sensitive.
            if (code != "" && code == softreg.getRegisterCodes(softreg.getMachineCodes()))
            {
                appSettings.g_appSettings.registerCode = code;
                appSettings.g_appSettings.write();
                Program.versionType = true;
                MessageBox.Show("注册成功，感谢您的支持！", this.Text);
                Close();
            }
            else
            {
                MessageBox.Show("注册码错误，请检查后重试。", this.Text);
            }
        }
    }
}
