using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
            Assert.Equal(File.ReadAllText(Path.Combine(fixture.ServerRoot, "Launcher", "Update.xml")),
                File.ReadAllText(Path.Combine(fixture.ClientFolder, "Update.xml")));
        }

        [Fact]
        public void LoginRelay_CarriesBothWaysToTheLoginServerAndCounts()
        {
            TcpListener loginServer = new TcpListener(IPAddress.Loopback, 13724);//登陆服替身，回答收到的每条消息
            loginServer.Start();
            Task answer = Task.Run(() =>
            {
                using (TcpClient peer = loginServer.AcceptTcpClient())
                {
                    byte[] buf = new byte[64];
                    int n = peer.GetStream().Read(buf, 0, buf.Length);
                    peer.GetStream().Write(buf, 0, n);
                }
            });
            byte[] message = Encoding.ASCII.GetBytes("AUTH_LOGON");
            byte[] back = new byte[message.Length];
            using (TcpClient client = new TcpClient("127.0.0.1", 3724))
            {
                client.GetStream().Write(message, 0, message.Length);
                Assert.Equal(message.Length, client.GetStream().Read(back, 0, back.Length));
            }
            answer.Wait();
            loginServer.Stop();
            Assert.Equal(message, back);
            state counts = (state)((IDictionary)typeof(wowLoader).GetField("_state_dic", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[1];
            Assert.True(SpinWait.SpinUntil(() => counts._bytes_send >= message.Length && counts._bytes_recv >= message.Length, 5000));
        }
    }
}
