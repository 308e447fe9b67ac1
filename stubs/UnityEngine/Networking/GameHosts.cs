// Stands in for the device's name resolution and network: the GAME_HOSTS setting maps the host names and
// addresses the game names to loopback ones ("cdn.example=127.0.0.1:8081,8.8.8.8=127.0.0.1"); any other
// host is unreachable, so nothing leaves this machine.
using System;

namespace UnityEngine
{
    internal static class GameHosts
    {
        public static string Setting => Environment.GetEnvironmentVariable("GAME_HOSTS") ?? "";

        public static bool TryMap(string host, int port, out string mappedHost, out int mappedPort)
        {
            mappedHost = null;
            mappedPort = port;
            if (host == "127.0.0.1" || host == "localhost")
            {
                mappedHost = host;
                return true;
            }
            foreach (var entry in Setting.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var pair = entry.Split('=', 2, StringSplitOptions.TrimEntries);
                if (pair.Length != 2 || !string.Equals(pair[0], host, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                var target = pair[1].Split(':');
                mappedHost = target[0];
                if (target.Length > 1)
                {
                    mappedPort = int.Parse(target[1]);
                }
                return true;
            }
            return false;
        }

        // The URL the request really goes to, or null when its host is unreachable. TLS is not stood in:
        // https becomes plain http to the mapped host.
        public static Uri MapUrl(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                return null;
            }
            if (!TryMap(uri.Host, uri.Scheme == "https" && uri.IsDefaultPort ? 80 : uri.Port, out var host, out var port))
            {
                return null;
            }
            return new UriBuilder(uri) { Scheme = "http", Host = host, Port = port }.Uri;
        }
    }
}
