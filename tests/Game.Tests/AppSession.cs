using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

/// <summary>
/// Runs the program as a person does: the start (Game.App.exe) with a script of its console commands, in a fresh home
/// folder, optionally beside the game server stand-in on free loopback ports that the copied settings point at.
/// </summary>
public sealed class AppSession : IDisposable
{
    static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;
    readonly string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    Process server;

    public string Home { get; }

    public AppSession(bool withServer)
    {
        Home = Path.Combine(dir, "home");
        Directory.CreateDirectory(Home);
        int port = FreePort();
        if (withServer)
        {
            server = Start("GameServer.exe", port + " " + FreePort());
            server.StandardOutput.ReadLine();
            // Its log is read on, so that a long session never fills the pipe and stalls the server.
            new System.Threading.Thread(() => server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
        }
        // The program reads its settings beside itself: a copy points Port at this session's server.
        var app = Path.Combine(dir, "app");
        foreach (var file in Directory.GetFiles(BinDir, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(app, file.Substring(BinDir.Length).TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        var settings = Path.Combine(app, "Resources", "GameConfigurations.txt");
        File.WriteAllText(settings, Regex.Replace(File.ReadAllText(settings), @"p\[""Port""\]=\d+", "p[\"Port\"]=" + port));
    }

    /// <summary>Sets a value of the copied settings (its `p["key"]=value` line) for the runs that follow.</summary>
    public void SetConfig(string key, string value)
    {
        var settings = Path.Combine(dir, "app", "Resources", "GameConfigurations.txt");
        File.WriteAllText(settings, Regex.Replace(File.ReadAllText(settings), @"p\[""" + key + @"""\]=[^\s-]*", "p[\"" + key + "\"]=" + value));
    }

    /// <summary>Stops the server stand-in, as its Ctrl+C does: the next runs find no server.</summary>
    public void StopServer()
    {
        server.Kill();
        server.WaitForExit();
    }

    /// <summary>Runs the start with these commands on stdin, one a line, and returns what it printed.</summary>
    public string Run(params string[] commands)
    {
        var app = Start(Path.Combine(dir, "app", "Game.App.exe"), "", Home);
        app.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        app.StandardInput.Close();
        string output = app.StandardOutput.ReadToEnd();
        app.WaitForExit();
        return output;
    }

    static Process Start(string exe, string args, string home = null)
    {
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, exe) + "\" " + args)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        if (home != null) info.EnvironmentVariables["HOME"] = home;
        var process = Process.Start(info);
        process.ErrorDataReceived += (s, e) => { };
        process.BeginErrorReadLine();
        return process;
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        if (server != null && !server.HasExited) server.Kill();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
