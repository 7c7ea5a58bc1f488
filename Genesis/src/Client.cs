/*
 * Runs the main window: when built it registers itself as the open instance and as Central.Client,
 * fills its map list from the current workspace and shows whether the compiled transition files
 * exist. Its menu handlers open each editor as a modal dialog that is disposed on return, switch
 * the workspace and reload the list, or run Core exports and report where the output went. AddMap
 * may be called from any thread, because it moves the call onto the window's thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Genesis.Properties;

namespace Genesis
{
    /// <summary>
    /// The main window: lists the current workspace's maps, and its menu opens every screen and
    /// action of the program.
    /// </summary>
    public partial class Client : BaseForm, IClient
    {
        #region Variables

        /// <summary>
        /// Set by the constructor and cleared when the window closes, so Instance is null before
        /// the first window is built and again after it closes.
        /// </summary>
        private static Client instance;

        #endregion

        #region Properties

        /// <summary>
        /// The open main window; null when there is none.
        /// </summary>
        public static Client Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The maps the window shows.
        /// </summary>
        public ListBox.ObjectCollection Maps
        {
            get { return this.mapList.Items; }
        }

        #endregion

        #region Constructors

        public Client()
        {
            this.InitializeComponent();
            // Both references are set here, so code reaching the window through Instance or
            // Central.Client can use it as soon as construction ends.
            instance = this;
            Central.Client = this;
        }

        #endregion

        #region Methods

        public void AddMap(MapInfo info)
        {
            // When called from another thread, the call is run again on the window's thread with
            // the same map, and Invoke waits until the map is added, because the list box may only
            // be changed on the thread that created it.
            if (this.InvokeRequired)
                this.Invoke(new Action<MapInfo>(this.AddMap), info);
            else
                this.Maps.Add(info);
        }

        /// <summary>
        /// Shows whether the compiled transitions exist.
        /// </summary>
        public void CheckCompile()
        {
            // The status reads compiled only when both the .bin and the .idx file exist in the
            // core folder; if only one of them exists, it counts as not compiled.
            bool compiled = File.Exists(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.bin"))
                && File.Exists(Manager.GetDirectoryPath(ManagerGroup.Core, "transitions.idx"));

            this.compileStatus.Text = compiled ? "Transitions compiled" : "Transitions not compiled";
        }

        private void LoadWorkspace()
        {
            this.Text = "Genesis 2 - " + Core.Settings.CurrentWorkspace.Project;
            // Clearing first makes the list match the workspace exactly, instead of adding its
            // maps to those already shown.
            this.Maps.Clear();

            foreach (MapInfo map in Core.Settings.CurrentWorkspace.Maps)
                this.Maps.Add(map);
        }

        private void Client_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.Genesis2;
            // The title and map list are filled before the compile status is set, and all of this
            // happens when the form loads, before it first appears.
            this.LoadWorkspace();
            this.CheckCompile();
        }

        private void Client_FormClosed(object sender, FormClosedEventArgs e)
        {
            instance = null;
        }

        private void switchWorkspace_Click(object sender, EventArgs e)
        {
            // The workspace changes only on OK with a selection, but LoadWorkspace runs either
            // way, so a cancelled dialog just reloads the same workspace.
            WorkspaceSelection selection = new WorkspaceSelection(true);

            if (selection.ShowDialog(this) == DialogResult.OK && selection.SelectedWorkspace != null)
                Core.Settings.CurrentWorkspace = selection.SelectedWorkspace;

            this.LoadWorkspace();
        }

        private void options_Click(object sender, EventArgs e)
        {
            ((Form)Central.OptionsForm).ShowDialog(this);
        }

        private void exportSql_Click(object sender, EventArgs e)
        {
            // The message appears only after the export returns; if the export throws, no message
            // is shown.
            Core.ExportSql();
            MessageBox.Show("The core data was written to " + Manager.GetDirectoryPath(ManagerGroup.Root, "g2.sql"), "Export SQL");
        }

        private void exportSwatches_Click(object sender, EventArgs e)
        {
            Core.SaveACOs();
            MessageBox.Show("The swatches were written to " + Manager.GetDirectoryPath(ManagerGroup.Photoshop), "Photoshop Swatches");
        }

        private void exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mapManagement_Click(object sender, EventArgs e)
        {
            // Each screen below is shown modally with this window as its owner, and the using
            // block disposes it once the dialog closes.
            using (MapManagement management = new MapManagement())
            {
                management.ShowDialog(this);
            }
        }

        private void importBitmap_Click(object sender, EventArgs e)
        {
            using (ImportBitmap import = new ImportBitmap())
            {
                import.ShowDialog(this);
            }
        }

        private void transitionEditor_Click(object sender, EventArgs e)
        {
            using (TransitionEditor editor = new TransitionEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void compileTransitions_Click(object sender, EventArgs e)
        {
            using (CompileTransition compile = new CompileTransition())
            {
                compile.ShowDialog(this);
            }
        }

        private void terrainAltitudeEditor_Click(object sender, EventArgs e)
        {
            using (TAEditor editor = new TAEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void altitudeEditor_Click(object sender, EventArgs e)
        {
            using (AltitudeEditor editor = new AltitudeEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void patternEditor_Click(object sender, EventArgs e)
        {
            using (PatternEditor editor = new PatternEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void registryEditor_Click(object sender, EventArgs e)
        {
            using (RegistryEditor editor = new RegistryEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void staticEditor_Click(object sender, EventArgs e)
        {
            using (StaticEditor editor = new StaticEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void staticThemeEditor_Click(object sender, EventArgs e)
        {
            using (StaticThemeEditor editor = new StaticThemeEditor())
            {
                editor.ShowDialog(this);
            }
        }

        private void about_Click(object sender, EventArgs e)
        {
            using (AboutGenesis about = new AboutGenesis())
            {
                about.ShowDialog(this);
            }
        }

        private void donate_Click(object sender, EventArgs e)
        {
            Core.DonateNow();
        }

        #endregion
    }
}
