/*
 * Counters for one relay task: the two endpoints, a status flag, the connection count and the
 * totals of bytes sent and received, all kept in public mutable fields.
 */
namespace wowLoader
{
    /// <summary>
    /// 代理任务的状态：连接数和收发字节数
    /// </summary>
    public class state
    {
        public string _local;
        public string _remote;
        public bool _is_ok;
        public int _connect_cnt;
        /// <summary>
        /// Byte totals are long so they can pass two gigabytes without overflowing.
        /// </summary>
        public long _bytes_send;
        public long _bytes_recv;

        public state(string local, string remote, bool is_ok, int connect_cnt, long bytes_send, long bytes_recv)
        {
            _local = local;
            _remote = remote;
            _is_ok = is_ok;
            _connect_cnt = connect_cnt;
            _bytes_send = bytes_send;
            _bytes_recv = bytes_recv;
        }
    }
}
