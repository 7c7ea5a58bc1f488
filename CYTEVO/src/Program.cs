/*
 * Command-line entry point that records or removes install settings in the shared configuration
 * and in the Path environment variable, printing 1 on success and 0 otherwise. "-i" with provider
 * 0x2006 stores five path arguments, saves, then appends the install path to Path. "-u" with that
 * provider removes that path from Path and deletes the Genesis 2 branch before saving.
 */
using System;
using System.Collections.Generic;

namespace CYTEVO
{
	public class Program
	{
		public static void Main (string[] args)
		{
			if(args.Length > 0)
			{
				string cmd = args [0];
				string provider = args.Length > 1 ? args [1] : null;

				switch(cmd)
				{
				case "-i":
				{
					// Install needs the mode, the provider and the five path arguments; fewer
					// prints 0.
					if(args.Length <= 6)
					{
						break;
					}

					Configuration config;

					Configuration.Load(out config);

					if(config == null)
					{
						config = new Configuration();
					}

					switch(provider)
					{
					case "0x2006":
						{
							Bucket itemGrp = config.Buckets["Genesis 2"]["v2.5"];

							// Arguments 2 to 6 go, in order, to the executable path, install path,
							// database install path, database path and game path.
							int argIndex = 2;

							itemGrp["ExePath"].Value = args[argIndex++];
							itemGrp["InstallPath"].Value = args[argIndex++];
							itemGrp["Database"]["InstallPath"].Value = args[argIndex++];
							itemGrp["Database"]["Path"].Value = args[argIndex++];

							config.Buckets["GamePath"].Value = args[argIndex++];

							config.Save();
							// The list is rejoined with ';' only when the install path is new; for
							// Path "A;B" and install path "C" the result is "A;B;C". The
							// two-argument SetEnvironmentVariable changes only this process's
							// Path.
							string envPath = Environment.GetEnvironmentVariable("Path");
							var paths = new List<string>(envPath.Split(';'));
							var installPath = itemGrp["InstallPath"].Value;
							var added = false;
							var finalPath = "";
							if (!paths.Contains(installPath)) {
								added = true;
								paths.Add(installPath);
								for (var i = 0; i < paths.Count; i++) {
									finalPath += paths[i] + (i < paths.Count - 1 ? ";" : "");
								}
							}
							if (added) Environment.SetEnvironmentVariable ("Path", finalPath);
							Console.Write("1");
							return;
						}
					}

					// Reached by an unknown provider; the method then prints 0.
					break;
				}
				case "-u":
				{
					Configuration config;

					Configuration.Load(out config);

					// Without a settings file there is nothing to remove.
					if(config == null)
					{
						Console.Write("1");
						return;
					}

					switch(provider)
					{
					case "0x2006":
						{
							var itemGrp = config.Buckets["Genesis 2"]["v2.5"];
							var envPath = Environment.GetEnvironmentVariable("Path");
							var paths = new List<string>(envPath.Split(';'));
							var installPath = itemGrp["InstallPath"].Value;
							var found = false;
							var finalPath = "";
							if (paths.Contains(installPath)) {
								found = true;
								// Remove drops only the first exact match.
								paths.Remove(installPath);
								for (int i = 0; i < paths.Count; i++) {
									finalPath += paths[i] + (i < paths.Count - 1 ? ";" : "");
								}
							}
							if (found) Environment.SetEnvironmentVariable ("Path", finalPath);
							config.Buckets.Clear("Genesis 2");
							}
						// Any other provider also saves the loaded file unchanged and reports 1.
						break;
					}

					config.Save();

					Console.Write("1");
					return;
				}
				}

				Console.Write("0");
			}
		}
	}
}
