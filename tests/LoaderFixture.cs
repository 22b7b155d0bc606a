using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using Xunit;

namespace wowLoader.Tests
{
    /// <summary>
    /// 一个测试进程只建一个登录器窗口：空的客户端目录，本机的升级服务器替身（HttpListener，发出 ServerRoot 下的文件）。
    /// </summary>
    public class LoaderFixture : IDisposable
    {
        public const string Version = "1.0.0.5";//登录器的版本号
        public readonly string ServerRoot = NewFolder();
        public readonly string ClientFolder = NewFolder();
        public readonly wowLoader Loader;
        private readonly HttpListener listener = new HttpListener();

        public LoaderFixture()
        {
            listener.Prefixes.Add("http://127.0.0.1:18082/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            Directory.CreateDirectory(Path.Combine(ServerRoot, "Launcher"));
            WriteUpdateXml(Version);
            Environment.CurrentDirectory = ClientFolder;
            Loader = new wowLoader();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void WriteUpdateXml(string ver, string md5Entries = "")
        {
            File.WriteAllText(Path.Combine(ServerRoot, "Launcher", "Update.xml"),
                "<AutoUpdater><Files Ver=\"" + ver + "\" />" + md5Entries + "</AutoUpdater>");
        }

        public T Get<T>(string field)
        {
            return (T)typeof(wowLoader).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Loader);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                string file = Path.Combine(ServerRoot, context.Request.Url.AbsolutePath.TrimStart('/'));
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
            listener.Close();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(ServerRoot, true);
            Directory.Delete(ClientFolder, true);
        }
    }

    [CollectionDefinition("loader")]
    public class LoaderCollection : ICollectionFixture<LoaderFixture>
    {
    }
}
