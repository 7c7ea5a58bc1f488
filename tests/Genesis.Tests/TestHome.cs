/*
 * Makes a fresh temporary folder, points HOME and XDG_CONFIG_HOME at it so per-user configuration
 * paths resolve there, and returns it; Delete removes it afterwards.
 */
using System;
using System.IO;

namespace Genesis.Tests
{
	/// <summary>
	/// Gives each test its own application-data folder (~/.config under Mono).
	/// </summary>
	internal static class TestHome
	{
		public static string Create()
		{
			string home = Path.Combine(Path.GetTempPath(), "genesis-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			// Environment variables are process-wide, so tests running in parallel in one process
			// share whichever home was set last.
			Environment.SetEnvironmentVariable("HOME", home);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
			return home;
		}

		public static void Delete(string home)
		{
			try
			{
				// Deletes recursively; only IOException is ignored, so other failures such as
				// denied access still propagate.
				Directory.Delete(home, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
