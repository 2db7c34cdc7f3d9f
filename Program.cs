using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using LiteDB;
using Newtonsoft.Json;
using System.Linq.Expressions;
using 服务器批量管理工具;

namespace Launcher
{
    static class StartupController
    {
        internal static object mainForm;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LiteDatabase m = Form1.OpenDatabase();

            try
            {
                ILiteCollection<BootPassword> a = m.GetCollection<BootPassword>("opekkmkfsf");
                BootPassword n = a.Find(p => p.ID == 1).SingleOrDefault();

                if (n == null || n.password == null || n.password == "")
                {
                    mainForm = new Form1();
                    Application.Run((Form)mainForm);
                    return;
                }

                Login form = new Login();
                form.ShowDialog();

                if (form.DialogResult == DialogResult.OK)
                {
                    mainForm = new Form1();
                    Application.Run((Form)mainForm);
                }
            }
            finally
            {
                if (m != null)
                    ((IDisposable)m).Dispose();
            }
        }
    }
}
