using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using LiteDB;
using Newtonsoft.Json;
using System.Linq.Expressions;
using 服务器批量管理工具;

namespace Launcher
{
    static class StartupController
    {
        /// <summary>
        /// Holds the form passed to Application.Run. It stays null when login is cancelled or
        /// fails.
        /// </summary>
        internal static Form mainForm;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The database stays open until Application.Run returns, and it is disposed in finally
            // even if startup throws.
            LiteDatabase db = Form1.OpenDatabase();

            try
            {
                ILiteCollection<BootPassword> bootPasswords = db.GetCollection<BootPassword>("opekkmkfsf");
                BootPassword bootPassword = bootPasswords.Find(p => p.ID == 1).SingleOrDefault();

                // A missing record, a null password or an empty password all mean there is no boot
                // password, and the app starts without asking.
                if (bootPassword == null || bootPassword.password == null || bootPassword.password == "")
                {
                    mainForm = new Form1();
                    Application.Run(mainForm);
                    return;
                }

                Login form = new Login();
                form.ShowDialog();

                // Closing the dialog without a correct password ends Main without starting the
                // app.
                if (form.DialogResult == DialogResult.OK)
                {
                    mainForm = new Form1();
                    Application.Run(mainForm);
                }
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }
    }
}
