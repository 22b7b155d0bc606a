/*
 * Each test works on the one shared loader window. It first makes a fresh current folder with
 * NewFolder or NewClientFolder and arranges its input files there. Then it calls a loader method
 * or raises a control's event through the fixture and checks the files, fields or traffic that
 * result.
 */
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace wowLoader.Tests
{
    [Collection("loader")]
    public class LoaderTests
    {
        private readonly LoaderFixture fixture;

        public LoaderTests(LoaderFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_DownloadsUpdateXmlIntoClientFolder()
        {
            // Compares byte for byte the served Update.xml with the copy fetched while the fixture
            // was being built.
            Assert.Equal(File.ReadAllBytes(Path.Combine(LoaderFixture.ServerRoot, "Update.xml")),
                File.ReadAllBytes(Path.Combine(fixture.ClientFolder, "Update.xml")));
        }

        [Fact]
        public void StartGame_WritesRealmlistBatAndRunsIt()
        {
            fixture.NewClientFolder();
            File.Copy(Path.Combine(LoaderFixture.ServerRoot, "patch-zhCN-Z.MPQ"), "Data\\zhCN\\patch-zhCN-Z.MPQ");
            // The bat file is written before the exception, so it can still be read from the
            // current folder afterwards.
            Assert.Throws<Win32Exception>(() => fixture.Click("runGame"));//Mono 下没有 Windows 外壳，运行 .bat 时抛出
            string[] bat = File.ReadAllLines("brivenia.bat");
            Assert.Contains("del Data\\zhCN\\realmlist.wtf /s", bat);
            Assert.Contains("echo SET realmlist \"203.0.113.10:3724\" >> Data\\zhCN\\realmlist.wtf", bat);
            // Checks position, not just presence: starting the client must be the second-to-last
            // line.
            Assert.Equal("start Wow.exe", bat[bat.Length - 2]);
        }

        [Fact]
        public void NeededUpdateMPQ_ComparesLocalPatchWithUpdateXml()
        {
            fixture.NewFolder();
            // NeededUpdateMPQ reads Update.xml from the current directory, hence the copy into the
            // fresh folder.
            File.Copy(Path.Combine(LoaderFixture.ServerRoot, "Update.xml"), "Update.xml");
            File.Copy(Path.Combine(LoaderFixture.ServerRoot, "patch-zhCN-Z.MPQ"), "same.MPQ");
            File.WriteAllText("other.MPQ", "other");
            // A missing local file or one with different content needs the update; an identical
            // copy or a name Update.xml does not list does not.
            Assert.True(fixture.Loader.NeededUpdateMPQ("missing.MPQ", "patch-zhCN-Z.MPQ"));
            Assert.True(fixture.Loader.NeededUpdateMPQ("other.MPQ", "patch-zhCN-Z.MPQ"));
            Assert.False(fixture.Loader.NeededUpdateMPQ("same.MPQ", "patch-zhCN-Z.MPQ"));
            Assert.False(fixture.Loader.NeededUpdateMPQ("missing.MPQ", "patch-zhTW-Z.MPQ"));//没有列出的补丁
            File.WriteAllText("Update.xml", "<AutoUpdater><MD5 WowVer=\"patch-zhCN-Z.MPQ\" MD5=\"\" /></AutoUpdater>");
            Assert.False(fixture.Loader.NeededUpdateMPQ("missing.MPQ", "patch-zhCN-Z.MPQ"));//MD5 为空的不升级
        }

        [Fact]
        public void DownFiles_WritesServedPatchAndResetsProgressBar()
        {
            fixture.NewFolder();
            ProgressBar bar = fixture.Get<ProgressBar>("TotalBar");
            // The byte comparison passes only if the loader's ServerURL plus the file name reaches
            // the fixture's listener.
            fixture.Loader.DownFiles(fixture.Get<string>("ServerURL") + "patch-zhCN-Z.MPQ", "patch.MPQ", bar);
            Assert.Equal(File.ReadAllBytes(Path.Combine(LoaderFixture.ServerRoot, "patch-zhCN-Z.MPQ")), File.ReadAllBytes("patch.MPQ"));
            // Checked right after the call, so when DownFiles returns the download must be
            // finished, the bar back at 0 and updating over.
            Assert.Equal(0, bar.Value);
            Assert.False(fixture.Loader.IsUpdating());
        }

        [Fact]
        public void NeededUpdateLoader_ComparesVerWithLauncherVersion()
        {
            fixture.NewFolder();
            Assert.False(fixture.Loader.NeededUpdateLoader());//没有 Update.xml
            File.Copy(Path.Combine(LoaderFixture.ServerRoot, "Update.xml"), "Update.xml");
            Assert.False(fixture.Loader.NeededUpdateLoader());
            File.WriteAllText("Update.xml", "<AutoUpdater><Files Ver=\"1.0.0.6\" /></AutoUpdater>");
            Assert.True(fixture.Loader.NeededUpdateLoader());
            // The served brivenia.exe now differs from the MD5 listed below, so the downloaded
            // loader fails its check; it is deleted again to leave ServerRoot unchanged.
            File.WriteAllText(Path.Combine(LoaderFixture.ServerRoot, "brivenia.exe"), "changed on the way");
            File.WriteAllText("Update.xml", "<AutoUpdater><Files Ver=\"1.0.0.6\" /><MD5 WowVer=\"brivenia.exe\" MD5=\"3629ff950616481510d205ff6f179180\" /></AutoUpdater>");
            fixture.AnswerYes("UpdateWowLoader");//MD5 不一致的登录器不能换上
            File.Delete(Path.Combine(LoaderFixture.ServerRoot, "brivenia.exe"));
            // After a failed check neither the copy script nor a temp copy of the running
            // executable may remain.
            Assert.False(File.Exists("XCopy.bat"));
            Assert.False(File.Exists("temp." + System.AppDomain.CurrentDomain.FriendlyName));
        }

        [Fact]
        public void LoginRelay_CarriesBothWaysToTheLoginServerAndCounts()
        {
            TcpListener loginServer = new TcpListener(IPAddress.Loopback, 13724);//登陆服替身，回答收到的每条消息
            loginServer.Start();
            Thread answer = new Thread(() =>
            {
                using (TcpClient peer = loginServer.AcceptTcpClient())
                {
                    byte[] buf = new byte[64];
                    // Echoes exactly the n bytes one Read returned, then closes the connection.
                    int n = peer.GetStream().Read(buf, 0, buf.Length);
                    peer.GetStream().Write(buf, 0, n);
                }
            });
            answer.Start();
            byte[] message = Encoding.ASCII.GetBytes("AUTH_LOGON");
            byte[] back = new byte[message.Length];
            // Connects to the loader's relay rather than to loginServer, so the echo proves
            // traffic passed through it both ways.
            using (TcpClient client = new TcpClient("127.0.0.1", 3724))
            {
                client.GetStream().Write(message, 0, message.Length);
                Assert.Equal(message.Length, client.GetStream().Read(back, 0, back.Length));
            }
            answer.Join();
            loginServer.Stop();
            Assert.Equal(message, back);
            // The static _state_dic is read through the non-generic IDictionary; its entry under
            // key 1 holds the counters this relay must update.
            state counts = (state)((IDictionary)typeof(wowLoader).GetField("_state_dic", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[1];
            // The counters may change after the client already has the echo, so the check polls
            // for up to five seconds and accepts totals of at least the message length.
            Assert.True(SpinWait.SpinUntil(() => counts._bytes_send >= message.Length && counts._bytes_recv >= message.Length, 5000));
        }

        [Fact]
        public void SideTabs_EachShowsOnlyItsOwnPage()
        {
            string[] pages = { "Index", "PageLogShow", "PageCommandShow", "PageTalentShow", "PageRegAccount", "PageGameDiscription" };
            foreach (string tab in new string[] { "LogShow", "CommandShow", "TalentShow", "RegAccount", "GameDiscription" })
            {
                foreach (string page in pages)
                {
                    // A click removes the other pages, so all six are added back before each tab.
                    fixture.Loader.Controls.Add(fixture.Get<Control>(page));//所有页面都在时点击
                }
                fixture.Click(tab);
                foreach (string page in pages)
                {
                    // Only the page named Page plus the tab stays; Index never does.
                    Assert.Equal(page == "Page" + tab, fixture.Loader.Controls.Contains(fixture.Get<Control>(page)));
                }
            }
        }

        [Fact]
        public void MiniThis_HidesToTrayAndTheIconBringsItBack()
        {
            NotifyIcon icon = fixture.Get<NotifyIcon>("notifyIcon1");
            fixture.Loader.Show();
            fixture.Click("MiniThis");
            Assert.False(fixture.Loader.Visible);
            Assert.True(icon.Visible);
            // A left single click on the tray icon must restore the window in Normal state and
            // hide the icon.
            fixture.Raise("notifyIcon1", "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(fixture.Loader.Visible);
            Assert.Equal(FormWindowState.Normal, fixture.Loader.WindowState);
            Assert.False(icon.Visible);
            // Hidden again so the shared window does not stay on screen for later tests.
            fixture.Loader.Hide();
        }

        [Fact]
        public void CloseLoaderKillWow_EndsTheRunningClient()
        {
            string folder = fixture.NewFolder();
            File.Copy("/bin/sleep", "Wow");//游戏客户端的替身：改名为 Wow 的 sleep
            // UseShellExecute is false so the file runs directly; the test passes only if
            // CloseLoaderKillWow ends it within five seconds.
            Process wow = Process.Start(new ProcessStartInfo(Path.Combine(folder, "Wow"), "60") { UseShellExecute = false });
            fixture.Loader.CloseLoaderKillWow();
            Assert.True(wow.WaitForExit(5000));
        }

        [Fact]
        public void BackToDef_WritesBatThatRemovesRealmlistPatchAndCache()
        {
            fixture.NewFolder();
            Assert.Throws<Win32Exception>(() => fixture.Click("BackToDef"));//Mono 下没有 Windows 外壳，运行 .bat 时抛出
            string[] bat = File.ReadAllLines("BackToDef.bat");
            Assert.Contains("del realmlist.wtf /s", bat);
            Assert.Contains("del Data\\zhCN\\patch-zhCN-Z.MPQ /s", bat);
            Assert.Contains("echo y | rd /s \"Cache\"", bat);
        }
    }
}
