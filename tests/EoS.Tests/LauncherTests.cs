/*
 * Runs the launcher's eos.dll in a throwaway folder tree and checks its output and exit codes. The
 * tests cover listing tools, passing arguments and the platform folder, and exit codes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class LauncherTests
{
    /// <summary>
    /// Finds the launcher's build output by swapping the test project's path segment for "launcher"
    /// in this test's base directory.
    /// </summary>
    static readonly string Launcher = AppContext.BaseDirectory.Replace(Path.Combine("tests", "EoS.Tests"), "launcher");

    /// <summary>
    /// Builds a fresh tree for each test: bin holds the launcher, and lib/eos holds eosecho.exe as
    /// the only tool.
    /// </summary>
    static string Layout()
    {
        var root = Directory.CreateTempSubdirectory("eos").FullName;
        var bin = Directory.CreateDirectory(Path.Combine(root, "bin")).FullName;
        var lib = Directory.CreateDirectory(Path.Combine(root, "lib", "eos")).FullName;
        foreach (var file in new[] { "eos.dll", "eos.runtimeconfig.json" })
            File.Copy(Path.Combine(Launcher, file), Path.Combine(bin, file));
        File.Copy(Path.Combine(AppContext.BaseDirectory, "eosecho.exe"), Path.Combine(lib, "eosecho.exe"));
        return root;
    }

    static (int ExitCode, string[] Lines) Run(string root, params string[] args)
    {
        // DOTNET_HOST_PATH points at the running dotnet host when it is set; otherwise "dotnet" is
        // looked up on PATH.
        var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet") { RedirectStandardOutput = true };
        info.ArgumentList.Add(Path.Combine(root, "bin", "eos.dll"));
        foreach (var arg in args)
            info.ArgumentList.Add(arg);
        using var process = Process.Start(info);
        // Output is read to the end before waiting, so a full pipe cannot block the child.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, output.Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void ListsTools()
    {
        var (exitCode, lines) = Run(Layout());
        Assert.Equal(0, exitCode);
        Assert.Equal(new[] { "Available tools:", "echo" }, lines);
    }

    [Fact]
    public void RunsToolWithArgumentsAndPlatformFolderFirstOnPath()
    {
        var root = Layout();
        // Builds the folder name from the lower-case platform name, with "_64" added in a 64-bit
        // process.
        var platform = Environment.OSVersion.Platform.ToString().ToLowerInvariant() + (Environment.Is64BitProcess ? "_64" : "");
        // Each argument goes in on its own through ArgumentList, so the space and the quote must
        // come back unchanged.
        var (exitCode, lines) = Run(root, "echo", "a b", "c\"d", "plain");
        Assert.Equal(0, exitCode);
        Assert.Equal(new[] { "a b", "c\"d", "plain", Path.Combine(root, "lib", "eos", platform) }, lines);
    }

    [Fact]
    public void ReturnsToolExitCodeAndOneForMissingTool()
    {
        var root = Layout();
        var three = Path.Combine(root, "lib", "eos", "eosthree.exe");
        // The file is copied first and only then given new contents, so it keeps the copied file's
        // attributes.
        File.Copy(Path.Combine(root, "lib", "eos", "eosecho.exe"), three);
        File.WriteAllText(three, "#!/bin/sh\nexit 3\n");
        Assert.Equal(3, Run(root, "three").ExitCode);
        var (exitCode, lines) = Run(root, "missing");
        Assert.Equal(1, exitCode);
        Assert.Contains("Exception", lines[0]);
    }
}
