/*
 * xUnit tests drive the forms through their internal controls, clicking buttons with
 * `PerformClick` and reading results back from controls, the database or written files. The timer
 * callback first empties any open message boxes into messages, then runs step. A step returns
 * false to be retried on the next tick and true when done, which lets one step wait for a window
 * to appear, act on it, and then close the window that ends a blocking call such as Main.
 */
using AxMSTSCLib;
using Launcher;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 服务器批量管理工具;
using 服务器批量管理工具.Update;

// 每个测试在新的临时目录里运行（LiteDB.db、update.json 都在当前目录）；
// 计时器关闭弹出的消息框并记下文字，再执行 step 的一步（模态循环里也会到点）
public class ProgramTests : IDisposable
{
    /// <summary>
    /// Texts of every message box the timer closed, in the order they were seen.
    /// </summary>
    readonly List<string> messages = new List<string>();
    readonly Timer timer = new Timer { Interval = 100 };
    /// <summary>
    /// Starts as a no-op; tests replace it before a blocking call so it can act while that call
    /// runs.
    /// </summary>
    Func<bool> step = () => true;

    public ProgramTests()
    {
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // Relies on the framework's non-public `MessageBoxForm` type and its `msgbox_text`
                // field, read by reflection.
                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.Close();
            }
            if (step())
                step = () => true;
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
        // Disposes every form still open so windows left by one test do not remain into the next.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
    }

    static Form1 ShowForm1()
    {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    static void AddServer(Form1 form, string ip, string port, string user, string remark)
    {
        form.txtIp.Text = ip;
        form.txtPort.Text = port;
        form.txtUserName.Text = user;
        // The password is derived from the user name so later checks can confirm it round-trips;
        // for example, user admin gets pw-admin.
        form.txtPassword.Text = "pw-" + user;
        form.txtRemark.Text = remark;
        form.btnAdd.PerformClick();
    }

    static void RunMain()
    {
        // Main is static and non-public, so it is invoked by reflection; it blocks until a step
        // closes the window it started.
        typeof(StartupController).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }

    // Main 打开的主窗口出现后关掉它，Application.Run 随之返回
    static bool CloseStarted(Form1 other)
    {
        // other excludes a `Form1` the test opened itself. Returning false while none has started
        // keeps the step for the next tick.
        Form1 started = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f != other);
        started?.Close();
        return started != null;
    }

    [Fact]
    public void StartWithoutPasswordOpensMainWindow()
    {
        StartupController.mainForm = null;
        // With no boot password stored, Main is expected to open `Form1` directly, so closing any
        // `Form1` ends it.
        step = () => CloseStarted(null);
        RunMain();
        Assert.IsType<Form1>(StartupController.mainForm);
    }

    [Fact]
    public void StartPasswordSetAskedAndCleared()
    {
        Form1 main = ShowForm1();
        main.txtBootPassword.Text = "s3cret";
        main.btnBootPassword.PerformClick();

        Login login = new Login();
        login.Show();
        login.txtPassword.Text = "wrong";
        login.btnOk.PerformClick();
        Assert.Equal(new[] { "启动密码错误" }, messages);
        Assert.Equal(DialogResult.None, login.DialogResult);

        bool asked = false;
        Func<bool> answer = () =>
        {
            // Looks for a second visible Login, the one Main shows. Until it appears, or after it
            // closes, the step instead tries to close the `Form1` Main started.
            Login open = Application.OpenForms.OfType<Login>().FirstOrDefault(f => f.Visible && f != login);
            if (open == null)
                return CloseStarted(main);
            asked = true;
            open.txtPassword.Text = "s3cret";
            open.btnOk.PerformClick();
            // Returning false keeps this step, so on a later tick it closes the main window that
            // the accepted password lets Main open.
            return false;
        };
        step = answer;
        RunMain();
        Assert.True(asked);

        // An empty text clears the boot password, so the next Main must not show Login and asked
        // stays false.
        main.txtBootPassword.Text = "";
        main.btnBootPassword.PerformClick();
        asked = false;
        step = answer;
        RunMain();
        Assert.False(asked);
    }

    [Fact]
    public void AddServerIsSavedAndListedAfterRestart()
    {
        Form1 form = ShowForm1();
        AddServer(form, "10.0.0.1", "3390", "admin", "web");
        // The non-numeric port is expected to produce exactly one error message and no stored row.
        AddServer(form, "10.0.0.9", "abc", "bad", "bad");
        Assert.StartsWith("出现错误：", Assert.Single(messages));
        form.Close();

        // A fresh `Form1` reloads from the database, so a single row shows the first server
        // persisted and the second did not.
        Servicersurface saved = (Servicersurface)Assert.Single(ShowForm1().dgvServers.Rows.Cast<DataGridViewRow>()).DataBoundItem;
        Assert.Equal(("10.0.0.1", 3390, "admin", "pw-admin", "web"), (saved.IP, saved.Port, saved.UserName, Form1.GetSurfacePassword(saved), saved.Remark));
        // `UserPassword` holds the stored form, which must not contain the plain text;
        // `GetSurfacePassword` recovers it.
        Assert.DoesNotContain("pw-admin", saved.UserPassword);
    }

    [Fact]
    public void SettingsAreSavedAndLoadedAtStart()
    {
        Form1 form = ShowForm1();
        form.chkRedirectDrives.Checked = true;
        form.rdoCustom.Checked = true;
        form.numWidth.Value = 800;
        form.numHeight.Value = 600;
        form.rdoSystem.Checked = true;
        form.btnSaveConfig.PerformClick();
        form.Close();

        Form1 again = ShowForm1();
        Assert.Equal((true, true, 800m, 600m, true), (again.chkRedirectDrives.Checked, again.rdoCustom.Checked, again.numWidth.Value, again.numHeight.Value, again.rdoSystem.Checked));
    }

    [Fact]
    public void ConnectInsideOpensAWindowPerSelectedServer()
    {
        Form1 form = ShowForm1();
        AddServer(form, "10.0.0.1", "3390", "admin1", "web");
        AddServer(form, "10.0.0.2", "3389", "admin2", "db");
        form.rdoCustom.Checked = true;
        foreach (DataGridViewRow row in form.dgvServers.Rows)
            row.Selected = true;
        form.btnConnect.PerformClick();

        // Describes each embedded RDP control by its host window title, size, dock and Connected
        // value. The list is sorted so the order in which windows were created does not matter.
        IEnumerable<string> connected = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<AxMsRdpClient9NotSafeForScripting>())
            .Select(rdp => rdp.Parent.Text + " " + rdp.Parent.Size + " " + rdp.Dock + " " + rdp.Connected).OrderBy(text => text);
        // The sizes 1024 and 768 are the numeric controls' default values, which this test leaves
        // unchanged.
        Assert.Equal(new[] { "db - 10.0.0.2 {Width=1024, Height=768} Fill 10.0.0.2:3389 admin2", "web - 10.0.0.1 {Width=1024, Height=768} Fill 10.0.0.1:3390 admin1" }, connected);
    }

    [Fact]
    public void ConnectWithSystemClientHandsMstscAnRdpFile()
    {
        Form1 form = ShowForm1();
        AddServer(form, "10.0.0.1", "3390", "admin1", "web");
        form.rdoSystem.Checked = true;
        form.chkRedirectDrives.Checked = true;
        form.rdoCustom.Checked = true;
        string[] custom = Connect(form);
        form.rdoMax.Checked = true;
        string[] maximized = Connect(form);

        Assert.Empty(messages);
        // Only these lines are checked; winposstr has state 1 and a 1024 by 768 rectangle.
        Assert.Subset(new HashSet<string>(custom), new HashSet<string> { "full address:s:10.0.0.1:3390", "username:s:admin1", "screen mode id:i:1", "desktopwidth:i:1024", "desktopheight:i:768", "winposstr:s:0,1,0,0,1024,768", "redirectdrives:i:1" });
        // `Substring(14)` skips the 14-character prefix "password 51:b:" and leaves the hex blob.
        Assert.Equal("pw-admin1", DataProtectionForRDPWrapper.Decrypt(custom.Single(line => line.StartsWith("password 51:b:")).Substring(14)));
        Assert.Contains("screen mode id:i:2", maximized);
        // Maximized mode takes the primary screen width instead of the numeric control's value.
        Assert.Contains("desktopwidth:i:" + Screen.PrimaryScreen.Bounds.Width, maximized);
    }

    // 点“连接”，读出交给 mstsc 的 .rdp 文件
    static string[] Connect(Form1 form)
    {
        // Snapshot taken before clicking, so the single new .rdp file in the temp folder is the
        // one this click wrote.
        string[] before = Directory.GetFiles(Path.GetTempPath(), "*.rdp");
        form.btnConnect.PerformClick();
        return File.ReadAllLines(Directory.GetFiles(Path.GetTempPath(), "*.rdp").Except(before).Single());
    }

    [Fact]
    public void UpdateCheckNamesNewerVersionAndClosesWhenRequired()
    {
        Form form = new Form();
        form.Show();
        Update.SoftwareUpdate(form);
        File.WriteAllText("update.json", "{ \"Virsion\": \"1.0.0.0\", \"UpdateWay\": 1 }");
        Update.SoftwareUpdate(form);
        Assert.Empty(messages);

        File.WriteAllText("update.json", "{ \"Virsion\": \"2.5.1\", \"UpdateWay\": 0 }");
        Update.SoftwareUpdate(form);
        // `UpdateWay` 0 only informs, so the form stays open; a form shown modelessly is disposed
        // when closed, so the next call's `IsDisposed` shows the close happened.
        Assert.False(form.IsDisposed);
        File.WriteAllText("update.json", "{ \"Virsion\": \"2.5.2\", \"UpdateWay\": 1 }");
        Update.SoftwareUpdate(form);
        Assert.True(form.IsDisposed);
        // Only the two newer versions, 2.5.1 and 2.5.2, produced messages.
        Assert.Equal(2, messages.Count(text => text.Contains("2.5.")));
    }

    [Fact]
    public void RdpPasswordEncryptRoundTrip()
    {
        string encrypted = DataProtectionForRDPWrapper.Encrypt("密码 p@ss");
        // The encrypted form is uppercase hex, the format written after "password 51:b:" in .rdp
        // files.
        Assert.Matches("^[0-9A-F]+$", encrypted);
        Assert.Equal("密码 p@ss", DataProtectionForRDPWrapper.Decrypt(encrypted));
    }
}
