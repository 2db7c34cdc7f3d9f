/*
 * Windows Forms window that keeps a list of remote-desktop servers and one display configuration
 * in a local LiteDB file, and opens RDP sessions to the servers selected in the grid. Each handler
 * opens a short-lived database through OpenDatabase for a single read or write. Server passwords
 * are stored after EncryptPassword and decrypted by GetSurfacePassword when a connection starts. A
 * connection either hosts the RDP ActiveX control in a new in-process window (OpenInside) or
 * writes a temporary .rdp file and launches mstsc with it (OpenWithSystem), chosen per click by
 * rdoSystem. The small static helpers each cast their object arguments to one concrete type, so
 * passing the wrong type throws InvalidCastException at run time.
 */
using AxMSTSCLib;
using LiteDB;
using Microsoft.Win32;
using MSTSCLib;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using 服务器批量管理工具.Models;
using 服务器批量管理工具.Update;
using 服务器批量管理工具.Utilty;

namespace 服务器批量管理工具
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Set in the constructor, before Load assigns DataSource, so the grid shows only the
            // designer's columns instead of one column per public property of Servicersurface.
            dgvServers.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Every caller wraps the returned instance in using, so each handler opens the file, does
        /// one operation and releases it. The file name is relative, so it resolves against the
        /// process's current working directory.
        /// </summary>
        internal static LiteDatabase OpenDatabase()
        {
            return new LiteDatabase("Filename=LiteDB.db;Connection=shared");
        }

        /// <summary>
        /// Fills the grid, restores the saved display options, then starts the update check. The
        /// radio pairs are set as complements, so one button of each pair is chosen from each
        /// stored flag.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            RefreshServers();
            using (LiteDatabase db = OpenDatabase())
            {
                // The configuration is a single document with Id 1, written by
                // btnSaveConfig_Click; on first run FindById returns null and the controls keep
                // their designer values.
                SqlConfig config = db.GetCollection<SqlConfig>("SqlConfig").FindById(1);
                if (config != null)
                {
                    chkRedirectDrives.Checked = config.IsRedirectDrives;
                    rdoMax.Checked = config.IsMaxOpen;
                    rdoCustom.Checked = !config.IsMaxOpen;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored
                    // number lies outside the control's Minimum..Maximum, which would abort the
                    // rest of Load.
                    numWidth.Value = config.Width;
                    numHeight.Value = config.Heght;
                    rdoSystem.Checked = config.IsSystemOpen;
                    rdoInside.Checked = !config.IsSystemOpen;
                }
            }

            // The update routine receives this form and runs off the UI thread; with this
            // process-wide check left on, touching the form's controls from that thread raises
            // InvalidOperationException.
            SetCrossThreadCheck(false);
            // IsBackground lets the process exit while the update thread is still running; the
            // form itself is passed as the thread's state object.
            new Thread(RunSoftwareUpdate) { IsBackground = true }.Start(this);
        }

        /// <summary>
        /// Reloads every stored server into the grid, sorted by _id ascending.
        /// </summary>
        private void RefreshServers()
        {
            // ToList materialises the results before the using block disposes the database;
            // otherwise the grid would enumerate the query after the database is closed.
            using (LiteDatabase db = OpenDatabase())
                dgvServers.DataSource = db.GetCollection<Servicersurface>("Servicersurface").Find((Query)QueryAll(Query.Ascending)).ToList();
        }

        /// <summary>
        /// Builds one server record from the text boxes, stores it and reloads the grid. Any
        /// failure, such as a port that is not a whole number, shows the message and stack trace
        /// and inserts nothing, because parsing happens before Insert.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Servicersurface surface = new Servicersurface();
                SetSurfaceIp(surface, GetControlText(txtIp));
                SetSurfacePort(surface, ParseInt(GetControlText(txtPort)));
                SetSurfaceUserName(surface, GetControlText(txtUserName));
                // The setter stores the password encrypted, not as typed.
                SetSurfacePassword(surface, GetControlText(txtPassword));
                SetSurfaceRemark(surface, GetControlText(txtRemark));
                using (LiteDatabase db = OpenDatabase())
                    db.GetCollection<Servicersurface>("Servicersurface").Insert(surface);
                RefreshServers();
            }
            catch (Exception ex)
            {
                ShowMessage(JoinFourStrings("出现错误：", GetExceptionMessage(ex), "\r\n", GetExceptionStackTrace(ex)));
            }
        }

        /// <summary>
        /// Overwrites the single configuration document: Upsert with Id 1 inserts it the first time
        /// and replaces it afterwards. Width and height pass through ToInt, which drops any
        /// fraction.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SqlConfig config = new SqlConfig();
            SetSqlConfigId(config, 1);
            SetSqlConfigRedirectDrives(config, IsCheckBoxChecked(chkRedirectDrives));
            SetSqlConfigMaximized(config, IsRadioButtonChecked(rdoMax));
            SetSqlConfigSystemOpen(config, IsRadioButtonChecked(rdoSystem));
            SetSqlConfigWidth(config, ToInt(GetNumericValue(numWidth)));
            SetSqlConfigHeight(config, ToInt(GetNumericValue(numHeight)));
            using (LiteDatabase db = OpenDatabase())
                db.GetCollection<SqlConfig>("SqlConfig").Upsert(config);
        }

        /// <summary>
        /// Stores the text of txtBootPassword as the document with ID 1 in the collection
        /// opekkmkfsf, replacing any earlier value.
        /// </summary>
        private void btnBootPassword_Click(object sender, EventArgs e)
        {
            using (LiteDatabase db = OpenDatabase())
                db.GetCollection<BootPassword>("opekkmkfsf").Upsert(new BootPassword { ID = 1, password = (string)GetControlText(txtBootPassword) });
        }

        /// <summary>
        /// Opens one session per selected grid row; with no row selected nothing happens. Because
        /// the try encloses the whole loop, an exception on one row skips every row after it.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dgvServers.SelectedRows)
                {
                    // DataBoundItem is the Servicersurface object from the list bound in
                    // RefreshServers.
                    object surface = row.DataBoundItem;
                    ServerInfo info = new ServerInfo();
                    SetInfoIpAddress(info, GetSurfaceIp(surface));
                    SetInfoPort(info, GetSurfacePort(surface));
                    SetInfoRemarks(info, GetSurfaceRemark(surface));
                    SetInfoUserName(info, GetSurfaceUserName(surface));
                    // GetSurfacePassword decrypts the stored value, so ServerInfo carries the
                    // plain password; OpenWithSystem encrypts it again for the .rdp file, while
                    // OpenInside hands it to the control unchanged.
                    SetInfoPassword(info, GetSurfacePassword(surface));
                    // The mode is read from the radio button at click time, not from the saved
                    // configuration.
                    if (IsRadioButtonChecked(rdoSystem))
                        OpenWithSystem(info);
                    else
                        OpenInside(info);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(JoinFourStrings("出现错误：", GetExceptionMessage(ex), "\r\n", GetExceptionStackTrace(ex)));
            }
        }

        /// <summary>
        /// 在程序内的新窗口里用远程桌面控件连接
        /// </summary>
        private void OpenInside(ServerInfo info)
        {
            // Each call creates its own window and control, so several selected servers get
            // separate windows running side by side.
            Form form = new Form();
            AxMsRdpClient9NotSafeForScripting rdp = new AxMsRdpClient9NotSafeForScripting();
            SetControlDock(rdp, DockStyle.Fill);
            AddControl(GetControls(form), rdp);
            // Title is remark, dash and address, e.g. remark web and address host give "web -
            // host"; string.Concat turns a null remark into an empty string.
            SetControlText(form, JoinThreeStrings(info.Remarks, " - ", GetInfoIpAddress(info)));
            if (IsRadioButtonChecked(rdoMax))
                SetWindowState(form, FormWindowState.Maximized);
            else
            {
                // The custom size comes straight from the numeric boxes, truncated to int.
                SetControlWidth(form, ToInt(GetNumericValue(numWidth)));
                SetControlHeight(form, ToInt(GetNumericValue(numHeight)));
            }
            // Show runs before any RDP property is touched, so the ActiveX control behind the
            // wrapper exists; AxHost raises InvalidActiveXStateException when its properties or
            // GetOcx are used before the control is created.
            ShowControl(form);

            SetRdpServer(rdp, GetInfoIpAddress(info));
            SetRdpUserName(rdp, GetInfoUserName(info));
            // Port and password go through AdvancedSettings2 seen as IMsRdpClientAdvancedSettings;
            // ClearTextPassword receives the decrypted password.
            SetRdpPort(GetRdpAdvancedSettings(rdp), GetInfoPort(info));
            SetRdpPassword(GetRdpAdvancedSettings(rdp), GetInfoPassword(info));
            // 32 bits per pixel; FullScreen false keeps the session inside this window, which is
            // already sized or maximised above.
            SetRdpColorDepth(rdp, 32);
            SetRdpFullScreen(rdp, false);
            SetControlAllowDrop(rdp, true);
            SetRdpRedirectSmartCards(GetRdpAdvancedSettings(rdp), true);
            // Drive redirection follows the checkbox state at the moment of connecting.
            SetRdpRedirectDrives(GetRdpAdvancedSettings(rdp), IsCheckBoxChecked(chkRedirectDrives));
            // Set on the raw OCX object; false stops the control from asking for credentials, so
            // the user name and password set above are used.
            SetRdpPromptForCredentials(GetActiveXControl(rdp), false);
            // CredSSP and clipboard redirection are set through AdvancedSettings9 cast to
            // IMsRdpClientAdvancedSettings8.
            SetRdpCredSspSupport(GetRdpAdvancedSettings9(rdp), true);
            SetRdpRedirectClipboard(GetRdpAdvancedSettings9(rdp), true);
            SetRdpConnectingText(rdp, FormatText("正在连接 {0} ...", GetInfoIpAddress(info)));
            // Connect comes last so every setting above is in place when the session starts.
            ConnectRdp(rdp);
        }

        /// <summary>
        /// 生成 .rdp 文件，交给系统远程桌面 mstsc 连接
        /// </summary>
        private void OpenWithSystem(ServerInfo info)
        {
            // Fills an RDPFile with the server, credentials and display options, saves it as a
            // temporary .rdp file and hands that file to mstsc.
            RDPFile rdp = new RDPFile();
            // Full address is address and port joined by a colon, e.g. port 3389 gives host:3389.
            SetRdpFileFullAddress(rdp, JoinThreeStrings(GetInfoIpAddress(info), ":", GetInfoPort(info).ToString()));
            SetRdpFileUsername(rdp, GetInfoUserName(info));
            // The plain password from ServerInfo is encrypted again with EncryptPassword before it
            // goes into the file.
            SetRdpFilePassword(rdp, EncryptPassword(GetInfoPassword(info)));
            if (IsRadioButtonChecked(rdoMax))
            {
                // Maximised mode uses screen mode 2 (full screen) at the primary screen's full
                // resolution, e.g. a 1920x1080 monitor gives 1920 by 1080; custom mode uses 1
                // (windowed) with the numeric box sizes.
                Rectangle bounds = GetScreenBounds(GetPrimaryScreen());
                SetRdpFileScreenMode(rdp, 2);
                SetRdpFileDesktopWidth(rdp, bounds.Width);
                SetRdpFileDesktopHeight(rdp, bounds.Height);
            }
            else
            {
                SetRdpFileScreenMode(rdp, 1);
                SetRdpFileDesktopWidth(rdp, ToInt(GetNumericValue(numWidth)));
                SetRdpFileDesktopHeight(rdp, ToInt(GetNumericValue(numHeight)));
            }
            // The rectangle reads DesktopWidth and DesktopHeight back from the file object, so
            // this line must follow the branch above; it starts at the top-left corner with the
            // session's size.
            SetRdpFileWindowPosition(rdp, new RDPFile.WindowsPosition { WinState = 1, Rect = new Rectangle(0, 0, GetRdpFileDesktopWidth(rdp), GetRdpFileDesktopHeight(rdp)) });
            SetRdpFileSessionBpp(rdp, RDPFile.SessionBPPs.BPP32);
            // The checkbox maps to 1 or 0, the integer form this .rdp setting takes.
            SetRdpFileRedirectDrives(rdp, IsCheckBoxChecked(chkRedirectDrives) ? 1 : 0);
            SetRdpFileCompression(rdp, 1);
            SetRdpFileKeyboardHook(rdp, RDPFile.KeyboardHooks.InFullScreenMode);
            SetRdpFileAudioMode(rdp, RDPFile.AudioModes.BringToThisComputer);
            SetRdpFileRedirectPrinters(rdp, 1);
            SetRdpFileRedirectComPorts(rdp, 0);
            SetRdpFileRedirectSmartCards(rdp, 1);
            SetRdpFileDisplayConnectionBar(rdp, 1);
            SetRdpFileAutoReconnect(rdp, 1);
            SetRdpFileDomain(rdp, "");
            SetRdpFileAlternateShell(rdp, "");
            SetRdpFileShellWorkingDirectory(rdp, "");
            // Wallpaper, full-window drag and menu animations are switched off with 1, while
            // themes and cursor settings stay enabled with 0.
            SetRdpFileDisableWallpaper(rdp, 1);
            SetRdpFileDisableFullWindowDrag(rdp, 1);
            SetRdpFileDisableMenuAnimations(rdp, 1);
            SetRdpFileDisableThemes(rdp, 0);
            SetRdpFileDisableCursorSettings(rdp, 0);
            SetRdpFileBitmapCachePersist(rdp, 1);

            // GetTempFileName creates a zero-byte file with a unique name and returns its path; it
            // throws IOException when no unique name is left.
            object temp = CreateTempFile();
            // The .rdp path is the temp name with .rdp appended, e.g. tmpA1B2.tmp becomes
            // tmpA1B2.tmp.rdp.
            object path = JoinTwoStrings(temp, ".rdp");
            // Removes the empty file that GetTempFileName created; only the .rdp file beside it is
            // written.
            if (FileExists(temp))
                DeleteFile(temp);
            SaveRdpFile(rdp, path);
            // mstsc is started with the file path as its argument, and the method returns without
            // waiting for it.
            StartProcess("mstsc", path);
        }

        /// <summary>
        /// Thread entry point; the object parameter fits ParameterizedThreadStart and must be the
        /// form passed in Form1_Load, or the cast throws on the background thread.
        /// </summary>
        internal static void RunSoftwareUpdate(object m)
        {

            服务器批量管理工具.Update.Update.SoftwareUpdate(((Form)m));
        }

        internal static bool AlwaysTrue()
        {

            return (true);
        }

        internal static bool AlwaysFalse()
        {

            return (false);
        }

        /// <summary>
        /// Reads Text from any control; returned as object, so callers cast it where they need a
        /// string.
        /// </summary>
        internal static object GetControlText(object m)
        {

            return (((Control)m).Text);
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
        /// OverflowException beyond the int range.
        /// </summary>
        internal static int ParseInt(object m)
        {

            return (Convert.ToInt32(((string)m)));
        }

        internal static void SetSurfaceIp(object m, object o)
        {

            ((Servicersurface)m).IP = ((string)o);
        }

        internal static void SetSurfacePort(object m, int value)
        {

            ((Servicersurface)m).Port = value;
        }

        internal static void SetSurfaceUserName(object m, object o)
        {

            ((Servicersurface)m).UserName = ((string)o);
        }

        /// <summary>
        /// Runs the plain text through EncryptPassword, so records written through this setter hold
        /// the encrypted form that GetSurfacePassword reverses.
        /// </summary>
        internal static void SetSurfacePassword(object m, object o)
        {

            ((Servicersurface)m).UserPassword = ((string)EncryptPassword(o));
        }

        internal static void SetSurfaceRemark(object m, object o)
        {

            ((Servicersurface)m).Remark = ((string)o);
        }

        internal static bool IsCheckBoxChecked(object m)
        {

            return (((CheckBox)m).Checked);
        }

        internal static object GetSurfaceIp(object m)
        {

            return (((Servicersurface)m).IP);
        }

        internal static void SetInfoIpAddress(object m, object o)
        {

            ((ServerInfo)m).IPAddress = ((string)o);
        }

        internal static int GetSurfacePort(object m)
        {

            return (((Servicersurface)m).Port);
        }

        internal static void SetInfoPort(object m, int value)
        {

            ((ServerInfo)m).Port = value;
        }

        internal static object GetSurfaceRemark(object m)
        {

            return (((Servicersurface)m).Remark);
        }

        internal static void SetInfoRemarks(object m, object o)
        {

            ((ServerInfo)m).Remarks = ((string)o);
        }

        internal static object GetSurfaceUserName(object m)
        {

            return (((Servicersurface)m).UserName);
        }

        internal static void SetInfoUserName(object m, object o)
        {

            ((ServerInfo)m).UserName = ((string)o);
        }

        /// <summary>
        /// Decrypts the stored UserPassword; it is the counterpart of SetSurfacePassword.
        /// </summary>
        internal static object GetSurfacePassword(object m)
        {

            return (DataProtectionForRDPWrapper.Decrypt(((Servicersurface)m).UserPassword));
        }

        internal static void SetInfoPassword(object m, object o)
        {

            ((ServerInfo)m).UserPwd = ((string)o);
        }

        internal static void SetControlDock(object m, DockStyle o)
        {

            ((Control)m).Dock = o;
        }

        internal static object GetControls(object m)
        {

            return (((Control)m).Controls);
        }

        internal static void AddControl(object m, object o)
        {

            ((Control.ControlCollection)m).Add(((Control)o));
        }

        internal static bool IsRadioButtonChecked(object m)
        {

            return (((RadioButton)m).Checked);
        }

        internal static void SetWindowState(object m, FormWindowState o)
        {

            ((Form)m).WindowState = o;
        }

        internal static decimal GetNumericValue(object m)
        {

            return (((NumericUpDown)m).Value);
        }

        /// <summary>
        /// The explicit cast truncates toward zero, e.g. 1024.9 becomes 1024.
        /// </summary>
        internal static int ToInt(decimal m)
        {

            return ((int)m);
        }

        internal static void SetControlWidth(object m, int o)
        {

            ((Control)m).Width = o;
        }

        internal static void SetControlHeight(object m, int o)
        {

            ((Control)m).Height = o;
        }

        /// <summary>
        /// Formats with a single argument, e.g. "正在连接 {0} ..." with address host puts host in place
        /// of {0}.
        /// </summary>
        internal static object FormatText(object m, object o)
        {

            return (string.Format(((string)m), o));
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings.
        /// </summary>
        internal static object JoinThreeStrings(object m, object o, object s)
        {

            return (string.Concat(((string)m), ((string)o), ((string)s)));
        }

        internal static void SetControlText(object m, object o)
        {

            ((Control)m).Text = ((string)o);
        }

        internal static void ShowControl(object m)
        {

            ((Control)m).Show();
        }

        internal static object GetPrimaryScreen()
        {

            return (Screen.PrimaryScreen);
        }

        /// <summary>
        /// Bounds covers the whole screen, including the area under the taskbar.
        /// </summary>
        internal static Rectangle GetScreenBounds(object m)
        {

            return (((Screen)m).Bounds);
        }

        internal static void SetRdpServer(object m, object o)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).Server = ((string)o);
        }

        internal static void SetRdpUserName(object m, object o)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).UserName = ((string)o);
        }

        /// <summary>
        /// Returns AdvancedSettings2, which the setters below use through
        /// IMsRdpClientAdvancedSettings.
        /// </summary>
        internal static object GetRdpAdvancedSettings(object m)
        {

            return (((AxMsRdpClient9NotSafeForScripting)m).AdvancedSettings2);
        }

        internal static void SetRdpPort(object m, int o)
        {

            ((IMsRdpClientAdvancedSettings)m).RDPPort = o;
        }

        internal static void SetRdpPassword(object m, object o)
        {

            ((IMsRdpClientAdvancedSettings)m).ClearTextPassword = ((string)o);
        }

        internal static void SetRdpColorDepth(object m, int o)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).ColorDepth = o;
        }

        internal static void SetRdpFullScreen(object m, bool o)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).FullScreen = o;
        }

        internal static void SetControlAllowDrop(object m, bool o)
        {

            ((Control)m).AllowDrop = o;
        }

        internal static void SetRdpRedirectSmartCards(object m, bool o)
        {

            ((IMsRdpClientAdvancedSettings)m).RedirectSmartCards = o;
        }

        internal static void SetRdpRedirectDrives(object m, bool o)
        {

            ((IMsRdpClientAdvancedSettings)m).RedirectDrives = o;
        }

        /// <summary>
        /// GetOcx returns the underlying ActiveX object so it can be cast to COM interfaces such as
        /// IMsRdpClientNonScriptable5.
        /// </summary>
        internal static object GetActiveXControl(object m)
        {

            return (((AxHost)m).GetOcx());
        }

        /// <summary>
        /// The cast succeeds only if the OCX object implements IMsRdpClientNonScriptable5;
        /// otherwise it throws InvalidCastException.
        /// </summary>
        internal static void SetRdpPromptForCredentials(object m, bool o)
        {

            ((IMsRdpClientNonScriptable5)m).PromptForCredentials = o;
        }

        internal static object GetRdpAdvancedSettings9(object m)
        {

            return (((AxMsRdpClient9NotSafeForScripting)m).AdvancedSettings9);
        }

        internal static void SetRdpCredSspSupport(object m, bool o)
        {

            ((IMsRdpClientAdvancedSettings8)m).EnableCredSspSupport = o;
        }

        internal static void SetRdpConnectingText(object m, object o)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).ConnectingText = ((string)o);
        }

        internal static void SetRdpRedirectClipboard(object m, bool o)
        {

            ((IMsRdpClientAdvancedSettings8)m).RedirectClipboard = o;
        }

        internal static void ConnectRdp(object m)
        {

            ((AxMsRdpClient9NotSafeForScripting)m).Connect();
        }

        internal static object CreateTempFile()
        {

            return (Path.GetTempFileName());
        }

        internal static object JoinTwoStrings(object m, object o)
        {

            return (((string)m) + ((string)o));
        }

        internal static bool FileExists(object m)
        {

            return (File.Exists(((string)m)));
        }

        internal static void DeleteFile(object m)
        {

            File.Delete(((string)m));
        }

        internal static void SetRdpFileScreenMode(object m, int value)
        {

            ((RDPFile)m).ScreenMode = value;
        }

        internal static void SetRdpFileSessionBpp(object m, RDPFile.SessionBPPs value)
        {

            ((RDPFile)m).SessionBPP = value;
        }

        internal static void SetRdpFileDesktopWidth(object m, int value)
        {

            ((RDPFile)m).DesktopWidth = value;
        }

        internal static void SetRdpFileDesktopHeight(object m, int value)
        {

            ((RDPFile)m).DesktopHeight = value;
        }

        internal static void SetRdpFileRedirectDrives(object m, int value)
        {

            ((RDPFile)m).RedirectDrives = value;
        }

        internal static int GetRdpFileDesktopWidth(object m)
        {

            return (((RDPFile)m).DesktopWidth);
        }

        internal static int GetRdpFileDesktopHeight(object m)
        {

            return (((RDPFile)m).DesktopHeight);
        }

        internal static void SetRdpFileWindowPosition(object m, RDPFile.WindowsPosition value)
        {

            ((RDPFile)m).WinPosStr = value;
        }

        internal static object GetInfoIpAddress(object m)
        {

            return (((ServerInfo)m).IPAddress);
        }

        internal static int GetInfoPort(object m)
        {

            return (((ServerInfo)m).Port);
        }

        internal static void SetRdpFileFullAddress(object m, object o)
        {

            ((RDPFile)m).FullAddress = ((string)o);
        }

        internal static void SetRdpFileCompression(object m, int value)
        {

            ((RDPFile)m).Compression = value;
        }

        internal static void SetRdpFileKeyboardHook(object m, RDPFile.KeyboardHooks value)
        {

            ((RDPFile)m).KeyboardHook = value;
        }

        internal static void SetRdpFileAudioMode(object m, RDPFile.AudioModes value)
        {

            ((RDPFile)m).AudioMode = value;
        }

        internal static void SetRdpFileRedirectPrinters(object m, int value)
        {

            ((RDPFile)m).RedirectPrinters = value;
        }

        internal static void SetRdpFileRedirectComPorts(object m, int value)
        {

            ((RDPFile)m).RedirectComPorts = value;
        }

        internal static void SetRdpFileRedirectSmartCards(object m, int value)
        {

            ((RDPFile)m).RedirectSmartCards = value;
        }

        internal static void SetRdpFileDisplayConnectionBar(object m, int value)
        {

            ((RDPFile)m).DisplayConnectionBar = value;
        }

        internal static void SetRdpFileAutoReconnect(object m, int value)
        {

            ((RDPFile)m).AutoReconnectionEnabled = value;
        }

        internal static object GetInfoUserName(object m)
        {

            return (((ServerInfo)m).UserName);
        }

        internal static void SetRdpFileUsername(object m, object o)
        {

            ((RDPFile)m).Username = ((string)o);
        }

        internal static void SetRdpFileDomain(object m, object o)
        {

            ((RDPFile)m).Domain = ((string)o);
        }

        internal static void SetRdpFileAlternateShell(object m, object o)
        {

            ((RDPFile)m).AlternateShell = ((string)o);
        }

        internal static void SetRdpFileShellWorkingDirectory(object m, object o)
        {

            ((RDPFile)m).ShellWorkingDirectory = ((string)o);
        }

        internal static object GetInfoPassword(object m)
        {

            return (((ServerInfo)m).UserPwd);
        }

        internal static object EncryptPassword(object m)
        {

            return (DataProtectionForRDPWrapper.Encrypt(((string)m)));
        }

        internal static void SetRdpFilePassword(object m, object o)
        {

            ((RDPFile)m).Password = ((string)o);
        }

        internal static void SetRdpFileDisableWallpaper(object m, int value)
        {

            ((RDPFile)m).DisableWallpaper = value;
        }

        internal static void SetRdpFileDisableFullWindowDrag(object m, int value)
        {

            ((RDPFile)m).DisableFullWindowDrag = value;
        }

        internal static void SetRdpFileDisableMenuAnimations(object m, int value)
        {

            ((RDPFile)m).DisableMenuAnims = value;
        }

        internal static void SetRdpFileDisableThemes(object m, int value)
        {

            ((RDPFile)m).DisableThemes = value;
        }

        internal static void SetRdpFileDisableCursorSettings(object m, int value)
        {

            ((RDPFile)m).DisableCursorSettings = value;
        }

        internal static void SetRdpFileBitmapCachePersist(object m, int value)
        {

            ((RDPFile)m).BitmapCachePersistEnable = value;
        }

        internal static void SaveRdpFile(object m, object o)
        {

            ((RDPFile)m).Save(((string)o));
        }

        /// <summary>
        /// Process.Start with a file name and an argument string; OpenWithSystem ignores the
        /// returned Process.
        /// </summary>
        internal static object StartProcess(object m, object o)
        {

            return (System.Diagnostics.Process.Start(((string)m), ((string)o)));
        }

        internal static object GetExceptionMessage(object m)
        {

            return (((Exception)m).Message);
        }

        internal static object GetExceptionStackTrace(object m)
        {

            return (((Exception)m).StackTrace);
        }

        /// <summary>
        /// The + operator treats null parts as empty, so a missing stack trace still yields the
        /// prefix and message.
        /// </summary>
        internal static object JoinFourStrings(object m, object o, object s, object v)
        {

            return (((string)m) + ((string)o) + ((string)s) + ((string)v));
        }

        internal static DialogResult ShowMessage(object m)
        {

            return (MessageBox.Show(((string)m)));
        }

        /// <summary>
        /// CheckForIllegalCrossThreadCalls is static, so the value applies to every control in the
        /// process.
        /// </summary>
        internal static void SetCrossThreadCheck(bool m)
        {

            Control.CheckForIllegalCrossThreadCalls = m;
        }

        internal static Type TypeFromHandle(RuntimeTypeHandle m)
        {

            return (Type.GetTypeFromHandle(m));
        }

        /// <summary>
        /// Builds a LINQ expression parameter of the given type with the given name.
        /// </summary>
        internal static object CreateParameterExpression(Type m, object o)
        {

            return (System.Linq.Expressions.Expression.Parameter(m, ((string)o)));
        }

        internal static object MethodFromHandle(RuntimeMethodHandle m)
        {

            return (System.Reflection.MethodBase.GetMethodFromHandle(m));
        }

        /// <summary>
        /// Expression.Property with a MethodInfo expects a property accessor method and returns the
        /// access to that property on the given expression.
        /// </summary>
        internal static object CreatePropertyExpression(object m, object o)
        {

            return (System.Linq.Expressions.Expression.Property(((System.Linq.Expressions.Expression)m), ((System.Reflection.MethodInfo)o)));
        }

        /// <summary>
        /// The explicit type gives the constant that static type even when the value is null or
        /// boxed.
        /// </summary>
        internal static object CreateConstantExpression(object m, Type o)
        {

            return (System.Linq.Expressions.Expression.Constant(m, o));
        }

        internal static object CreateEqualExpression(object m, object o)
        {

            return (System.Linq.Expressions.Expression.Equal(((System.Linq.Expressions.Expression)m), ((System.Linq.Expressions.Expression)o)));
        }

        /// <summary>
        /// Query.All with an order argument selects every document sorted by _id; RefreshServers
        /// passes Query.Ascending.
        /// </summary>
        internal static object QueryAll(int m)
        {

            return (LiteDB.Query.All(m));
        }

        /// <summary>
        /// btnSaveConfig_Click always passes 1 here, so Upsert keeps replacing the same single
        /// record.
        /// </summary>
        internal static void SetSqlConfigId(object m, int value)
        {

            ((Models.SqlConfig)m).Id = value;
        }

        internal static void SetSqlConfigRedirectDrives(object m, bool value)
        {

            ((Models.SqlConfig)m).IsRedirectDrives = value;
        }

        internal static void SetSqlConfigMaximized(object m, bool value)
        {

            ((Models.SqlConfig)m).IsMaxOpen = value;
        }

        internal static void SetSqlConfigSystemOpen(object m, bool value)
        {

            ((Models.SqlConfig)m).IsSystemOpen = value;
        }

        /// <summary>
        /// Heght is the model's property as spelled; Form1_Load reads the same property back into
        /// numHeight.
        /// </summary>
        internal static void SetSqlConfigHeight(object m, int value)
        {

            ((Models.SqlConfig)m).Heght = value;
        }

        internal static void SetSqlConfigWidth(object m, int value)
        {

            ((Models.SqlConfig)m).Width = value;
        }
    }
}
