using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Starts a stand-in server from stubs/ (built beside the tests) on a free port of 127.0.0.1 and
/// keeps the lines it prints, one for each request it takes.
/// </summary>
public sealed class StandIn : IDisposable
{
    private readonly Process process;
    private readonly List<string> lines = new List<string>();

    public StandIn(string program, params string[] args)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe");
        string arguments = string.Join(" ", new[] { exe, Port.ToString() }.Concat(args).Select(a => "\"" + a + "\""));
        process = new Process { StartInfo = new ProcessStartInfo("mono", arguments) { UseShellExecute = false, RedirectStandardOutput = true } };
        var ready = new ManualResetEventSlim();
        process.OutputDataReceived += (sender, e) =>
        {
            if (e.Data == null)
            {
                return;
            }
            lock (lines)
            {
                lines.Add(e.Data);
            }
            ready.Set();
        };
        process.Start();
        process.BeginOutputReadLine();
        if (!ready.Wait(TimeSpan.FromSeconds(30)))
        {
            throw new TimeoutException(program + " did not start");
        }
    }

    public int Port { get; }

    public string Url => "http://127.0.0.1:" + Port;

    /// <summary>
    /// The JSON bodies (empty for none) of the requests taken so far with the given method and path.
    /// </summary>
    public List<string> Bodies(string methodAndPath)
    {
        lock (lines)
        {
            return lines.Where(l => l == methodAndPath || l.StartsWith(methodAndPath + " ")).Select(l => l.Substring(methodAndPath.Length).Trim()).ToList();
        }
    }

    public void Dispose()
    {
        process.Kill();
        process.Dispose();
    }
}
