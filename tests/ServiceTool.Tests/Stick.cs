using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The IR stick stand-in (stubs/irstick) plugged in with the pumps of a table: it registers the
/// stick in the registry and serves its port until disposed, which unplugs it.
/// </summary>
sealed class Stick : IDisposable
{
    public static readonly string Root = FindRoot();
    // Mono reads a registry key's values once per process, so every stick of a run uses one port path.
    public static readonly string Link = Path.Combine(Path.GetTempPath(), "irstick-tests", "ttyIR0");
    public static string SampleTable => Path.Combine(Root, "stubs", "irstick", "pumps.json");

    public readonly string Port;
    private readonly Process process;

    public Stick(string table = null)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Link));
        var psi = new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", "irstick", "irstick.py")}\" \"{table ?? SampleTable}\" --link \"{Link}\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        process = Process.Start(psi);
        Port = process.StandardOutput.ReadLine();
        if (string.IsNullOrEmpty(Port))
            throw new InvalidOperationException("the stick stand-in did not start");
    }

    /// <summary>A table file with the given JSON text, for tests that need other pumps.</summary>
    public static string Table(string json)
    {
        string file = Path.Combine(Path.GetTempPath(), "irstick-tests", Guid.NewGuid() + ".json");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, json);
        return file;
    }

    /// <summary>Unplugs the stick and plugs it in again, as a user does (the stand-in's SIGUSR1).</summary>
    public void Replug()
    {
        Process.Start("kill", "-USR1 " + process.Id).WaitForExit();
    }

    /// <summary>Has the pumps read the table again (the stand-in's SIGHUP), after a test edited it.</summary>
    public void Reload()
    {
        Process.Start("kill", "-HUP " + process.Id).WaitForExit();
    }

    public void Dispose()
    {
        process.StandardInput.Close();
        process.WaitForExit(5000);
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            dir = dir.Parent;
        return dir.FullName;
    }
}
