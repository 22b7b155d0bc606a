/*
 * Runs a borderless launcher window for a game client, built around a local TCP relay and a
 * file-based updater. The constructor builds the controls and starts a relay that listens on port
 * 3724 and forwards each connection to a host and port read from the app settings. It then deletes
 * any leftover Update.xml and downloads a fresh one from ServerURL, which sets ignoreURLcheck. If
 * the server was reachable, it also offers a self-update. Start-game, patch and restore actions
 * write .bat scripts that edit realmlist.wtf files, delete files and start Wow.exe, while a
 * non-zero TotalBar.Value tells every handler that a download is still running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Security.Cryptography;
using System.Xml;
using System.ComponentModel;
using System.Configuration;

namespace wowLoader
{
    public class wowLoader : Form
    {
        private static StringBuilder _console_buf = new StringBuilder();
        /// <summary>
        /// Relay statistics keyed by work_item._id: map_start adds one entry per relay,
        /// on_local_connected raises and lowers its connection count, and the relay threads add to
        /// its byte counters.
        /// </summary>
        private static readonly Dictionary<int, state> _state_dic = new Dictionary<int, state>();
        /// <summary>
        /// Holds the negated cursor offset inside the form at MouseDown, so adding it to the screen
        /// cursor position yields the form's new top-left corner.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// True only between a left-button MouseDown and the next MouseUp on the form;
        /// Loader_MouseMove moves the window only while it is set.
        /// </summary>
        private bool leftFlag;//标签是否为左键
        private IContainer components;
        private PictureBox runGame;
        private ProgressBar TotalBar;
        private PictureBox CloseLoader;
        private PictureBox MiniThis;
        private PictureBox GameLogo;

        private NotifyIcon notifyIcon1;

        private PictureBox LeftClose;
        
        //需修改参数开始//
        private String version = "1.0.0.5";//登录器的版本号
        /// <summary>
        /// Relative path, so it resolves against the current working directory; it is also appended
        /// to ServerURL to build the descriptor's download URL.
        /// </summary>
        private String AutoUpdaterXML = "Update.xml";//升级XML文件
        /// <summary>
        /// Every remote URL is built as ServerURL plus a bare file name, so this value needs a
        /// trailing slash for the results to name files under it.
        /// </summary>
        private String ServerURL = ConfigurationManager.AppSettings["ServerURL"];//服务器的地址
        //需修改参数截止//

        private String clientLaunchername = "brivenia.exe";//登录器的名称，升级的时候需要用到
        /// <summary>
        /// Starts true and is reset by each URLcheckMessage call: false when Update.xml is present
        /// or could be fetched, true when the server could not be reached. The update paths run
        /// only while it is false.
        /// </summary>
        private Boolean ignoreURLcheck = true;
        private Label label1;
        private Label label2;
        private Label MPQupdate;
        private Label WOWExeUpdate;
        private Label BackToDef;
        private WebBrowser Index;
        private WebBrowser PageLogShow;
        private WebBrowser PageCommandShow;
        private PictureBox LogShow;
        private PictureBox CommandShow;
        private PictureBox TalentShow;
        private WebBrowser PageTalentShow;
        private PictureBox GameDiscription;
        private WebBrowser PageGameDiscription;
        private PictureBox RegAccount;
        private WebBrowser PageRegAccount;

        /// <summary>
        /// The steps run in a fixed order: Clean_XMLFile must remove the old Update.xml before
        /// URLcheckMessage looks for it, or the stale file would skip the download, and
        /// UpdateWowLoader reads the freshly fetched descriptor.
        /// </summary>
        public wowLoader()
        {
            InitializeComponent();
            MainSocket();
            Clean_XMLFile();
            URLcheckMessage();
            if (!(ignoreURLcheck))
            {
                UpdateWowLoader();
            }
        }


        #region 更新部分

        /// <summary>
        /// 判断是否在魔兽客户端目录
        /// </summary>
        /// <returns></returns>
        private Boolean isInClientDirectory()
        {
            // All three checks use paths relative to the working directory and stop at the first
            // failure, showing a message and returning false.
            if (!Directory.Exists("Data\\"))
            {
                MessageBox.Show("请把登录器放在游戏客户端文件夹里!", "客户端检查");
                return false;
            }
            if (!File.Exists("Wow.exe"))
            {
                MessageBox.Show("没找到Wow.exe，请把登陆器放到魔兽客户端目录", "客户端检查");
                return false;
            }
            // This is an exact string comparison against the FileVersion text, so the
            // comma-and-space separators must match as well as the numbers; a null FileVersion
            // also fails it.
            if (GetVersion("Wow.exe") != "3, 3, 5, 12340")
            {
                MessageBox.Show("你用的Wow.exe版本不是3.3.5.12340版本，可能无法进入游戏，请到群文件-登陆器相关里面下载12340版本的Wow.exe", "客户端检查");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取客户端的版本
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public String GetVersion(string path)
        {
            // FileVersion comes from the file's version resource and can be null when the file has
            // none.
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(path);
            return version.FileVersion;
        }

        /// <summary>
        /// a.执行bat文件的升级运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void runGame_Click(object sender, EventArgs e)
        {
            // Click flow: refresh the server state, optionally self-update and patch, validate the
            // client folder, then write and run brivenia.bat, which points the client at the relay
            // address and starts Wow.exe.
            if (IsUpdating()) return;
            // After the constructor has fetched Update.xml, this call normally finds the file and
            // just clears ignoreURLcheck without touching the network.
            URLcheckMessage();
            if (!(ignoreURLcheck))
            {
                UpdateWowLoader();
                UpdateWowMPQ(); //补丁升级，不是远程的升级xml升级的“patch-zhCN-Z.MPQ” ,这个更新是直接更新补丁的升级。
            }
            // The folder check runs after the update steps, so a patch download can already have
            // happened when it fails.
            if (!isInClientDirectory()) return;
            // Checked again because DownFiles pumps messages with Application.DoEvents, so another
            // handler may have started a download while the update steps ran.
            if (IsUpdating()) return;


            // CreateText overwrites any existing brivenia.bat, so each click writes the script
            // fresh.
            FileInfo file = new FileInfo("brivenia.bat");
            StreamWriter sw = file.CreateText();

            //没有选择国服完美修改WOLK+补丁，改相关的输入文件

            sw.WriteLine("del Data\\enTW\\realmlist.wtf /s");
            sw.WriteLine("del Data\\zhTW\\realmlist.wtf /s");
            sw.WriteLine("del Data\\enCN\\realmlist.wtf /s");
            sw.WriteLine("del Data\\zhCN\\realmlist.wtf /s");
            sw.WriteLine("del Data\\realmlist.wtf /s");
            sw.WriteLine("del realmlist.wtf /s");
            // Piping "y" answers the rd confirmation prompt so the script does not stop waiting
            // for input.
            sw.WriteLine("echo y | rd /s \"Cache\"");
            // These lines append with >>, so the del commands above must run first; without them
            // every launch would add another SET line to the same files.
            sw.WriteLine("echo SET realmlist \"203.0.113.10:3724\" >> realmlist.wtf");
            sw.WriteLine("echo SET realmlist \"203.0.113.10:3724\" >> Data\\enTW\\realmlist.wtf");
            sw.WriteLine("echo SET realmlist \"203.0.113.10:3724\" >> Data\\zhTW\\realmlist.wtf");
            sw.WriteLine("echo SET realmlist \"203.0.113.10:3724\" >> Data\\enCN\\realmlist.wtf");
            sw.WriteLine("echo SET realmlist \"203.0.113.10:3724\" >> Data\\zhCN\\realmlist.wtf");
            sw.WriteLine("start Wow.exe");

            sw.WriteLine("goto end");
            sw.Close();
            // The script is started without waiting, so the launcher stays open while the client
            // starts.
            System.Diagnostics.Process.Start("brivenia.bat"); 
        }
        /// <summary>
        /// 打印日志
        /// </summary>
        /// <param name="message"></param>
        public void WriteLine(string message)
        {
            // Each entry is prefixed with a "yyyy-MM-dd HH:mm:ss " timestamp. The file sits beside
            // the executable (StartupPath), while Clean_XMLFile deletes LogLauncher.txt relative
            // to the working directory.
            File.AppendAllText(Application.StartupPath + "\\" + "LogLauncher" + ".txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
        }

        /// <summary>
        /// Produces a 32-character lower-case hex MD5, two digits per byte (0x0A becomes "0a"). Any
        /// failure, such as a missing or locked file, returns "". Callers compare the result
        /// case-sensitively with Update.xml values, so those must also be lower-case.
        /// </summary>
        public string GetMD5HashFromFile(string fileName)
        {
            try
            {
                byte[] retVal;
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                    retVal = md5.ComputeHash(file);
                    file.Close();
                }

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Hashes the executable file on disk behind the process's main module, not its memory;
        /// MainModule can throw for processes this one cannot access.
        /// </summary>
        public string GetProcessHashMD5(Process allProcess)
        {
            string file = allProcess.MainModule.FileName;
            string md5 = String.Empty;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                md5 = ByteArrayToHexString(MD5.Create().ComputeHash(fs));
                fs.Close();
            }
            return md5;
        }  //--->获取进程的 MD5 散列
        /// <summary>
        /// Same hashing as GetProcessHashMD5, applied to this launcher's own executable file.
        /// </summary>
        public string GetCurrentProcessHashMD5()
        {
            string file = Process.GetCurrentProcess().MainModule.FileName;
            string md5 = String.Empty;
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                md5 = ByteArrayToHexString(MD5.Create().ComputeHash(fs));
                fs.Close();
            }
            return md5;
        } //---->获取当前进程的 MD5 散列

        /// <summary>
        /// Same lower-case two-digit-per-byte format as GetMD5HashFromFile, so hashes from either
        /// path compare equal.
        /// </summary>
        private static string ByteArrayToHexString(byte[] bytes)
        {
            StringBuilder s = new StringBuilder();
            foreach (byte b in bytes)
            {
                s.Append(b.ToString("x2"));
            }
            return s.ToString();
        }

        /// <summary>
        /// b.判断版本是否升级了
        /// </summary>
        /// <returns></returns>
        public Boolean NeededUpdateLoader()
        {
            if (!File.Exists(AutoUpdaterXML))
            {
                WriteLine("NeededUpdateLoader: Update.xml not found, Error...");
                return false;
            }
            XmlFiles xmlFiles = new XmlFiles(AutoUpdaterXML);
            XmlNodeList updateNodes = xmlFiles.GetNodeList("AutoUpdater/Files");
            for (int i = 0; i < updateNodes.Count; ++i)
            {
                String xmlVersion = updateNodes.Item(i).Attributes["Ver"].Value.Trim();
                if (version.CompareTo(xmlVersion) != 0)
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// 检测文件是否存在，是否被读取，这个函数用于检测补丁是否是其他程序读取中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileInUse(string fileName)
        {
            // A missing file counts as not in use. Otherwise it tries an exclusive read open, and
            // any exception, whether a sharing lock or a permission error, is reported as in use.
            if (!File.Exists(fileName))
                return false;
            bool inUse = true;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                inUse = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            return inUse;

        }

        /// <summary>
        /// c.需要更新MPQ文件
        /// </summary>
        public Boolean NeededUpdateMPQ(string localWowEXE_OR_MPQ,string xmlWowEXE_OR_MPQ)
        {
            // A patch locked by another process, such as a running client, returns false, so the
            // update is skipped without any message.
            if (IsFileInUse(localWowEXE_OR_MPQ)) return false;   //检测文件是否被读取中，
            // Stays "" when the local file is missing, so any non-empty MD5 for the matching entry
            // compares unequal and asks for a download.
            String localWowEXE_OR_MPQ_md5 = "";
            if (File.Exists(localWowEXE_OR_MPQ))
            {
                localWowEXE_OR_MPQ_md5 = GetMD5HashFromFile(localWowEXE_OR_MPQ);
            }
            if (!File.Exists(AutoUpdaterXML))
            {
                WriteLine("NeededUpdateMPQ: Update.xml not found, Error...");
                return false;
            }
            XmlFiles xmlFiles = new XmlFiles(AutoUpdaterXML);
            XmlNodeList md5Nodes = xmlFiles.GetNodeList("AutoUpdater/MD5");
            // Rules per entry whose WowVer equals xmlWowEXE_OR_MPQ: an empty MD5 means never
            // update, a different MD5 means update, and an equal MD5 keeps scanning. With no
            // matching entry the method returns false.
            for (int i = 0; i < md5Nodes.Count; ++i)
            {
                string md5 = md5Nodes.Item(i).Attributes["MD5"].Value.Trim();
                string WOW_VER = md5Nodes.Item(i).Attributes["WowVer"].Value.Trim();
                if (xmlWowEXE_OR_MPQ.CompareTo(WOW_VER ) == 0)
                {
                    if (md5.CompareTo("") == 0) //相同的文件名，MD5填写空，说明是编译的补丁补充文件，不需要升级
                        return false;
                    else if (md5.CompareTo(localWowEXE_OR_MPQ_md5) != 0) //相同的文件名，MD5不同，说明需要补丁升级
                       return true;
                }
            }
            return false;
        }
        /// <summary>
        /// d.更新MPQ文件
        /// </summary>
        private void UpdateWowMPQ()
        {

            // Makes sure Data exists, although the locale checks below still need locale-*.MPQ
            // inside it to pick a branch.
            if(!(Directory.Exists("Data\\"))) Directory.CreateDirectory("Data");

            // The locale is picked from whichever base locale archive exists, with zhCN checked
            // before enCN; each branch compares and downloads only its own patch file.
            if (File.Exists("Data\\zhCN\\locale-zhCN.MPQ"))
            {
                
                String URL;//远程文件
                String LocalFilename = "Data\\zhCN\\patch-zhCN-Z.MPQ"; //升级几个相关的补丁文件，例如040客户端只需要升级patch-*.MPQ补丁就可以了。它不需要其他补丁。
                String XmlFilename = "patch-zhCN-Z.MPQ"; //升级几个相关的补丁文件，例如040客户端只需要升级patch-*.MPQ补丁就可以了。它不需要其他补丁。
                URL = ServerURL + "patch-zhCN-Z.MPQ";
                if (NeededUpdateMPQ(LocalFilename, XmlFilename))//实际补丁文件：sFileName,需要核对的补丁文件：XmlFilename
                {
                    // Answering No returns before DownFiles, but the caller keeps going and still
                    // launches the game.
                    if (MessageBox.Show("检查到补丁" + XmlFilename + "不是最新版本,是否现在更新?", "MPQ检测！", MessageBoxButtons.YesNo, MessageBoxIcon.Hand)
                                        == DialogResult.No)
                    {
                        MessageBox.Show("提示:你可以在游戏启动后,再次点击更新按钮,进行后台更新!", "3.3.5版本客户端");
                        return;
                    }
                    // DownFiles opens the target with FileMode.Create, so the existing patch is
                    // truncated as soon as the download starts, not after it finishes.
                    DownFiles(URL, LocalFilename, TotalBar);
                }
            }
             else if (File.Exists("Data\\enCN\\locale-enCN.MPQ"))
            {
                
                String URL;//远程文件
                String LocalFilename = "Data\\enCN\\patch-enCN-Z.MPQ"; //升级几个相关的补丁文件，例如040客户端只需要升级patch-*.MPQ补丁就可以了。它不需要其他补丁。
                String XmlFilename = "patch-enCN-Z.MPQ"; //升级几个相关的补丁文件，例如040客户端只需要升级patch-*.MPQ补丁就可以了。它不需要其他补丁。
                URL = ServerURL + "patch-enCN-Z.MPQ";
                if (NeededUpdateMPQ(LocalFilename, XmlFilename))//实际补丁文件：sFileName,需要核对的补丁文件：XmlFilename
                {
                    if (MessageBox.Show("检查到补丁" + XmlFilename + "不是最新版本,是否现在更新?", "MPQ检测！", MessageBoxButtons.YesNo, MessageBoxIcon.Hand)
                                        == DialogResult.No)
                    {
                        MessageBox.Show("提示:你可以在游戏启动后,再次点击更新按钮,进行后台更新!", "3.3.5版本客户端");
                        return;
                    }
                    DownFiles(URL, LocalFilename, TotalBar);
                }
            }
            else
            {
                MessageBox.Show("你用的不是国服或则高清客户端，没有找到补丁升级目录，不能更新补丁文件，“确定”继续启动游戏", "客户端检测！");
            }



        }

        /// <summary>
        /// Shows the success message whenever ignoreURLcheck is false, whether or not UpdateWowMPQ
        /// actually downloaded anything.
        /// </summary>
        private void MPQupdate_Click(object sender, EventArgs e) //补丁升级，不是远程的升级xml升级的“patch-zhCN-Z.MPQ” ,这个更新是直接更新补丁的升级。
        {
            if (IsUpdating()) return;
            if (!isInClientDirectory()) return;
            URLcheckMessage();
            if (!ignoreURLcheck)
            {
                UpdateWowMPQ();
            }
            if (ignoreURLcheck)
            {
                MessageBox.Show("没有链接到服务器更新的文件,不能更新补丁");
                return;
            }

            MessageBox.Show("更新完成，祝你游戏愉快");
            
        }

        /// <summary>
        /// Runs the same checks as MPQupdate_Click but starts no download; it only reports whether
        /// the update server state was available.
        /// </summary>
        private void WOWExeUpdate_Click(object sender, EventArgs e) //补丁升级，不是远程的升级xml升级的“patch-zhCN-Z.MPQ” ,这个更新是直接更新补丁的升级。
        {
            if (IsUpdating()) return;
            if (!isInClientDirectory()) return;
            URLcheckMessage();
            if (ignoreURLcheck)
            {
                MessageBox.Show("没有链接到服务器更新的文件,不能更新补丁");
                return;
            }
            MessageBox.Show("更新完成，祝你游戏愉快");
        }

        /// <summary>
        /// e 升级方法 登录器更新
        /// </summary>
        private void UpdateWowLoader()
        {
            // Self-update flow: compare versions, ask the user, download the new launcher to a
            // temporary file, then let UpdateSelf verify it and swap it in through a script.
            if (!NeededUpdateLoader()) return;

            if (MessageBox.Show("检测到游戏“登录器”更新程序,是否更新本登录器？", "成功检测！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;


            String URL;
            String LocalFilename;//本地临时文件
            URL = ServerURL + this.clientLaunchername;
            // For example, if the running executable is brivenia.exe the download goes to
            // temp.brivenia.exe in the working directory.
            LocalFilename = "temp." + AppDomain.CurrentDomain.FriendlyName;
            DownFiles(URL, LocalFilename, TotalBar);
            UpdateSelf(LocalFilename);
        }
        /// <summary>
        /// f 创建.bat文件,将temp文件和update的xml文件加载进来
        /// </summary>
        /// <param name="TempFileName"></param>
        private void UpdateSelf(string TempFileName)
        {
            // DownFiles resets TotalBar.Value to 0 in its finally block, so this check passes
            // right after a download that UpdateWowLoader itself started.
            if (IsUpdating()) return;
            if (!File.Exists(TempFileName))
            {
                MessageBox.Show("你没有成功更新最新的登陆器文件，请重新更新", "登录器升级");
                return;
            }
            String loaderMD5 = ""; //Update.xml里登陆器文件的MD5，下载的文件必须和它一致
            XmlNodeList md5Nodes = new XmlFiles(AutoUpdaterXML).GetNodeList("AutoUpdater/MD5");
            // If several entries match clientLaunchername, the last one wins; if none match,
            // loaderMD5 stays "" and the check below rejects the download.
            for (int i = 0; i < md5Nodes.Count; ++i)
            {
                if (md5Nodes.Item(i).Attributes["WowVer"].Value.Trim().CompareTo(this.clientLaunchername) == 0)
                    loaderMD5 = md5Nodes.Item(i).Attributes["MD5"].Value.Trim();
            }
            // The temporary file is deleted on mismatch so a later attempt starts from a fresh
            // download.
            if (loaderMD5.CompareTo("") == 0 || loaderMD5.CompareTo(GetMD5HashFromFile(TempFileName)) != 0)
            {
                File.Delete(TempFileName);
                MessageBox.Show("下载的登陆器文件和Update.xml里的MD5不一致，没有更新，请重新更新", "登录器升级");
                return;
            }

            // Written as GB2312 so non-ASCII file names in the script read correctly by cmd on a
            // system using that code page.
            StreamWriter fs = new StreamWriter("XCopy.bat", false, Encoding.GetEncoding("GB2312"));
            fs.WriteLine("@echo off");
            // Five pings give roughly a four-second pause, long enough for this process to exit
            // and release its executable before the script deletes and replaces it.
            fs.WriteLine("ping 127.0.0.1 -n 5 > nul");
            fs.WriteLine("@del \"" + AppDomain.CurrentDomain.FriendlyName + "\" /s");
            fs.WriteLine("@copy \"" + TempFileName + "\" \"" + AppDomain.CurrentDomain.FriendlyName + "\" /y");
            fs.WriteLine("del \"" + TempFileName + "\" /s");
            fs.WriteLine("start \"\" \"" + AppDomain.CurrentDomain.FriendlyName + "\"");
            // Deleting the script is its last command, so it deletes itself after starting the new
            // launcher.
            fs.WriteLine("del XCopy.bat /s");
            fs.Close();
            // The form is closed and the process exits right after starting the script, so the
            // executable is no longer locked when the script's delay ends.
            Close();
            System.Diagnostics.Process.Start("XCopy.bat");
            System.Environment.Exit(0);
        }
        /// <summary>
        /// h.URL检测,并下载Update.xml文件
        /// </summary>
        public void URLcheckMessage()
        {
            // An existing descriptor short-circuits the network entirely; because the constructor
            // deletes it first, the download normally happens once per launcher start.
            if (File.Exists(AutoUpdaterXML))
            {
                ignoreURLcheck = false;
                return;
            }
            String URL = ServerURL + AutoUpdaterXML;
            // On failure ignoreURLcheck becomes true, which disables every update path until the
            // next call succeeds.
            if (!URLcheck(URL))
            {
                MessageBox.Show("提示：登录器无法连接远程升级服务器，无法检测更新！“确定”继续游戏，或重启登录器再次检测", "登录器升级检测");
                ignoreURLcheck = true;
                return;
            }
            ignoreURLcheck = false;
            DownFiles(URL, AutoUpdaterXML, TotalBar);//下载Update.xml文件
            return;
        }
        /// <summary>
        /// g URL检测方法
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public Boolean URLcheck(string URL)
        {
            // Any exception, including an HTTP error status raised by GetResponse, timeouts and
            // DNS failures, yields false; the timeout is 10,000 ms.
            WebRequest request = System.Net.WebRequest.Create(URL);
            request.Timeout = 10000;
            Boolean check = true;
            try
            {
                WebResponse response = request.GetResponse();
                response.Close();
            }
            catch
            {
                check = false;
            }
            request.Abort();
            return check;
        }
        /// <summary>
        /// 下载文件方法
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="FileName"></param>
        /// <param name="updateBar"></param>
        public void DownFiles(String URL, String FileName, ProgressBar updateBar)
        {
            // Makes two requests per file: URLcheck to probe, then the real download. An unknown
            // length (ContentLength -1) aborts before anything is written.
            TotalBar.Visible = true;
            if (!URLcheck(URL))
            {
                MessageBox.Show("无法连接服务器,下载更新文件失败,请重新启动登录器检测更新");
                TotalBar.Visible = false;
                return;
            }
            HttpWebResponse webr = (HttpWebResponse)HttpWebRequest.Create(URL).GetResponse();
            long totalBytes = webr.ContentLength;
            if (totalBytes < 0)
            {
                webr.Close();
                TotalBar.Visible = false;
                return;
            }
            // The progress bar counts bytes; for a 1,500,000-byte file Maximum is 1,500,000, and
            // Value follows the running total of up to 1024 bytes per read.
            updateBar.Maximum = (int)totalBytes;
            updateBar.BringToFront();
            Stream st = webr.GetResponseStream();
            Stream so = null;
            try
            {
                so = new FileStream(FileName, FileMode.Create);
                Int64 downloadedBytes = 0;
                int bufferSize = 1024;
                byte[] buffer = new byte[bufferSize];//每次下载的大小
                int osize = st.Read(buffer, 0, bufferSize);

                while (osize > 0)
                {
                    downloadedBytes = osize + downloadedBytes;
                    // Message pumping keeps the window responsive, but it also lets other click
                    // handlers run mid-download, which is why those handlers call IsUpdating
                    // first.
                    Application.DoEvents();
                    so.Write(buffer, 0, osize);
                    TotalBar.Value = (int)downloadedBytes;
                    osize = st.Read(buffer, 0, bufferSize);
                }
            }
            finally //读写出错时也关闭文件和下载流，进度条归零
            {
                if (so != null) so.Close();
                st.Close();
                updateBar.Value = 0;
                updateBar.SendToBack();
                TotalBar.Visible = false;
            }

        }
        /// <summary>
        /// 是否正在更新，如果更新中，停止本次更新
        /// </summary>
        /// <returns></returns>
        public Boolean IsUpdating()
        {
            // A non-zero progress value is the only "download running" marker; DownFiles sets it
            // while reading and zeroes it in its finally block.
            if (TotalBar.Value != 0)
            {
                MessageBox.Show("正在更新中,请稍后....");
                return true;
            }
            return false;

        }

        /// <summary>
        /// 清理realmlist.wtf文件
        /// </summary>
        private void Clean_realmlist()
        {
            // Runs only when realmlist.wtf exists in the working directory; the script then
            // removes that file and the locale copies.
            if (!File.Exists("realmlist.wtf")) return;

            FileInfo file = new FileInfo("CleanWTF.bat");
            StreamWriter sw = file.CreateText();
            sw.WriteLine("@echo off");
            sw.WriteLine("@del Data\\zhCN\\realmlist.wtf /s");
            sw.WriteLine("@del Data\\zhTW\\realmlist.wtf /s");
            sw.WriteLine("@del Data\\enCN\\realmlist.wtf /s");
            sw.WriteLine("@del Data\\enTW\\realmlist.wtf /s");
            sw.WriteLine("@del Data\\realmlist.wtf /s");
            sw.WriteLine("@del realmlist.wtf /s");
            sw.Close();
            System.Diagnostics.Process.Start("CleanWTF.bat");
            File.Delete("CleanWTF.bat");
        }

        /// <summary>
        /// 清理Update.xml文件和日志
        /// </summary>
        private void Clean_XMLFile()
        {
            // Only writes the script when Update.xml exists; the script also removes the log file
            // and the Cache folder.
            if (!File.Exists(AutoUpdaterXML)) return;

            FileInfo file = new FileInfo("CleanXML.bat");
            StreamWriter sw = file.CreateText();
            sw.WriteLine("@echo off");
            sw.WriteLine("@del Update.xml /s");
            sw.WriteLine("@del LogLauncher.txt /s");
            sw.WriteLine("echo y | rd /s \"Cache\"");
            sw.WriteLine("del CleanXML.bat /s");
            sw.Close();
            // Waiting for exit matters: URLcheckMessage runs next in the constructor and would
            // otherwise still see the old Update.xml and skip the fresh download.
            System.Diagnostics.Process.Start("CleanXML.bat").WaitForExit();
        }

        /// <summary>
        /// 还原官方设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackToDef_Click(object sender, EventArgs e)
        {
            // Removes every realmlist.wtf copy, the zhCN patch archive and the Cache folder. The
            // message appears right away, without waiting for the script to finish.
            if (IsUpdating()) return;

            FileInfo file = new FileInfo("BackToDef.bat");
            StreamWriter sw = file.CreateText();
            sw.WriteLine("del Data\\enTW\\realmlist.wtf /s");
            sw.WriteLine("del Data\\zhTW\\realmlist.wtf /s");
            sw.WriteLine("del Data\\enCN\\realmlist.wtf /s");
            sw.WriteLine("del Data\\zhCN\\realmlist.wtf /s");
            sw.WriteLine("del Data\\zhCN\\patch-zhCN-Z.MPQ /s");
            sw.WriteLine("del Data\\realmlist.wtf /s");
            sw.WriteLine("del realmlist.wtf /s");
            sw.WriteLine("echo y | rd /s \"Cache\"");
            sw.WriteLine("del BackToDef.bat /s");
            sw.Close();
            System.Diagnostics.Process.Start("BackToDef.bat");
            MessageBox.Show("还原官方成功,继续游戏请重新升级补丁....");
        }
        #endregion 更新部分
       

        #region PictureBox等部分
        /// <summary>
        /// Example: a press at (100, 20) inside the form stores (-100, -20); with the cursor later
        /// at screen (600, 300), MouseMove places the form at (500, 280).
        /// </summary>
        private void Loader_MouseDown(object sender, MouseEventArgs e)
        {
            //判断是否为鼠标左键   
            if (e.Button == MouseButtons.Left)
            {
                //获得鼠标当前坐标   
                mouseOff = new Point(-e.X, -e.Y);
                //标签
                leftFlag = true;
            }
        }

        /// <summary>
        /// Control.MousePosition is in screen coordinates, matching the coordinate space of
        /// Location for a top-level form.
        /// </summary>
        private void Loader_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                //计算偏移   
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置   
                Location = mouseSet;
            }
        }

        private void Loader_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                //标签设置为false   
                leftFlag = false;
            }
        }

        //点击右上角的关闭按钮
        private void CloseLoader_MouseEnter(object sender, EventArgs e)
        {
            CloseLoader.Image = global::wowLoader.Properties.Resources.关闭窗口1;
        }

        private void CloseLoader_MouseLeave(object sender, EventArgs e)
        {
            CloseLoader.Image = global::wowLoader.Properties.Resources.关闭窗口;
        }

        /// <summary>
        /// Kills every process named Wow on the machine, whether or not this launcher started it.
        /// </summary>
        public void CloseLoaderKillWow()
        {
            foreach (Process wow in Process.GetProcessesByName("Wow"))
            {
                wow.Kill();
            }
        }

        /// <summary>
        /// Hiding the tray icon first keeps it from lingering, since Environment.Exit ends the
        /// process at once without the normal form teardown.
        /// </summary>
        private void CloseLoader_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
            CloseLoaderKillWow();
            Environment.Exit(0);
            this.Close();
        }

        /// <summary>
        /// Wired to MouseDoubleClick, so this corner button needs a double-click, unlike
        /// CloseLoader.
        /// </summary>
        private void LeftClose_Click(object sender, MouseEventArgs e)
        {
            notifyIcon1.Visible = false;
            CloseLoaderKillWow();
            Environment.Exit(0);
            this.Close();
        }

        //点击右上角的最小化按钮
        private void MiniThis_MouseEnter(object sender, EventArgs e)
        {
            MiniThis.Image = global::wowLoader.Properties.Resources.最小化1;
        }

        private void MiniThis_MouseLeave(object sender, EventArgs e)
        {
            MiniThis.Image = global::wowLoader.Properties.Resources.最小化;
        }

        /// <summary>
        /// Minimizing hides the window from the taskbar and shows the tray icon, which
        /// notifyIcon1_Click uses to bring the window back.
        /// </summary>
        private void MiniThis_Click(object sender, EventArgs e)
        {
            if ((this.WindowState == FormWindowState.Normal) && (this.Visible == true))
            {
                notifyIcon1.Visible = true;
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }
        }

        //点击开始游戏按钮
        private void runGame_MouseEnter(object sender, EventArgs e)
        {
            runGame.Image = global::wowLoader.Properties.Resources.开始游戏_1;
        }

        private void runGame_MouseLeave(object sender, EventArgs e)
        {
            runGame.Image = global::wowLoader.Properties.Resources.开始游戏_0;
        }

        //点击开始游戏按钮
        private void runGame_MouseDown(object sender, MouseEventArgs e)
        {
            runGame.Image = global::wowLoader.Properties.Resources.开始游戏_2;
        }
        //点击开始游戏按钮
        private void runGame_MouseUp(object sender, MouseEventArgs e)
        {
            runGame.Image = global::wowLoader.Properties.Resources.开始游戏_0;
        }

        //悬浮在左上角LOGO
        private void GameLogo_MouseEnter(object sender, EventArgs e)
        {
            GameLogo.Image = global::wowLoader.Properties.Resources.LOGO1;

        }
        //离开左上角LOGO
        private void GameLogo_MouseLeave(object sender, EventArgs e)
        {
            GameLogo.Image = global::wowLoader.Properties.Resources.LOGO;

        }
        //按下左上角LOGO
        private void GameLogo_MouseDown(object sender, MouseEventArgs e)
        {
            GameLogo.Image = global::wowLoader.Properties.Resources.LOGO;

        }
        //logo的a标签
        private void GameLogo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.game-portal.example/");
        }

        //最小化登录器到右下角
        private void notifyIcon1_Click(object sender, MouseEventArgs e)
        {
            // Attached to both MouseClick and MouseDoubleClick of the tray icon, so either one
            // restores the window.
            this.Visible = true;
            this.WindowState = FormWindowState.Normal;
            notifyIcon1.Visible = false;
            this.Activate();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Tab switching works by keeping only one WebBrowser in Controls: the other pages and the
        /// initial Index page are removed and the chosen one is added. Index is never added back.
        /// </summary>
        private void LogShow_Click(object sender, EventArgs e) //日志图片的点击
        {
            this.Controls.Remove(Index);
            this.Controls.Remove(PageCommandShow);
            this.Controls.Remove(PageTalentShow);
            this.Controls.Remove(PageGameDiscription);
            this.Controls.Remove(PageRegAccount);
            this.Controls.Add(this.PageLogShow);
        }

        private void CommandShow_Click(object sender, EventArgs e)//命令图片的点击
        {
            this.Controls.Remove(Index);
            this.Controls.Remove(PageRegAccount);
            this.Controls.Remove(PageLogShow);
            this.Controls.Remove(PageTalentShow);
            this.Controls.Remove(PageGameDiscription);
            this.Controls.Add(this.PageCommandShow);
        }

        private void TalentShow_Click(object sender, EventArgs e)//天赋控制图片的点击
        {
            this.Controls.Remove(Index);
            this.Controls.Remove(PageRegAccount);
            this.Controls.Remove(PageLogShow);
            this.Controls.Remove(PageCommandShow);
            this.Controls.Remove(PageGameDiscription);
            this.Controls.Add(this.PageTalentShow);
        }

        private void RegAccount_Click(object sender, EventArgs e) //账号图片的点击
        {
            this.Controls.Remove(Index);
            this.Controls.Remove(PageLogShow);
            this.Controls.Remove(PageCommandShow);
            this.Controls.Remove(PageTalentShow);
            this.Controls.Remove(PageGameDiscription);
            this.Controls.Add(this.PageRegAccount);
        }

        private void GameDiscription_Click(object sender, EventArgs e)//本服介绍图片的点击
        {
            this.Controls.Remove(Index);
            this.Controls.Remove(PageLogShow);
            this.Controls.Remove(PageCommandShow);
            this.Controls.Remove(PageRegAccount);
            this.Controls.Remove(PageTalentShow);
            this.Controls.Add(this.PageGameDiscription);
        }
        //悬浮在日志图片
        private void PageLogShow_MouseEnter(object sender, EventArgs e)
        {
            // Despite its name, this handler is attached to the LogShow side image, not to the
            // PageLogShow browser.
            LogShow.Image = global::wowLoader.Properties.Resources.更新日志02;

        }//离开日志图片
        private void PageLogShow_MouseLeave(object sender, EventArgs e)
        {
            LogShow.Image = global::wowLoader.Properties.Resources.更新日志01;

        }


        //悬浮在命令图片
        private void PageCommandShow_MouseEnter(object sender, EventArgs e)
        {
            // Attached to the CommandShow side image, not to the PageCommandShow browser.
            CommandShow.Image = global::wowLoader.Properties.Resources.命令控制02;

        }
        //离开命令图片
        private void PageCommandShow_MouseLeave(object sender, EventArgs e)
        {
            CommandShow.Image = global::wowLoader.Properties.Resources.命令控制01;

        }

        //悬浮在天赋图片
        private void PageTalentShow_MouseEnter(object sender, EventArgs e)
        {
            // Attached to the TalentShow side image, not to the PageTalentShow browser.
            TalentShow.Image = global::wowLoader.Properties.Resources.职责介绍02;

        }
        //离开天赋图片
        private void PageTalentShow_MouseLeave(object sender, EventArgs e)
        {
            TalentShow.Image = global::wowLoader.Properties.Resources.职责介绍01;

        }
        //悬浮在本服介绍图片
        private void GameDiscription_MouseEnter(object sender, EventArgs e)
        {
            GameDiscription.Image = global::wowLoader.Properties.Resources.本服介绍02;

        }
        //离开本服介绍图片
        private void GameDiscription_MouseLeave(object sender, EventArgs e)
        {
                GameDiscription.Image = global::wowLoader.Properties.Resources.本服介绍01;

        }
        //悬浮在注册账号图片
        private void RegAccount_MouseEnter(object sender, EventArgs e)
        {
            RegAccount.Image = global::wowLoader.Properties.Resources.注册账号02;

        }//离开注册账号图片
        private void RegAccount_MouseLeave(object sender, EventArgs e)
        {
            RegAccount.Image = global::wowLoader.Properties.Resources.注册账号01;

        }
        #endregion PictureBox部分
        #region 服务器

        /// <summary>
        /// Builds the relay list, here one login relay, and starts each one. A missing or
        /// non-numeric LoginServerPort setting makes int.Parse throw inside the constructor.
        /// </summary>
        private static void MainSocket()
        {
            List<work_item> work_list = new List<work_item>();
            // 登陆服代理
            work_list.Add(new work_item
            {
                _id = 1,
                _ip_in = new IPEndPoint(IPAddress.Any, 3724),
                _ip_out_host = ConfigurationManager.AppSettings["LoginServerHost"],
                _ip_out_port = int.Parse(ConfigurationManager.AppSettings["LoginServerPort"])
            });

            foreach (work_item it in work_list)
            {
                map_start(it);
            }
        }

        /// <summary>
        /// A bind or listen failure, such as the port already being in use, is caught and recorded
        /// as a not-running entry. The finally block adds the state entry either way, and a
        /// repeated _id would make Dictionary.Add throw.
        /// </summary>
        private static void map_start(work_item work)
        {
            Socket ss = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            bool is_error = false;

            try
            {
                ss.Bind(work._ip_in);
                // Up to 10 pending connections can queue before being accepted.
                ss.Listen(10);
                ss.BeginAccept(new AsyncCallback(on_local_connected), new object[] { ss, work });
            }
            catch (System.Exception)
            {
                is_error = true;
            }
            finally
            {
                _state_dic.Add(work._id,
                    new state(
                        work._ip_in.ToString(),
                        work._ip_out_host + ":" + work._ip_out_port,
                        !is_error,
                        0, 0, 0));
            }
        }

        // 检测到本地客户端的连接请求
        private static void on_local_connected(IAsyncResult ar)
        {
            // Runs on a thread-pool thread for each accepted client and relays it to the
            // configured host for the whole session.
            object[] packs = ar.AsyncState as object[];
            Socket server_sock = packs[0] as Socket;
            work_item work = (work_item)packs[1];
            _state_dic[work._id]._connect_cnt++;

            Socket client_sock = server_sock.EndAccept(ar);
            // The next accept is armed before the outbound connect and the Joins below, so other
            // clients can connect while this session runs.
            server_sock.BeginAccept(new AsyncCallback(on_local_connected), ar.AsyncState);

            Socket out_sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // The outbound connect is synchronous; on failure both sockets are shut down and
                // the count raised above is undone.
                out_sock.Connect(work._ip_out_host, work._ip_out_port);
            }
            catch (System.Exception)
            {
                try
                {
                    client_sock.Shutdown(SocketShutdown.Both);
                    out_sock.Shutdown(SocketShutdown.Both);
                    client_sock.Close();
                    out_sock.Close();
                }
                catch (System.Exception)
                {
                }

                _state_dic[work._id]._connect_cnt--;
                return;
            }

            // One thread per direction; the last element of each parameter array tells
            // recv_and_send_caller which byte counter to update.
            Thread t_in_2_out = new Thread(new ParameterizedThreadStart(recv_and_send_caller));
            Thread t_out_2_in = new Thread(new ParameterizedThreadStart(recv_and_send_caller));
            t_in_2_out.IsBackground = t_out_2_in.IsBackground = true;

            t_in_2_out.Start(new object[] { client_sock, out_sock, work._id, true });
            t_out_2_in.Start(new object[] { out_sock, client_sock, work._id, false });

            // The Joins hold this callback thread until both directions have finished, and only
            // then is the connection count lowered.
            t_in_2_out.Join();
            t_out_2_in.Join();

            _state_dic[work._id]._connect_cnt--;
        }

        /// <summary>
        /// Copies up to 4096 bytes per Receive and reports each forwarded amount. It returns
        /// normally when Receive returns 0 after the peer shuts down, and exceptions propagate to
        /// the caller.
        /// </summary>
        private static void recv_and_send(Socket from_sock, Socket to_sock, Action<int> send_complete)
        {
            byte[] recv_buf = new byte[4096];
            int ret;
            while ((ret = from_sock.Receive(recv_buf)) > 0)
            {
                to_sock.Send(recv_buf, 0, ret, SocketFlags.None);
                send_complete(ret);
            }
        }

        private static void recv_and_send_caller(object thread_param)
        {
            object[] param_arr = thread_param as object[];
            Socket from_sock = param_arr[0] as Socket;
            Socket to_sock = param_arr[1] as Socket;

            try
            {
                // The flag is true for the client-to-server thread, so for example 100 bytes sent
                // by the client add 100 to _bytes_send, while server replies add to _bytes_recv.
                recv_and_send(from_sock, to_sock, (bytes) =>
                {
                    state s = _state_dic[(int)param_arr[2]];
                    if ((bool)param_arr[3])
                        s._bytes_send += bytes;
                    else
                        s._bytes_recv += bytes;
                });
            }
            catch (System.Exception)
            {
                try
                {
                    // Shutting down both sockets on an error also wakes the other direction's
                    // thread blocked in Receive, which lets both Joins in on_local_connected
                    // return.
                    from_sock.Shutdown(SocketShutdown.Both);
                    to_sock.Shutdown(SocketShutdown.Both);
                    from_sock.Close();
                    to_sock.Close();
                }
                catch (System.Exception)
                {
                }
            }
        }
        #endregion 服务器
        #region 窗口生成部分
        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also releases the tray icon, which InitializeComponent created
            // inside that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
                                      /// 设计器支持所需的方法 - 不要修改
                                      /// 使用代码编辑器修改此方法的内容。
                                      /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(wowLoader));
            this.runGame = new System.Windows.Forms.PictureBox();
            this.TotalBar = new System.Windows.Forms.ProgressBar();
            this.CloseLoader = new System.Windows.Forms.PictureBox();
            this.MiniThis = new System.Windows.Forms.PictureBox();
            this.GameLogo = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.LeftClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MPQupdate = new System.Windows.Forms.Label();
            this.WOWExeUpdate = new System.Windows.Forms.Label();
            this.BackToDef = new System.Windows.Forms.Label();
            this.Index = new System.Windows.Forms.WebBrowser();
            this.PageLogShow = new System.Windows.Forms.WebBrowser();
            this.PageCommandShow = new System.Windows.Forms.WebBrowser();
            this.LogShow = new System.Windows.Forms.PictureBox();
            this.CommandShow = new System.Windows.Forms.PictureBox();
            this.TalentShow = new System.Windows.Forms.PictureBox();
            this.PageTalentShow = new System.Windows.Forms.WebBrowser();
            this.GameDiscription = new System.Windows.Forms.PictureBox();
            this.PageGameDiscription = new System.Windows.Forms.WebBrowser();
            this.RegAccount = new System.Windows.Forms.PictureBox();
            this.PageRegAccount = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.runGame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseLoader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniThis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TalentShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameDiscription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // runGame
            // 
            this.runGame.BackColor = Color.Transparent;

            this.runGame.Image = global::wowLoader.Properties.Resources.开始游戏_2;
            this.runGame.Location = new System.Drawing.Point(478, 506);
            this.runGame.Margin = new System.Windows.Forms.Padding(0);
            this.runGame.Name = "runGame";
            this.runGame.Size = new System.Drawing.Size(250, 70);
            this.runGame.TabIndex = 0;
            this.runGame.TabStop = false;
            this.runGame.Click += new System.EventHandler(this.runGame_Click);
            this.runGame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.runGame_MouseDown);
            this.runGame.MouseEnter += new System.EventHandler(this.runGame_MouseEnter);
            this.runGame.MouseLeave += new System.EventHandler(this.runGame_MouseLeave);
            this.runGame.MouseUp += new System.Windows.Forms.MouseEventHandler(this.runGame_MouseUp);
            // 
            // TotalBar
            // 
            this.TotalBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.TotalBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.TotalBar.Location = new System.Drawing.Point(321, 582);
            this.TotalBar.Name = "TotalBar";
            this.TotalBar.Size = new System.Drawing.Size(500, 5);
            this.TotalBar.TabIndex = 4;
            this.TotalBar.Visible = false;
            // 
            // CloseLoader
            // 
            this.CloseLoader.BackgroundImage = global::wowLoader.Properties.Resources.关闭窗口1;
            this.CloseLoader.Location = new System.Drawing.Point(872, 4);
            this.CloseLoader.Margin = new System.Windows.Forms.Padding(0);
            this.CloseLoader.Name = "CloseLoader";
            this.CloseLoader.Size = new System.Drawing.Size(19, 19);
            this.CloseLoader.TabIndex = 7;
            this.CloseLoader.TabStop = false;
            this.CloseLoader.Click += new System.EventHandler(this.CloseLoader_Click);
            this.CloseLoader.MouseEnter += new System.EventHandler(this.CloseLoader_MouseEnter);
            this.CloseLoader.MouseLeave += new System.EventHandler(this.CloseLoader_MouseLeave);
            // 
            // MiniThis
            // 
            this.MiniThis.BackgroundImage = global::wowLoader.Properties.Resources.最小化1;
            this.MiniThis.Location = new System.Drawing.Point(853, 5);
            this.MiniThis.Margin = new System.Windows.Forms.Padding(0);
            this.MiniThis.Name = "MiniThis";
            this.MiniThis.Size = new System.Drawing.Size(19, 19);
            this.MiniThis.TabIndex = 8;
            this.MiniThis.TabStop = false;
            this.MiniThis.Click += new System.EventHandler(this.MiniThis_Click);
            this.MiniThis.MouseEnter += new System.EventHandler(this.MiniThis_MouseEnter);
            this.MiniThis.MouseLeave += new System.EventHandler(this.MiniThis_MouseLeave);
            // 
            // GameLogo
            // 
            this.GameLogo.BackColor = System.Drawing.Color.Transparent;
            this.GameLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.GameLogo.Image = global::wowLoader.Properties.Resources.LOGO;
            this.GameLogo.Location = new System.Drawing.Point(14, 22);
            this.GameLogo.Name = "GameLogo";
            this.GameLogo.Size = new System.Drawing.Size(277, 116);
            this.GameLogo.TabIndex = 12;
            this.GameLogo.TabStop = false;
            this.GameLogo.Click += new System.EventHandler(this.GameLogo_Click);
            this.GameLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GameLogo_MouseDown);
            this.GameLogo.MouseEnter += new System.EventHandler(this.GameLogo_MouseEnter);
            this.GameLogo.MouseLeave += new System.EventHandler(this.GameLogo_MouseLeave);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "brivenia";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_Click);
            // 
            // LeftClose
            // 
            this.LeftClose.BackColor = System.Drawing.Color.Transparent;
            this.LeftClose.BackgroundImage = global::wowLoader.Properties.Resources.左角关闭按钮;
            this.LeftClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LeftClose.Location = new System.Drawing.Point(5, 4);
            this.LeftClose.Name = "LeftClose";
            this.LeftClose.Size = new System.Drawing.Size(20, 20);
            this.LeftClose.TabIndex = 13;
            this.LeftClose.TabStop = false;
            this.LeftClose.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LeftClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(12, 567);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "V1.0.0.5";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(31, 7);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(179, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "World of Warcraft.3.3.5.12340";
            // 
            // MPQupdate
            // 
            this.MPQupdate.AutoSize = true;
            this.MPQupdate.BackColor = System.Drawing.Color.Black;
            this.MPQupdate.ForeColor = System.Drawing.Color.White;
            this.MPQupdate.Location = new System.Drawing.Point(12, 150);
            this.MPQupdate.Name = "MPQupdate";
            this.MPQupdate.Size = new System.Drawing.Size(53, 12);
            this.MPQupdate.TabIndex = 27;
            this.MPQupdate.Text = "补丁更新";
            this.MPQupdate.Click += new System.EventHandler(this.MPQupdate_Click);
            // 
            // WOWExeUpdate
            // 
            this.WOWExeUpdate.AutoSize = true;
            this.WOWExeUpdate.BackColor = System.Drawing.Color.Black;
            this.WOWExeUpdate.ForeColor = System.Drawing.Color.White;
            this.WOWExeUpdate.Location = new System.Drawing.Point(12, 175);
            this.WOWExeUpdate.Name = "WOWExeUpdate";
            this.WOWExeUpdate.Size = new System.Drawing.Size(71, 12);
            this.WOWExeUpdate.TabIndex = 28;
            this.WOWExeUpdate.Text = "Wow.exe更新";
            this.WOWExeUpdate.Click += new System.EventHandler(this.WOWExeUpdate_Click);
            // 
            // BackToDef
            // 
            this.BackToDef.AutoSize = true;
            this.BackToDef.BackColor = System.Drawing.Color.Black;
            this.BackToDef.ForeColor = System.Drawing.Color.White;
            this.BackToDef.Location = new System.Drawing.Point(12, 200);
            this.BackToDef.Name = "BackToDef";
            this.BackToDef.Size = new System.Drawing.Size(77, 12);
            this.BackToDef.TabIndex = 29;
            this.BackToDef.Text = "还原官方设置";
            this.BackToDef.Click += new System.EventHandler(this.BackToDef_Click);
            // 
            // Index
            // 
            this.Index.Location = new System.Drawing.Point(294, 46);
            this.Index.Margin = new System.Windows.Forms.Padding(0);
            this.Index.Name = "Index";
            this.Index.ScrollBarsEnabled = false;
            this.Index.Size = new System.Drawing.Size(550, 450);
            this.Index.TabIndex = 0;
            this.Index.Url = new System.Uri("http://203.0.113.10:8082/show_log.php", System.UriKind.Absolute);
            // 
            // PageLogShow
            // 
            this.PageLogShow.Location = new System.Drawing.Point(294, 46);
            this.PageLogShow.Margin = new System.Windows.Forms.Padding(0);
            this.PageLogShow.Name = "PageLogShow";
            this.PageLogShow.ScrollBarsEnabled = false;
            this.PageLogShow.Size = new System.Drawing.Size(550, 450);
            this.PageLogShow.TabIndex = 0;
            this.PageLogShow.Url = new System.Uri("http://203.0.113.10:8082/show_log.php", System.UriKind.Absolute);
            // 
            // PageCommandShow
            // 
            this.PageCommandShow.Location = new System.Drawing.Point(294, 46);
            this.PageCommandShow.Margin = new System.Windows.Forms.Padding(0);
            this.PageCommandShow.Name = "PageCommandShow";
            this.PageCommandShow.ScrollBarsEnabled = false;
            this.PageCommandShow.Size = new System.Drawing.Size(550, 450);
            this.PageCommandShow.TabIndex = 0;
            this.PageCommandShow.Url = new System.Uri("http://203.0.113.10:8082/show_command.php", System.UriKind.Absolute);
            // 
            // LogShow
            // 
            this.LogShow.BackColor = System.Drawing.Color.Transparent;
            this.LogShow.Image = global::wowLoader.Properties.Resources.更新日志01;
            this.LogShow.Location = new System.Drawing.Point(844, 46);
            this.LogShow.Margin = new System.Windows.Forms.Padding(0);
            this.LogShow.Name = "LogShow";
            this.LogShow.Size = new System.Drawing.Size(30, 90);
            this.LogShow.TabIndex = 22;
            this.LogShow.TabStop = false;
            this.LogShow.Click += new System.EventHandler(this.LogShow_Click);
            this.LogShow.MouseEnter += new System.EventHandler(this.PageLogShow_MouseEnter);
            this.LogShow.MouseLeave += new System.EventHandler(this.PageLogShow_MouseLeave);
            // 
            // CommandShow
            // 
            this.CommandShow.BackColor = System.Drawing.Color.Transparent;
            this.CommandShow.Image = global::wowLoader.Properties.Resources.命令控制01;
            this.CommandShow.Location = new System.Drawing.Point(844, 136);
            this.CommandShow.Margin = new System.Windows.Forms.Padding(0);
            this.CommandShow.Name = "CommandShow";
            this.CommandShow.Size = new System.Drawing.Size(30, 90);
            this.CommandShow.TabIndex = 23;
            this.CommandShow.TabStop = false;
            this.CommandShow.Click += new System.EventHandler(this.CommandShow_Click);
            this.CommandShow.MouseEnter += new System.EventHandler(this.PageCommandShow_MouseEnter);
            this.CommandShow.MouseLeave += new System.EventHandler(this.PageCommandShow_MouseLeave);
            // 
            // TalentShow
            // 
            this.TalentShow.BackColor = System.Drawing.Color.Transparent;
            this.TalentShow.Image = global::wowLoader.Properties.Resources.职责介绍01;
            this.TalentShow.Location = new System.Drawing.Point(844, 226);
            this.TalentShow.Margin = new System.Windows.Forms.Padding(0);
            this.TalentShow.Name = "TalentShow";
            this.TalentShow.Size = new System.Drawing.Size(30, 90);
            this.TalentShow.TabIndex = 24;
            this.TalentShow.TabStop = false;
            this.TalentShow.Click += new System.EventHandler(this.TalentShow_Click);
            this.TalentShow.MouseEnter += new System.EventHandler(this.PageTalentShow_MouseEnter);
            this.TalentShow.MouseLeave += new System.EventHandler(this.PageTalentShow_MouseLeave);
            // 
            // PageTalentShow
            // 
            this.PageTalentShow.Location = new System.Drawing.Point(294, 46);
            this.PageTalentShow.Margin = new System.Windows.Forms.Padding(0);
            this.PageTalentShow.Name = "PageTalentShow";
            this.PageTalentShow.ScrollBarsEnabled = false;
            this.PageTalentShow.Size = new System.Drawing.Size(550, 450);
            this.PageTalentShow.TabIndex = 0;
            this.PageTalentShow.Url = new System.Uri("http://203.0.113.10:8082/show_talent.php", System.UriKind.Absolute);
            // 
            // GameDiscription
            // 
            this.GameDiscription.BackColor = System.Drawing.Color.Transparent;
            this.GameDiscription.Image = global::wowLoader.Properties.Resources.本服介绍01;
            this.GameDiscription.Location = new System.Drawing.Point(844, 406);
            this.GameDiscription.Margin = new System.Windows.Forms.Padding(0);
            this.GameDiscription.Name = "GameDiscription";
            this.GameDiscription.Size = new System.Drawing.Size(30, 90);
            this.GameDiscription.TabIndex = 25;
            this.GameDiscription.TabStop = false;
            this.GameDiscription.Click += new System.EventHandler(this.GameDiscription_Click);
            this.GameDiscription.MouseEnter += new System.EventHandler(this.GameDiscription_MouseEnter);
            this.GameDiscription.MouseLeave += new System.EventHandler(this.GameDiscription_MouseLeave);
            // 
            // PageGameDiscription
            // 
            this.PageGameDiscription.Location = new System.Drawing.Point(294, 46);
            this.PageGameDiscription.Margin = new System.Windows.Forms.Padding(0);
            this.PageGameDiscription.Name = "PageGameDiscription";
            this.PageGameDiscription.ScrollBarsEnabled = false;
            this.PageGameDiscription.Size = new System.Drawing.Size(550, 450);
            this.PageGameDiscription.TabIndex = 0;
            this.PageGameDiscription.Url = new System.Uri("http://203.0.113.10:8082/show_game.php", System.UriKind.Absolute);
            // 
            // RegAccount
            // 
            this.RegAccount.BackColor = System.Drawing.Color.Transparent;
            this.RegAccount.Image = global::wowLoader.Properties.Resources.注册账号01;
            this.RegAccount.Location = new System.Drawing.Point(844, 316);
            this.RegAccount.Margin = new System.Windows.Forms.Padding(0);
            this.RegAccount.Name = "RegAccount";
            this.RegAccount.Size = new System.Drawing.Size(30, 92);
            this.RegAccount.TabIndex = 26;
            this.RegAccount.TabStop = false;
            this.RegAccount.Click += new System.EventHandler(this.RegAccount_Click);
            this.RegAccount.MouseEnter += new System.EventHandler(this.RegAccount_MouseEnter);
            this.RegAccount.MouseLeave += new System.EventHandler(this.RegAccount_MouseLeave);
            //
            // PageRegAccount
            // 
            this.PageRegAccount.Location = new System.Drawing.Point(294, 46);
            this.PageRegAccount.Margin = new System.Windows.Forms.Padding(0);
            this.PageRegAccount.Name = "PageRegAccount";
            this.PageRegAccount.ScrollBarsEnabled = false;
            this.PageRegAccount.Size = new System.Drawing.Size(550, 450);
            this.PageRegAccount.TabIndex = 0;
            this.PageRegAccount.Url = new System.Uri("http://203.0.113.10:8082/show_reg.php", System.UriKind.Absolute);
            // 
            // wowLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::wowLoader.Properties.Resources.背景图片1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.BackToDef);
            this.Controls.Add(this.WOWExeUpdate);
            this.Controls.Add(this.MPQupdate);
            this.Controls.Add(this.RegAccount);
            this.Controls.Add(this.GameDiscription);
            this.Controls.Add(this.TalentShow);
            this.Controls.Add(this.CommandShow);
            this.Controls.Add(this.LogShow);
            this.Controls.Add(this.Index);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LeftClose);
            this.Controls.Add(this.GameLogo);
            this.Controls.Add(this.MiniThis);
            this.Controls.Add(this.CloseLoader);
            this.Controls.Add(this.runGame);
            this.Controls.Add(this.TotalBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "wowLoader";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "brivenia";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Loader_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Loader_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Loader_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.runGame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseLoader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MiniThis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommandShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TalentShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GameDiscription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion 窗口生成部分
    }
}
