/*
 * Models the settings of a Remote Desktop .rdp file and writes them with `Save`. Each setting is
 * one line of the form name:type:value, where i marks an integer, s a string and b a hex-encoded
 * binary value. Callers fill the properties and then call `Save` with a path.
 */
using System.Drawing;
using System.IO;

namespace 服务器批量管理工具.Utilty
{
    /// <summary>
    /// 远程桌面连接文件（.rdp）：每项设置一行“名称:类型:值”
    /// </summary>
    public class RDPFile
    {
        /// <summary>
        /// Enum values are written as their numbers, not names, so BPP32 is written as "session
        /// bpp:i:32". `KeyboardHooks` and `AudioModes` write 0, 1 and 2 in declaration order.
        /// </summary>
        public enum SessionBPPs { BPP8 = 8, BPP15 = 15, BPP16 = 16, BPP24 = 24, BPP32 = 32 }
        public enum KeyboardHooks { OnTheLocalComputer, OnTheRemoteComputer, InFullScreenMode }
        public enum AudioModes { BringToThisComputer, LeaveAtRemoteComputer, DoNotPlay }

        /// <summary>
        /// 窗口位置（winposstr）：状态和窗口矩形
        /// </summary>
        public class WindowsPosition
        {
            public int WinState { get; set; }
            public Rectangle Rect { get; set; }

            public override string ToString()
            {
                // Writes six comma-separated numbers: a leading 0, then state, left, top, right,
                // bottom. For example, WinState 1 with `Rectangle(0,0,1024,768)` gives
                // "0,1,0,0,1024,768", since Right is X plus Width.
                return "0," + WinState + "," + Rect.Left + "," + Rect.Top + "," + Rect.Right + "," + Rect.Bottom;
            }
        }

        /// <summary>
        /// Written as "screen mode id"; the tests expect 1 for a custom window size and 2 for
        /// maximized.
        /// </summary>
        public int ScreenMode { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public SessionBPPs SessionBPP { get; set; }
        /// <summary>
        /// Concatenation turns a null `WinPosStr`, or any null string property below, into an empty
        /// value such as "winposstr:s:".
        /// </summary>
        public WindowsPosition WinPosStr { get; set; }
        public string FullAddress { get; set; }
        public int Compression { get; set; }
        public KeyboardHooks KeyboardHook { get; set; }
        public AudioModes AudioMode { get; set; }
        public int RedirectDrives { get; set; }
        public int RedirectPrinters { get; set; }
        public int RedirectComPorts { get; set; }
        public int RedirectSmartCards { get; set; }
        public int DisplayConnectionBar { get; set; }
        public int AutoReconnectionEnabled { get; set; }
        public string Username { get; set; }
        public string Domain { get; set; }
        public string AlternateShell { get; set; }
        public string ShellWorkingDirectory { get; set; }
        /// <summary>DPAPI 加密后的密码（十六进制）</summary>
        public string Password { get; set; }
        public int DisableWallpaper { get; set; }
        public int DisableFullWindowDrag { get; set; }
        public int DisableMenuAnims { get; set; }
        public int DisableThemes { get; set; }
        public int DisableCursorSettings { get; set; }
        public int BitmapCachePersistEnable { get; set; }

        /// <summary>
        /// `File.WriteAllLines` creates the file or replaces an existing one at path. Lines follow
        /// the fixed order of this array regardless of which properties were set, and each enum is
        /// cast to int before writing.
        /// </summary>
        public void Save(string path)
        {
            File.WriteAllLines(path, new[]
            {
                "screen mode id:i:" + ScreenMode,
                "desktopwidth:i:" + DesktopWidth,
                "desktopheight:i:" + DesktopHeight,
                "session bpp:i:" + (int)SessionBPP,
                "winposstr:s:" + WinPosStr,
                "full address:s:" + FullAddress,
                "compression:i:" + Compression,
                "keyboardhook:i:" + (int)KeyboardHook,
                "audiomode:i:" + (int)AudioMode,
                "redirectdrives:i:" + RedirectDrives,
                "redirectprinters:i:" + RedirectPrinters,
                "redirectcomports:i:" + RedirectComPorts,
                "redirectsmartcards:i:" + RedirectSmartCards,
                "displayconnectionbar:i:" + DisplayConnectionBar,
                "autoreconnection enabled:i:" + AutoReconnectionEnabled,
                "username:s:" + Username,
                "domain:s:" + Domain,
                "alternate shell:s:" + AlternateShell,
                "shell working directory:s:" + ShellWorkingDirectory,
                "password 51:b:" + Password,
                "disable wallpaper:i:" + DisableWallpaper,
                "disable full window drag:i:" + DisableFullWindowDrag,
                "disable menu anims:i:" + DisableMenuAnims,
                "disable themes:i:" + DisableThemes,
                "disable cursor setting:i:" + DisableCursorSettings,
                "bitmapcachepersistenable:i:" + BitmapCachePersistEnable,
            });
        }
    }
}
