/*
 * Downloads a JSON config from the `UpdateUrl` app setting and compares its `Virsion` with this
 * assembly's version. If the config is newer, it shows a message, and when `UpdateWay` is 1 it
 * also closes the given form.
 */
using Newtonsoft.Json;
using softwareUpdate.Models;
using System;
using System.Configuration;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace 服务器批量管理工具.Update
{
    /// <summary>
    /// 检查更新：从 UpdateUrl 读取更新服务的软件配置，版本比本程序新时提示
    /// </summary>
    public class Update
    {
        public static void SoftwareUpdate(Form form)
        {
            SofwareConfig config;
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    config = JsonConvert.DeserializeObject<SofwareConfig>(client.DownloadString(ConfigurationManager.AppSettings["UpdateUrl"]));
                // `new Version` needs at least major.minor. Network, JSON, null-config and
                // version-format errors all land in the catch below, so the check ends without a
                // message.
                if (new Version(config.Virsion) <= typeof(Update).Assembly.GetName().Version)
                    return;
            }
            catch (Exception)
            {
                return; // 更新服务不可用，不打扰使用
            }

            if (config.UpdateWay != 1)
            {
                MessageBox.Show("发现新版本 " + config.Virsion + "，请及时更新。");
                return;
            }
            MessageBox.Show("发现新版本 " + config.Virsion + "，此版本必须更新，程序将关闭。");
            // `Invoke` runs `Close` on the form's UI thread, so this method can be called from a
            // worker thread.
            form.Invoke(new Action(form.Close));
        }
    }
}
