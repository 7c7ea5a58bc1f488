/*
 * Runs the CYTEVO command-line entry point in-process and checks what it prints, the global
 * configuration it writes, and the Path variable it edits. Each test starts with its own home from
 * TestHome and a Path of just C:\Windows. The assembly attribute runs tests one at a time because
 * Console.Out, environment variables and the Manager's static state are shared by the whole
 * process.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Genesis.Tests
{
	public class CytevoTests : IDisposable
	{
		#region Fields
		private readonly string home;
		#endregion

		public CytevoTests()
		{
			this.home = TestHome.Create();
			Environment.SetEnvironmentVariable("Path", "C:\\Windows");
		}

		public void Dispose()
		{
			TestHome.Delete(this.home);
		}

		/// <summary>
		/// Swaps Console.Out for a StringWriter so Main's output, "1" or "0" here, can be returned.
		/// The finally restores the old writer even if Main throws, so later output is not
		/// captured.
		/// </summary>
		private static string Run(params string[] args)
		{
			TextWriter old = Console.Out;
			StringWriter writer = new StringWriter();
			Console.SetOut(writer);
			try
			{
				CYTEVO.Program.Main(args);
			}
			finally
			{
				Console.SetOut(old);
			}
			return writer.ToString();
		}

		[Fact]
		public void InstallRegistersPathsAndUninstallClearsThem()
		{
			// After -i and 0x2006 the arguments are, in order: executable, install folder, core
			// database, user database and game folder, as the assertions below read them back.
			Assert.Equal("1", Run("-i", "0x2006", "/g/Genesis.exe", "/g", "/g/core", "/g/user", "/game"));
			Assert.Contains("/g", Environment.GetEnvironmentVariable("Path").Split(';'));

			CYTEVO.Configuration config;
			CYTEVO.Configuration.Load(out config);
			CYTEVO.Bucket group = config.Buckets["Genesis 2"]["v2.5"];
			Assert.Equal("/g/Genesis.exe", group["ExePath"].Value);
			Assert.Equal("/g", group["InstallPath"].Value);
			Assert.Equal("/g/core", group["Database"]["InstallPath"].Value);
			Assert.Equal("/g/user", group["Database"]["Path"].Value);
			Assert.Equal("/game", config.Buckets["GamePath"].Value);

			Assert.Equal("1", Run("-u", "0x2006"));
			Assert.DoesNotContain("/g", Environment.GetEnvironmentVariable("Path").Split(';'));
			CYTEVO.Configuration.Load(out config);
			// Uninstall clears the install path but keeps GamePath, which lies outside the
			// "Genesis 2" bucket.
			Assert.Null(config.Buckets["Genesis 2"]["v2.5"]["InstallPath"].Value);
			Assert.Equal("/game", config.Buckets["GamePath"].Value);
		}

		[Fact]
		public void UninstallWithoutSettingsAndInstallOverALeftBackupSucceed()
		{
			// Uninstall still prints "1" when no settings were ever saved.
			Assert.Equal("1", Run("-u", "0x2006"));

			Assert.Equal("1", Run("-i", "0x2006", "/g/Genesis.exe", "/g", "/g/core", "/g/user", "/game"));
			string file = Path.Combine(this.home, ".config", "Elrilix Studios", "global.cfg");
			// A leftover .bak of the settings file does not block the next install, and is gone
			// afterwards.
			File.Copy(file, file + ".bak");
			Assert.Equal("1", Run("-i", "0x2006", "/h/Genesis.exe", "/h", "/h/core", "/h/user", "/game"));

			CYTEVO.Configuration config;
			CYTEVO.Configuration.Load(out config);
			Assert.Equal("/h", config.Buckets["Genesis 2"]["v2.5"]["InstallPath"].Value);
			Assert.False(File.Exists(file + ".bak"));
		}

		[Fact]
		public void TooFewArgumentsOrUnknownModePrintZero()
		{
			// Missing paths after -i, or a mode other than -i or -u, print "0".
			Assert.Equal("0", Run("-i"));
			Assert.Equal("0", Run("-i", "0x2006"));
			Assert.Equal("0", Run("-x", "0x2006"));
		}
	}
}
