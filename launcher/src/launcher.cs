using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

/// <summary>Find the correct build of the EOS command-line tool, install any necessary environment variables and run it.</summary>
public static class Launcher {
	/// <summary>The main method.</summary>
	/// <param name="args">The command-line arguments.</param>
	/// <returns>The program's exit code.</returns>
	public static int Main(string[] args) {
		var exe = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		// When the launcher runs from a "bin" folder, the tools are looked for one level up.
		if (Path.GetFileName(exe) == "bin")
			exe = Path.GetDirectoryName(exe);
		var lib = Path.Combine(exe, "lib", "eos");
		if (args.Length < 1) {
			Console.WriteLine("Available tools:");
			foreach (var file in Directory.EnumerateFiles(lib, "eos*.exe"))
				Console.WriteLine(Path.GetFileNameWithoutExtension(file).Substring(3));
			return 0;
		} else {
			// The folder name is the lowercased platform name, with "_64" added for a 64-bit
			// process. On Windows that gives "win32nt" or "win32nt_64".
			var platform = Environment.OSVersion.Platform.ToString().ToLowerInvariant() + (!Environment.Is64BitProcess ? string.Empty : "_64");
			var sb = new StringBuilder();
			for (var i = 1; i < args.Length; i++) {
				if (i > 1)
					sb.Append(' ');
				// Empty arguments and arguments with a space or quote are wrapped in quotes, and each
				// inner quote is doubled, so a b"c is passed as "a b""c". Other arguments are passed
				// unchanged, and only one space separates them.
				if (args[i].Length == 0 || args[i].IndexOfAny(EscapeMe) >= 0) {
					sb.Append('"');
					foreach (var c in args[i]) {
						sb.Append(c);
						if (c == '"')
							sb.Append(c);
					}
					sb.Append('"');
				} else
					sb.Append(args[i]);
			}
			var info = new ProcessStartInfo(Path.Combine(lib, "eos" + args[0] + ".exe"), sb.ToString());
			// The platform folder goes first on PATH so the tool's native libraries are found
			// before any others.
			info.EnvironmentVariables["PATH"] = Path.Combine(lib, platform) + Path.PathSeparator + info.EnvironmentVariables["PATH"];
			// UseShellExecute must be false for the changed environment to take effect.
			info.UseShellExecute = false;
			try {
				var process = Process.Start(info);
				process.WaitForExit();
				return process.ExitCode;
			} catch (Exception ex) {
				Console.WriteLine(ex);
				return 1;
			}
		}
	}

	private static readonly char[] EscapeMe = { ' ', '"' };
}
