using System.Drawing;
using System.Windows.Forms;

namespace 服务器批量管理工具
{
    partial class Login
    {
        private void InitializeComponent()
        {
            this.txtPassword = new TextBox();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(12, 14);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 21);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(198, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(285, 48);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请输入启动密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal TextBox txtPassword;
        internal Button btnOk;
    }
}
