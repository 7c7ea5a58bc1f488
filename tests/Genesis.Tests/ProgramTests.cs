/*
 * Runs the installed program and its windows. InstalledProgram installs into a fresh home by
 * calling the installer's Main, then readies Manager and a fixed Core version. Driver answers
 * windows by their type name on a UI timer, which keeps ticking inside the modal loops that the
 * calls under test start. ProgramTests covers a fresh start in its own application domain,
 * workspaces, option pages, menu items, crash reports mailed to a local SMTP sink, and swatch
 * export. ServiceJobTests hosts the service on a copy of the test data for update checks, forum
 * login and database updates. Most checks reload files from disk after the windows close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Genesis.Crypto;
using Genesis.Web.Services;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// Answers the windows the program opens while a call runs: on a timer tick the step named after
	/// the newest open window's type ("MessageBox" for message boxes) runs once for it, or again on a
	/// later tick while it returns false.
	/// </summary>
	internal sealed class Driver : IDisposable
	{
		#region Fields
		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread and can touch the forms.
		/// </summary>
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
		/// <summary>
		/// Keyed by form type name. A step returns true when it handled its form and false to be
		/// retried on a later tick.
		/// </summary>
		private readonly Dictionary<string, Func<Form, bool>> steps;
		/// <summary>
		/// Forms whose step is done or queued, so a form that stays open is not answered twice.
		/// </summary>
		private readonly HashSet<Form> done = new HashSet<Form>();
		/// <summary>
		/// Names of the windows answered, in order; a step that returns false takes its name back
		/// out.
		/// </summary>
		public readonly List<string> Seen = new List<string>();
		/// <summary>
		/// Text of each message box answered, in order.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		#endregion

		public Driver(Dictionary<string, Func<Form, bool>> steps)
		{
			this.steps = steps;
			this.timer.Tick += this.Tick;
			this.timer.Start();
		}

		public void Dispose()
		{
			this.timer.Dispose();
		}

		private void Tick(object sender, EventArgs e)
		{
			// Only the newest visible form is examined, so a window under a modal waits until the
			// modal closes.
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
			// Message boxes belong to a private class; they are keyed as "MessageBox" and their
			// text is read from its field below.
			string name = form == null ? null : form.GetType().Name == "MessageBoxForm" ? "MessageBox" : form.GetType().Name;
			Func<Form, bool> step;

			// Nothing happens when no window shows, when the window was already handled or when no
			// step names it.
			if (name == null || this.done.Contains(form) || !this.steps.TryGetValue(name, out step))
				return;

			this.done.Add(form);
			this.Seen.Add(name);
			if (name == "MessageBox")
				this.Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
			// Run after the tick, as a timer does not tick again while its handler runs.
			form.BeginInvoke(new MethodInvoker(() =>
			{
				// On false the form is unmarked and its name dropped, so a later tick retries it.
				// For example, the Splash step returns false until its close button is visible.
				if (!step(form))
				{
					this.done.Remove(form);
					this.Seen.RemoveAt(this.Seen.LastIndexOf(name));
				}
			}));
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			// Searches all descendants and takes the first match. A missing name throws on the
			// index.
			return (T)root.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Clicks the named button, or the message box button of that text.
		/// </summary>
		public static bool Click(Control root, string name)
		{
			// A control found by name is clicked. Otherwise a direct child is matched by its text
			// without '&' mnemonics, so "&Yes" matches "Yes".
			Control[] found = root.Controls.Find(name, true);
			((Button)(found.Length > 0 ? found[0] : root.Controls.Cast<Control>().First(c => c.Text.Replace("&", "") == name))).PerformClick();
			// Returning true lets a click end a step.
			return true;
		}
	}

	/// <summary>
	/// An install registered as CYTEVO does it, with the stand-in game folder.
	/// </summary>
	public abstract class InstalledProgram : IDisposable
	{
		#region Fields
		protected readonly string home;
		/// <summary>
		/// The program folder under home, passed to the installer.
		/// </summary>
		protected readonly string install;
		#endregion

		protected InstalledProgram()
		{
			this.home = TestHome.Create();
			this.install = Path.Combine(this.home, "Genesis");
			Environment.SetEnvironmentVariable("Path", "C:\\Windows");
			// Sets a Windows Forms synchronization context on this thread, so code that captures
			// SynchronizationContext.Current posts back to it.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			TextWriter output = Console.Out;
			// Discards the installer's console output and restores the writer afterwards.
			Console.SetOut(TextWriter.Null);
			// The arguments are a mode flag and value, the executable name, then the install,
			// database, user data and game folders.
			CYTEVO.Program.Main(new string[] { "-i", "0x2006", "Genesis.exe", this.install, Path.Combine(this.install, "Database"), Path.Combine(this.install, "UserData"), UltimaTests.Game });
			Console.SetOut(output);
			// Manager starts only after the install has written its files.
			Manager.InitializeManager();
			// Replaces Core's private static version with a release version of revision 0, built
			// from Core's own assembly.
			typeof(Core).GetField("version", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new AdvanceVersion(typeof(Core).Assembly, 0, RevisionType.Release));
		}

		public virtual void Dispose()
		{
			TestHome.Delete(this.home);
		}

		/// <summary>
		/// Loads the compilers, makes a workspace current and opens the databases.
		/// </summary>
		protected Workspace OpenWorkspace()
		{
			// Compilers are loaded first because the workspace's Compiler option takes the first
			// compiler key, in the "B" (braced) Guid format.
			Manager.LoadCompilers(null);
			Workspace workspace = new Workspace() { Project = "Test" };
			workspace.Options["Compiler"].Value = Manager.Compilers.Keys.First().ToString("B");
			Core.Settings.Workspaces.Add(workspace);
			// The workspace must be current before InitializeCore opens the databases for it.
			Core.Settings.CurrentWorkspace = workspace;
			Manager.InitializeCore();
			return workspace;
		}
	}

	/// <summary>
	/// The program's own jobs.
	/// </summary>
	public class ProgramTests : InstalledProgram
	{
		#region Start
		/// <summary>
		/// Static because Answer sets it inside the child domain, whose statics are its own; Start
		/// reads Seen back through that domain.
		/// </summary>
		private static Driver starting;

		[Fact]
		public void FreshStartShowsPromptSplashNewWorkspaceThenMainWindowAndLaterGoesStraightThere()
		{
			// The Client step adds "1 map" from the map count after one map was checked in
			// NewWorkspace.
			Assert.Equal(new[] { "ForumLogin", "Splash", "NewWorkspace", "Client", "1 map" }, Start());
			// The first start writes the art cache into the install.
			Assert.True(File.Exists(Path.Combine(this.install, "Core", "~art_cache.dat")));

			Config settings = Config.Load();
			// With a default project saved, the second start skips the login prompt and the
			// workspace creation.
			settings.Options["DefaultProject"].Value = "First";
			settings.Save();
			Assert.Equal(new[] { "Splash", "Client", "1 map" }, Start());
		}

		/// <summary>
		/// Runs Genesis.exe as the entry of an application domain of its own, with a driver there
		/// answering its windows; returns the windows seen.
		/// </summary>
		private static string[] Start()
		{
			// The child domain reuses this domain's setup, so it resolves the same assemblies.
			AppDomain domain = AppDomain.CreateDomain("Genesis", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				// Answer runs inside the domain, so its driver is ticking before ExecuteAssembly
				// runs the program's entry point there and blocks until it returns.
				domain.DoCallBack(Answer);
				domain.ExecuteAssembly(typeof(Core).Assembly.Location);
				// Seen is copied into domain data as a string array, which GetData brings back
				// across the boundary.
				domain.DoCallBack(() => AppDomain.CurrentDomain.SetData("seen", starting.Seen.ToArray()));
				return (string[])domain.GetData("seen");
			}
			finally
			{
				// Unloading drops the domain's statics, so each Start begins fresh.
				AppDomain.Unload(domain);
			}
		}

		private static void Answer()
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// The Splash step returns false until the close button shows, so it is retried.
			// Closing the Client ends the program and lets ExecuteAssembly return.
			starting = new Driver(new Dictionary<string, Func<Form, bool>>()
			{
				{ "ForumLogin", f => Driver.Click(f, "skip") },
				{ "Splash", f => Driver.Find<Control>(f, "closeButton").Visible && Driver.Click(f, "closeButton") },
				{ "NewWorkspace", f => { Driver.Find<TextBox>(f, "nameBox").Text = "First"; Driver.Find<CheckedListBox>(f, "mapList").SetItemChecked(4, true); return Driver.Click(f, "create"); } },
				{ "Client", f => { starting.Seen.Add(Client.Instance.Maps.Count + " map"); f.Close(); return true; } }
			});
		}
		#endregion

		[Fact]
		public void WorkspacesAreCreatedPickedMadeDefaultAndRemoved()
		{
			Manager.LoadCompilers(null);
			foreach (string name in new[] { "One", "Two" })
			{
				// Each created workspace becomes current, so the last one, Two, is current after
				// the loop.
				using (NewWorkspace form = new NewWorkspace(true))
				{
					form.Show();
					Driver.Find<TextBox>(form, "nameBox").Text = name;
					Driver.Click(form, "create");
				}
			}
			Assert.Equal("Two", Core.Settings.CurrentWorkspace.Project);

			WorkspaceSelection selection = new WorkspaceSelection(true);
			selection.Show();
			Driver.Find<ListBox>(selection, "profileSelectionList").SelectedIndex = 0;
			// Checking the box saves One as the default project at once; Config.Load reads it from
			// disk.
			Driver.Find<CheckBox>(selection, "defaultWorkspace").Checked = true;
			Assert.Equal("One", selection.SelectedWorkspace.Project);
			selection.Close();
			Assert.Equal("One", Config.Load().Options["DefaultProject"].Value);

			selection = new WorkspaceSelection(true);
			selection.Show();
			Driver.Find<ListBox>(selection, "profileSelectionList").SelectedIndex = 1;
			// The confirmation is answered Yes, which removes the workspace at index 1.
			using (new Driver(new Dictionary<string, Func<Form, bool>>() { { "MessageBox", f => Driver.Click(f, "Yes") } }))
				Driver.Click(selection, "removeWorkspace");
			selection.Close();
			Assert.Equal(new[] { "One" }, Config.Load().Workspaces.Select(w => w.Project));
		}

		[Fact]
		public void OptionPagesLoadAndSaveTheirValues()
		{
			this.OpenWorkspace();
			Terrains terrains = Terrains.Load(Manager.G2DB);
			// Names two terrains so the terrain boxes list them.
			terrains.TerrainList[3].Name = "Grass";
			terrains.TerrainList[7].Name = "Cave";
			terrains.Save(Manager.G2DB);

			// The dungeon terrain names an empty terrain, so its box has no selection and keeps it.
			Core.Settings.Options["DefDungeonTerrain"].SetValue<byte>(9);
			Options options = new Options();
			// The form is made the central options form before the private RegisterOptions, called
			// by reflection, adds its pages.
			Central.OptionsForm = options;
			typeof(Core).GetMethod("RegisterOptions", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			string password = null;
			Dictionary<string, Func<Form, bool>> steps = new Dictionary<string, Func<Form, bool>>()
			{
				{ "Options", f => { this.EditPages(f, Driver.Find<TreeView>(f, "optionTree")); return Driver.Click(f, "ok"); } },
				{ "MessageBox", f => Driver.Click(f, "No") }
			};
			using (Driver driver = new Driver(steps))
			{
				// ShowDialog blocks here; the driver edits the pages and answers the restart
				// question from inside the modal loop.
				options.ShowDialog();
				Assert.Equal(new[] { "Options", "MessageBox" }, driver.Seen);
			}

			Config saved = Config.Load();
			// The default terrain saved is 7 although the box index was 3, so box positions are
			// not terrain IDs. The dungeon terrain stays 9.
			Assert.Equal(new[] { "-5", "7", "9", "mapper" }, new[] { "SeaLevel", "DefTerrain", "DefDungeonTerrain", "ForumUserName" }.Select(k => saved.Options[k].Value));
			// The password is not stored as typed.
			Assert.NotEqual("secret", saved.Options["ForumPassword"].Value);
			Configuration global;
			Configuration.Load(out global);
			// The server path lands in the global configuration, not in the user's Config.
			Assert.Equal("/srv/uo", global.Buckets["Genesis 2"]["v2.5"]["ServerPath"].Value);

			// The second showing only reads the password box on page 3 and cancels; that box shows
			// the stored password as typed.
			steps["Options"] = f => { Driver.Find<TreeView>(f, "optionTree").SelectedNode = Driver.Find<TreeView>(f, "optionTree").Nodes[3]; password = Driver.Find<TextBox>(f, "passwordBox").Text; return Driver.Click(f, "cancel"); };
			using (new Driver(steps))
				options.ShowDialog();
			Assert.Equal("secret", password);
		}

		/// <summary>
		/// Sets a value on each page; moving the compiler selection asks for a restart.
		/// </summary>
		private void EditPages(Form options, TreeView tree)
		{
			Driver.Find<TextBox>(options, "serverTextBox").Text = "/srv/uo";
			// Each page is selected in the tree before its controls are edited.
			tree.SelectedNode = tree.Nodes[1];
			Driver.Find<NumericUpDown>(options, "seaLevel").Value = -5;
			Driver.Find<ComboBox>(options, "defaultTerrainBox").SelectedIndex = 3;
			tree.SelectedNode = tree.Nodes[2];
			// Moving through -1 changes the compiler selection even when index 0 was already
			// chosen, which raises the restart question.
			Driver.Find<ComboBox>(options, "compilerList").SelectedIndex = -1;
			Driver.Find<ComboBox>(options, "compilerList").SelectedIndex = 0;
			tree.SelectedNode = tree.Nodes[3];
			Driver.Find<TextBox>(options, "usernameBox").Text = "mapper";
			Driver.Find<TextBox>(options, "passwordBox").Text = "secret";
		}

		[Fact]
		public void MainWindowMenuShowsAboutExportsSqlAndOpensTheBrowserToDonate()
		{
			this.OpenWorkspace();
			// The core's set is exported, not the user's copy of it.
			StaticSet oaks = new StaticSet("Oaks", 1);
			oaks.Save(Manager.G2CoreDB);
			oaks.Name = "My Oaks";
			oaks.Save(Manager.G2DB);
			// A shell script placed first on PATH writes its first argument to a file beside it,
			// so the link the program opens can be read back.
			string browser = Path.Combine(this.home, "xdg-open");
			File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"$0.url\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", this.home + ":" + Environment.GetEnvironmentVariable("PATH"));
			string about = null;

			Client client = new Client();
			client.Show();
			Dictionary<string, Func<Form, bool>> steps = new Dictionary<string, Func<Form, bool>>()
			{
				{ "AboutGenesis", f => { about = Driver.Find<Label>(f, "_OSInfo").Text + Driver.Find<RichTextBox>(f, "_LicenseRTB").Text; f.Close(); return true; } },
				{ "MessageBox", f => Driver.Click(f, "OK") }
			};
			using (new Driver(steps))
			{
				foreach (string item in new[] { "about", "exportSql", "donate" })
					((ToolStripMenuItem)client.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(m => m.Name == item)).PerformClick();
			}
			client.Close();

			Assert.Contains("Memory Avaiable to Windows:", about);
			Assert.Contains("licence", about);
			string sql = File.ReadAllText(Path.Combine(this.install, "g2.sql"));
			Assert.Contains("INSERT INTO [G2Patterns]", sql);
			Assert.Contains("INSERT INTO [G2Altitude]", sql);
			Assert.Contains("'Oaks'", sql);
			Assert.DoesNotContain("My Oaks", sql);
			// The opened process runs on its own, so the test polls up to 100 times 50 ms, five
			// seconds, for the file.
			for (int i = 0; i < 100 && !File.Exists(browser + ".url"); i++)
				Thread.Sleep(50);
			Assert.Contains("paypal", File.ReadAllText(browser + ".url"));
		}

		[Fact]
		public void CrashIsLoggedAndShownThenMailedOnSendAndNotOnDontSend()
		{
			this.OpenWorkspace();
			// Port 0 lets the system pick a free port. That port goes into SmtpPort before Email
			// and ErrorReporting are configured.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			StringBuilder mail = new StringBuilder();
			// A background thread, so a sink still waiting cannot keep the process alive.
			Thread sink = new Thread(() => Sink(listener, mail)) { IsBackground = true };
			sink.Start();
			Core.Settings.Options["SmtpPort"].SetValue(((IPEndPoint)listener.LocalEndpoint).Port);
			Email.Configure();
			ErrorReporting.Configure();

			Dictionary<string, Func<Form, bool>> steps = new Dictionary<string, Func<Form, bool>>()
			{
				{ "CrashForm", f => { Driver.Find<RichTextBox>(f, "extraInfo").Text = "Testing"; return Driver.Click(f, "sendNow"); } },
				{ "MessageBox", f => Driver.Click(f, "OK") }
			};
			using (Driver driver = new Driver(steps))
			{
				// The crash window is filled and sent, and the box that follows is answered OK;
				// its text must report the mail as sent.
				ErrorReporting.InvokeCrashed(new CrashedEventArgs(new InvalidOperationException("Boom")));
				Assert.Contains("has been sent", driver.Messages.Single());
			}
			// Waits up to five seconds for the sink to finish the mail.
			sink.Join(5000);
			Assert.Contains("Boom", File.ReadAllText(Directory.GetFiles(Path.Combine(this.install, "Logs")).Single()));
			Assert.Contains("Project: Test", mail.ToString());
			Assert.Contains("Testing", mail.ToString());

			// The second crash is not sent. The sink already returned after the first mail, so
			// nothing would accept another.
			steps["CrashForm"] = f => Driver.Click(f, "dontSend");
			using (Driver driver = new Driver(steps))
			{
				ErrorReporting.InvokeCrashed(new CrashedEventArgs(new InvalidOperationException("Again")));
				Assert.Contains("choose to not send", driver.Messages.Single());
			}
			listener.Stop();
		}

		/// <summary>
		/// A one-message SMTP server: takes one mail and keeps its lines.
		/// </summary>
		private static void Sink(TcpListener listener, StringBuilder mail)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (StreamReader reader = new StreamReader(client.GetStream()))
			using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
			{
				// Greets with 220 and answers each command with 250 until QUIT. DATA gets 354, and
				// every line up to the lone "." is kept; the 250 after the loop acknowledges that
				// end.
				writer.WriteLine("220 sink");
				for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
				{
					if (line == "DATA")
					{
						writer.WriteLine("354 go on");
						for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
							mail.AppendLine(line);
					}
					writer.WriteLine("250 ok");
				}
				writer.WriteLine("221 bye");
			}
		}

		[Fact]
		public void SaveACOsWritesTheSwatchesOfTerrainsAndAltitudes()
		{
			this.OpenWorkspace();
			Terrains terrains = Terrains.Load(Manager.G2DB);
			// The first terrain's colour becomes green 200, which the swatch and palette files
			// must carry.
			terrains.TerrainList[0].Color = RGB.Set(0, 200, 0);
			terrains.Save(Manager.G2DB);

			Core.SaveACOs();

			string folder = Path.Combine(this.install, "Photoshop");
			byte[] terrain = File.ReadAllBytes(Path.Combine(folder, "Terrain.aco"));
			// Big-endian 16-bit words: version 1, a count of 2, a colour space of 0, then channels
			// 0, 200 times 257 (bytes 200, 200) and 0.
			Assert.Equal(new byte[] { 0, 1, 0, 2, 0, 0, 0, 0, 200, 200, 0, 0, 0, 0 }, terrain.Take(14));
			// The file ends with the last swatch name, "Dirt", in big-endian UTF-16 with a zero
			// terminator; read as ASCII, each letter follows a zero byte.
			Assert.Equal("\0D\0i\0r\0t\0\0", Encoding.ASCII.GetString(terrain, terrain.Length - 10, 10));
			byte[] altitude = File.ReadAllBytes(Path.Combine(folder, "Altitude (10z Step).aco"));
			// The low byte of the count word shows 25 altitude swatches.
			Assert.Equal(25, altitude[3]);
			Assert.Contains("Altitude -119", Encoding.BigEndianUnicode.GetString(altitude));
			// 256 entries of three bytes each; the first holds the first terrain's colour.
			Assert.Equal(768, File.ReadAllBytes(Path.Combine(folder, "Terrain.act")).Length);
			Assert.Equal(new byte[] { 0, 200, 0 }, File.ReadAllBytes(Path.Combine(folder, "Terrain.act")).Take(3));
			Assert.True(File.Exists(Path.Combine(folder, "Altitude.bmp")));
		}
	}

	/// <summary>
	/// The jobs that ask the service stand-in, which answers from a copy of its data.
	/// </summary>
	public class ServiceJobTests : InstalledProgram
	{
		#region Fields
		/// <summary>
		/// The copy of the test data that the service reads and the tests may edit.
		/// </summary>
		private readonly string data;
		private readonly ServiceHost host;
		#endregion

		public ServiceJobTests()
		{
			this.data = Path.Combine(this.home, "data");
			Directory.CreateDirectory(this.data);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
				File.Copy(file, Path.Combine(this.data, Path.GetFileName(file)));
			// Starts the service at the address the generated client uses by default, so the
			// program's calls reach it.
			this.host = GenesisService.Program.Start(new GenesisServiceClient().Endpoint.Address.Uri.ToString(), this.data);
		}

		public override void Dispose()
		{
			// The host is closed before the base class deletes the home that holds its data.
			this.host.Close();
			base.Dispose();
		}

		/// <summary>
		/// Runs the database update window as the program shows it; returns its last status.
		/// </summary>
		internal static string UpdateCoreData()
		{
			using (UpdateDatabase update = new UpdateDatabase())
			{
				update.Show();
				// Polls up to 400 times 25 ms, ten seconds, for the close button to be enabled,
				// pumping messages so the window's work can go on.
				for (int i = 0; i < 400 && !Driver.Find<Button>(update, "close").Enabled; i++)
				{
					Application.DoEvents();
					Thread.Sleep(25);
				}
				return Driver.Find<Label>(update, "status").Text;
			}
		}

		[Fact]
		public void UpdateCheckReportsOnlyANewerVersionAndNothingWhenTheServiceIsDown()
		{
			string file = Path.Combine(this.data, "CurrentVersionResponse.xml");

			// The version served is not newer at first. Raising Minor from 5 to 6 makes it newer,
			// and with the host closed the check returns false.
			Assert.False(Core.CheckForUpdates());
			File.WriteAllText(file, File.ReadAllText(file).Replace("<Minor>5</Minor>", "<Minor>6</Minor>"));
			Assert.True(Core.CheckForUpdates());
			this.host.Close();
			Assert.False(Core.CheckForUpdates());
		}

		[Fact]
		public void ForumLoginFillsTheIdOfAKnownAccountAndShowsTheErrorOfAWrongPassword()
		{
			ForumLogin login = new ForumLogin();
			login.Show();
			Driver.Find<TextBox>(login, "usernameBox").Text = "mapper";
			Driver.Find<TextBox>(login, "passwordBox").Text = "guess";
			using (Driver driver = new Driver(new Dictionary<string, Func<Form, bool>>() { { "MessageBox", f => Driver.Click(f, "OK") } }))
			{
				Driver.Click(login, "updateIDButton");
				// A wrong password leaves the ID empty and shows the service's error.
				Assert.Equal("", Driver.Find<TextBox>(login, "uniqueIDBox").Text);
				Driver.Find<TextBox>(login, "passwordBox").Text = "secret";
				Driver.Click(login, "updateIDButton");
				Assert.Equal(new[] { "The password is wrong.", "Unique ID was successfully updated." }, driver.Messages);
			}
			// Save stores the ID and the password encrypted with a salt; decrypting with the same
			// passphrase gives back the password.
			Driver.Click(login, "save");

			Config saved = Config.Load();
			Assert.Equal("6F9619FF-8B86-D011-B42D-00C04FC964FF", saved.Options["ForumUniqueID"].Value);
			Assert.Equal("secret", saved.Options["ForumPassword"].Value.Decrypt(saved.Options["ForumSalt"].Value, "ENCRYPTION_PASSPHRASE_PLACEHOLDER"));
		}

		[Fact]
		public void DatabaseUpdateWritesTheNewerCoreDataOnlyWhenTheServiceHasIt()
		{
			this.OpenWorkspace();
			// True means the service has newer core data; after the update it is false, and false
			// again once the service is down.
			Assert.True(Central.CheckDatabaseVersion());
			Assert.Equal("The core database is up to date.", UpdateCoreData());

			Assert.Equal(3, Registry.Load(Manager.G2CoreDB).Entries.Length);
			Assert.Equal("AAAAAABBB", XmlGenesis.Load<Patterns>(Manager.G2CoreDB, Manager.G2CoreDB.DefaultGenericPattern).PatternList[2].Sequence);
			// The update also leaves three altitudes in the user database: -20, 0 and 20.
			Assert.Equal(new sbyte[] { -20, 0, 20 }, Altitudes.Load(Manager.G2DB).AltitudeList.Select(a => a.Z));
			Assert.False(Central.CheckDatabaseVersion());
			this.host.Close();
			Assert.False(Central.CheckDatabaseVersion());
		}
	}
}
