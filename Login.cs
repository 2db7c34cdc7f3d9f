/*
 * Checks the typed startup password against the record with ID 1 in collection opekkmkfsf of the
 * database from `Form1.OpenDatabase`. On a match it sets `DialogResult` to OK, which closes a
 * modally shown dialog with that result; otherwise it shows an error and the dialog stays open.
 */
using LiteDB;
using System;
using System.Windows.Forms;

namespace 服务器批量管理工具
{
    /// <summary>
    /// 启动密码：输入正确才打开主窗口
    /// </summary>
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (LiteDatabase db = Form1.OpenDatabase())
            {
                BootPassword boot = db.GetCollection<BootPassword>("opekkmkfsf").FindById(1);
                // With no stored record the comparison is skipped, so every entry is rejected.
                if (boot != null && boot.password == (string)Form1.GetControlText(txtPassword))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }
            }
            Form1.ShowMessage("启动密码错误");
        }
    }
}
