// 替身：Windows 远程桌面 ActiveX 控件（mstscax.dll 的 AxMSTSCLib / MSTSCLib 互操作程序集）。
// 这里没有真正的远程桌面：只保存程序设置的值，Connect() 记下并打印要连接的服务器。
using System;
using System.Reflection;
using System.Windows.Forms;

namespace MSTSCLib
{
    public interface IMsRdpClientAdvancedSettings
    {
        int RDPPort { get; set; }
        string ClearTextPassword { set; }
        bool RedirectSmartCards { get; set; }
        bool RedirectDrives { get; set; }
    }

    public interface IMsRdpClientAdvancedSettings8 : IMsRdpClientAdvancedSettings
    {
        bool EnableCredSspSupport { get; set; }
        bool RedirectClipboard { get; set; }
    }

    public interface IMsRdpClientNonScriptable5
    {
        bool PromptForCredentials { get; set; }
    }
}

namespace AxMSTSCLib
{
    using MSTSCLib;

    public class AxMsRdpClient9NotSafeForScripting : AxHost
    {
        class Settings : IMsRdpClientAdvancedSettings8, IMsRdpClientNonScriptable5
        {
            public int RDPPort { get; set; }
            public string ClearTextPassword { get; set; }
            public bool RedirectSmartCards { get; set; }
            public bool RedirectDrives { get; set; }
            public bool EnableCredSspSupport { get; set; }
            public bool RedirectClipboard { get; set; }
            public bool PromptForCredentials { get; set; }
        }

        static readonly FieldInfo Instance = typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic);
        readonly Settings settings = new Settings();

        public AxMsRdpClient9NotSafeForScripting() : base("8b918b82-7985-4c24-89df-c33ad2bbfbcd") { }

        public string Server { get; set; }
        public string UserName { get; set; }
        public int ColorDepth { get; set; }
        public bool FullScreen { get; set; }
        public string ConnectingText { get; set; }
        public IMsRdpClientAdvancedSettings AdvancedSettings2 => settings;
        public IMsRdpClientAdvancedSettings8 AdvancedSettings9 => settings;
        /// <summary>最近一次 Connect() 连接的目标</summary>
        public string Connected { get; private set; }

        public void Connect()
        {
            Connected = Server + ":" + settings.RDPPort + " " + UserName;
            Console.WriteLine("远程桌面替身：连接 " + Connected);
        }

        /// <summary>
        /// Unlike the real AxHost, which creates the ActiveX control and its window here, this
        /// override never calls the base method, so no window handle or COM object exists; it only
        /// points AxHost's private instance field at the settings object.
        /// </summary>
        protected override void CreateHandle() => Instance.SetValue(this, settings);

        protected override void Dispose(bool disposing)
        {
            Instance.SetValue(this, null);
            base.Dispose(disposing);
        }
    }
}
