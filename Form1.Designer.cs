using System.Drawing;
using System.Windows.Forms;

namespace 服务器批量管理工具
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.lblIp = new Label();
            this.txtIp = new TextBox();
            this.lblPort = new Label();
            this.txtPort = new TextBox();
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblRemark = new Label();
            this.txtRemark = new TextBox();
            this.btnAdd = new Button();
            this.dgvServers = new DataGridView();
            this.colIp = new DataGridViewTextBoxColumn();
            this.colPort = new DataGridViewTextBoxColumn();
            this.colUserName = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.chkRedirectDrives = new CheckBox();
            this.grpSize = new GroupBox();
            this.rdoMax = new RadioButton();
            this.rdoCustom = new RadioButton();
            this.numWidth = new NumericUpDown();
            this.numHeight = new NumericUpDown();
            this.grpOpenWay = new GroupBox();
            this.rdoInside = new RadioButton();
            this.rdoSystem = new RadioButton();
            this.btnSaveConfig = new Button();
            this.lblBootPassword = new Label();
            this.txtBootPassword = new TextBox();
            this.btnBootPassword = new Button();
            this.btnConnect = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServers)).BeginInit();
            this.grpSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.grpOpenWay.SuspendLayout();
            this.SuspendLayout();
            // 
            // 添加服务器
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new Point(12, 17);
            this.lblIp.Text = "IP";
            this.txtIp.Location = new Point(32, 13);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new Size(110, 21);
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(150, 17);
            this.lblPort.Text = "端口";
            this.txtPort.Location = new Point(185, 13);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(50, 21);
            this.txtPort.Text = "3389";
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(243, 17);
            this.lblUserName.Text = "用户名";
            this.txtUserName.Location = new Point(290, 13);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(100, 21);
            this.txtUserName.Text = "administrator";
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(398, 17);
            this.lblPassword.Text = "密码";
            this.txtPassword.Location = new Point(433, 13);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(100, 21);
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new Point(541, 17);
            this.lblRemark.Text = "备注";
            this.txtRemark.Location = new Point(576, 13);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(120, 21);
            this.btnAdd.Location = new Point(704, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvServers
            // 
            this.dgvServers.AllowUserToAddRows = false;
            this.dgvServers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvServers.Columns.AddRange(new DataGridViewColumn[] { this.colIp, this.colPort, this.colUserName, this.colRemark });
            this.dgvServers.Location = new Point(12, 44);
            this.dgvServers.Name = "dgvServers";
            this.dgvServers.ReadOnly = true;
            this.dgvServers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvServers.Size = new Size(767, 300);
            this.colIp.DataPropertyName = "IP";
            this.colIp.HeaderText = "IP";
            this.colPort.DataPropertyName = "Port";
            this.colPort.HeaderText = "端口";
            this.colUserName.DataPropertyName = "UserName";
            this.colUserName.HeaderText = "用户名";
            this.colRemark.DataPropertyName = "Remark";
            this.colRemark.HeaderText = "备注";
            // 
            // 设置
            // 
            this.chkRedirectDrives.AutoSize = true;
            this.chkRedirectDrives.Location = new Point(12, 372);
            this.chkRedirectDrives.Name = "chkRedirectDrives";
            this.chkRedirectDrives.Text = "重定向本地磁盘";
            this.grpSize.Controls.Add(this.rdoMax);
            this.grpSize.Controls.Add(this.rdoCustom);
            this.grpSize.Controls.Add(this.numWidth);
            this.grpSize.Controls.Add(this.numHeight);
            this.grpSize.Location = new Point(130, 352);
            this.grpSize.Size = new Size(340, 50);
            this.grpSize.Text = "窗口大小";
            this.rdoMax.Size = new Size(75, 20);
            this.rdoMax.Checked = true;
            this.rdoMax.Location = new Point(10, 20);
            this.rdoMax.Name = "rdoMax";
            this.rdoMax.Text = "最大化";
            this.rdoCustom.Size = new Size(80, 20);
            this.rdoCustom.Location = new Point(90, 20);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Text = "宽 × 高";
            this.numWidth.Location = new Point(175, 18);
            this.numWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(75, 21);
            this.numWidth.Value = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numHeight.Location = new Point(255, 18);
            this.numHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new Size(75, 21);
            this.numHeight.Value = new decimal(new int[] { 768, 0, 0, 0 });
            this.grpOpenWay.Controls.Add(this.rdoInside);
            this.grpOpenWay.Controls.Add(this.rdoSystem);
            this.grpOpenWay.Location = new Point(480, 352);
            this.grpOpenWay.Size = new Size(218, 50);
            this.grpOpenWay.Text = "打开方式";
            this.rdoInside.Size = new Size(80, 20);
            this.rdoInside.Checked = true;
            this.rdoInside.Location = new Point(10, 20);
            this.rdoInside.Name = "rdoInside";
            this.rdoInside.Text = "程序内";
            this.rdoSystem.Size = new Size(110, 20);
            this.rdoSystem.Location = new Point(95, 20);
            this.rdoSystem.Name = "rdoSystem";
            this.rdoSystem.Text = "系统远程桌面";
            this.btnSaveConfig.Location = new Point(704, 366);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new Size(75, 23);
            this.btnSaveConfig.Text = "保存设置";
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // 启动密码、连接
            // 
            this.lblBootPassword.AutoSize = true;
            this.lblBootPassword.Location = new Point(12, 421);
            this.lblBootPassword.Text = "启动密码";
            this.txtBootPassword.Location = new Point(72, 417);
            this.txtBootPassword.Name = "txtBootPassword";
            this.txtBootPassword.PasswordChar = '*';
            this.txtBootPassword.Size = new Size(120, 21);
            this.btnBootPassword.Location = new Point(200, 416);
            this.btnBootPassword.Name = "btnBootPassword";
            this.btnBootPassword.Size = new Size(140, 23);
            this.btnBootPassword.Text = "设置（留空为清除）";
            this.btnBootPassword.Click += new System.EventHandler(this.btnBootPassword_Click);
            this.btnConnect.Location = new Point(704, 416);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(75, 23);
            this.btnConnect.Text = "连接";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // Form1
            // 
            this.ClientSize = new Size(791, 451);
            this.Controls.AddRange(new Control[] { this.lblIp, this.txtIp, this.lblPort, this.txtPort, this.lblUserName, this.txtUserName, this.lblPassword, this.txtPassword, this.lblRemark, this.txtRemark, this.btnAdd, this.dgvServers, this.chkRedirectDrives, this.grpSize, this.grpOpenWay, this.btnSaveConfig, this.lblBootPassword, this.txtBootPassword, this.btnBootPassword, this.btnConnect });
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "服务器批量管理工具";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServers)).EndInit();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.grpOpenWay.ResumeLayout(false);
            this.grpOpenWay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblIp, lblPort, lblUserName, lblPassword, lblRemark, lblBootPassword;
        internal TextBox txtIp, txtPort, txtUserName, txtPassword, txtRemark, txtBootPassword;
        internal Button btnAdd, btnSaveConfig, btnBootPassword, btnConnect;
        internal DataGridView dgvServers;
        private DataGridViewTextBoxColumn colIp, colPort, colUserName, colRemark;
        internal CheckBox chkRedirectDrives;
        private GroupBox grpSize, grpOpenWay;
        internal RadioButton rdoMax, rdoCustom, rdoInside, rdoSystem;
        internal NumericUpDown numWidth, numHeight;
    }
}
