// Stands in for UnityEngine.Ping: the address is "answered" when a TCP connection to the host:port that
// GAME_HOSTS maps it to (port 80 when the mapping names none) succeeds; an unmapped address never answers.
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        private volatile bool _isDone;
        private volatile int _time = -1;

        public Ping(string address)
        {
            if (!GameHosts.TryMap(address, 80, out var host, out var port))
            {
                return;
            }
            Task.Run(async () =>
            {
                var watch = Stopwatch.StartNew();
                try
                {
                    using var client = new TcpClient();
                    await client.ConnectAsync(host, port);
                    _time = (int)watch.ElapsedMilliseconds;
                    _isDone = true;
                }
                catch (SocketException)
                {
                }
            });
        }

        public bool isDone => _isDone;

        public int time => _time;
    }
}
