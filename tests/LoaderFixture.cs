/*
 * Builds the single loader window for the test run and the environment it needs. The constructor
 * starts an HttpListener whose background thread answers each request with the file of the same
 * name under ServerRoot. It then makes an empty temporary folder current and only after that
 * creates the window. Tests reach the window's private fields and event methods by reflection, and
 * every folder handed out is recorded so Dispose can delete it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace wowLoader.Tests
{
    /// <summary>
    /// 一个测试进程只建一个登录器窗口，在空的客户端目录里；升级服务器是本机的替身（HttpListener，发出 stubs/server）。
    /// </summary>
    public class LoaderFixture : IDisposable
    {
        public static readonly string ServerRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server", "Launcher");
        public readonly string ClientFolder;
        public readonly wowLoader Loader;
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> folders = new List<string>();

        public LoaderFixture()
        {
            listener.Prefixes.Add("http://127.0.0.1:18082/Launcher/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            ClientFolder = NewFolder();
            // Created last: the Start test expects Update.xml from the server inside ClientFolder
            // after construction, so the listener must already serve and ClientFolder must be
            // current.
            Loader = new wowLoader();
        }

        /// <summary>
        /// 新建一个空目录，并把它设为当前目录
        /// </summary>
        public string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            folders.Add(folder);
            // The current directory is process-wide, so every relative path the loader and the
            // tests use afterwards resolves inside this folder.
            Environment.CurrentDirectory = folder;
            return folder;
        }

        /// <summary>
        /// 像用户那样摆好的客户端目录：Wow.exe 替身、Data\ 目录和 Data\zhCN\locale-zhCN.MPQ
        /// </summary>
        public string NewClientFolder()
        {
            string folder = NewFolder();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wow.exe"), "Wow.exe");
            Directory.CreateDirectory("Data\\");
            File.WriteAllText("Data\\zhCN\\locale-zhCN.MPQ", "");
            return folder;
        }

        public T Get<T>(string field)
        {
            // A misspelled field name makes GetField return null and fails with
            // NullReferenceException; a wrong T fails with InvalidCastException.
            return (T)typeof(wowLoader).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Loader);
        }

        /// <summary>
        /// 让窗口上的部件发出事件（如 OnClick），跑它登记的处理方法
        /// </summary>
        public void Raise(string member, string onEvent, EventArgs e)
        {
            object target = Get<object>(member);
            try
            {
                target.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception so tests can assert on its type, such as
                // Win32Exception, rather than on the reflection wrapper.
                throw ex.InnerException;
            }
        }

        public void Click(string control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// 跑一个会弹出对话框的方法，每个对话框都按“是”或“确定”回答
        /// </summary>
        public void AnswerYes(string method)
        {
            // A WinForms timer ticks only while a message loop runs, as it does inside a modal
            // dialog the invoked method opens; each tick accepts the first open form that is not
            // the loader.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != Loader) { form.AcceptButton.PerformClick(); break; }
                }
            };
            timer.Start();
            try
            {
                typeof(wowLoader).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Loader, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
            finally
            {
                // Stopped even when the method throws, so no tick can reach dialogs in later
                // tests.
                timer.Stop();
            }
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // Only the last path segment is used, so a request for Launcher/Update.xml reads
                // ServerRoot/Update.xml.
                string file = Path.Combine(ServerRoot, Path.GetFileName(context.Request.Url.AbsolutePath));
                if (File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // The last NewFolder left the current directory inside one of the folders, so it is
            // moved out before they are deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            foreach (string folder in folders)
            {
                Directory.Delete(folder, true);
            }
        }
    }

    /// <summary>
    /// xUnit gives every test class in the loader collection this one fixture and runs those tests
    /// one after another, so the shared window and current directory are never used concurrently.
    /// </summary>
    [CollectionDefinition("loader")]
    public class LoaderCollection : ICollectionFixture<LoaderFixture>
    {
    }
}
