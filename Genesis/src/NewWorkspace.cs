/*
 * Takes a name, a compiler from Manager.Compilers and maps checked from Core.AllMaps, and on
 * Create builds the workspace, adds it to the settings, makes it current and saves. Create ends by
 * setting DialogResult to OK, which closes the form; FormClosing cancels a user's close while
 * nothing was created and cancelling is not allowed.
 */
using System;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// Creates a workspace from a name, a compiler and maps, adds it to the settings and makes it
    /// the current one. Unless cancelling is allowed, it closes only once a workspace exists.
    /// </summary>
    public partial class NewWorkspace : BaseForm
    {
        #region Variables

        private bool allowCancel;
        private bool created;

        #endregion

        #region Constructors

        public NewWorkspace()
            : this(false)
        {
        }

        public NewWorkspace(bool allowCancel)
        {
            this.allowCancel = allowCancel;

            this.InitializeComponent();
            // The default constructor passes false, so Cancel starts disabled there.
            this.cancel.Enabled = allowCancel;
        }

        #endregion

        #region Methods

        private void NewWorkspace_Load(object sender, EventArgs e)
        {
            Config.UseDefaultStyle(this);

            foreach (BaseCompiler compiler in Manager.Compilers.Values)
                this.compilerList.Items.Add(compiler);

            if (this.compilerList.Items.Count > 0)
                this.compilerList.SelectedIndex = 0;

            foreach (MapInfo map in Core.AllMaps)
                this.mapList.Items.Add(map);
        }

        private void create_Click(object sender, EventArgs e)
        {
            // Trimming turns a name of only spaces into an empty one, which the check below
            // rejects.
            string name = this.nameBox.Text.Trim();

            if (name.Length == 0 || Core.Settings.FindProject(name) != null || this.compilerList.SelectedItem == null)
            {
                MessageBox.Show("Enter a name that no other workspace has and choose a compiler.", "New Workspace", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Workspace workspace = new Workspace() { Project = name };

            workspace.Options["Compiler"].SetValue<string>(((BaseCompiler)this.compilerList.SelectedItem).ID.ToString("B"));

            foreach (MapInfo map in this.mapList.CheckedItems)
                workspace.AddMap(map);

            // The workspace is added and made current before Save, so the saved settings include
            // it.
            Core.Settings.Workspaces.Add(workspace);
            Core.Settings.CurrentWorkspace = workspace;
            Core.Settings.Save();

            // Set before DialogResult, because setting DialogResult closes the form and
            // FormClosing checks this flag.
            this.created = true;
            this.DialogResult = DialogResult.OK;
        }

        private void NewWorkspace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user's close is blocked; closes for other reasons, such as Windows shutting
            // down, go through.
            if (!this.created && !this.allowCancel && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }

        #endregion
    }
}
