/*
 * One relay task: a local listening endpoint and the host and port it forwards to.
 */
using System.Net;

namespace wowLoader
{
    /// <summary>
    /// 代理任务：本地监听地址和转发的目标地址
    /// </summary>
    public class work_item
    {
        public int _id;
        public IPEndPoint _ip_in;
        public string _ip_out_host;
        public int _ip_out_port;
    }
}
