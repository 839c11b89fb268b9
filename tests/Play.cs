using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Runs the example as README starts it, in a process of its own so that no test sees another's statics.</summary>
public static class Play {

	/// <summary>All that the example printed for these commands, separated by semicolons.</summary>
	public static string Run (string game, string commands) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") + " " + game);
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process example = Process.Start(start)) {
			example.StandardInput.Write(commands.Replace(";", "\n") + "\n");
			example.StandardInput.Close();
			string output = example.StandardOutput.ReadToEnd();
			example.WaitForExit();
			return output;
		}
	}

	/// <summary>The output cut after each show's last line: part i ends with what show number i printed.</summary>
	public static string[] Shows (string game, string commands) {
		return Regex.Split(Run(game, commands), "(?<=^prefs:.*\n)", RegexOptions.Multiline);
	}

	/// <summary>How often the pattern stands in the text.</summary>
	public static int Count (string text, string pattern) {
		return Regex.Matches(text, pattern).Count;
	}

	/// <summary>The full-screen ads in the order printed.</summary>
	public static string FullScreenAds (string text) {
		string ads = "";
		foreach (Match match in Regex.Matches(text, "ad: (unityads video|applovin interstitial|heyzap \\w+|admob interstitial|startapp \\w+)")) {
			ads += (ads == "" ? "" : ",") + match.Groups[1].Value;
		}
		return ads;
	}
}
