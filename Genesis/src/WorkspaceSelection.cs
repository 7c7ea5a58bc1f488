/*
 * A dialog that lists the workspaces from Core.Settings and lets the user pick one, mark it as the
 * default, create a new one, or remove one. Load fills the list. Each selection change enables
 * Select and syncs the Default checkbox with the "DefaultProject" option. On close, the default
 * choice is saved and Client.Instance maps are rebuilt. Removing workspaces can switch
 * allowCancelOnNewWorkspace off, and wasAllowCancel records this so it can be restored.
 */
using System;
using System.Windows.Forms;

namespace Genesis
{
    public partial class WorkspaceSelection : BaseForm
    {
        /// <summary>
        /// Defaults to not allowing cancel in the new-workspace dialog.
        /// </summary>
        public WorkspaceSelection()
            : this(false)
        {
        }

        public WorkspaceSelection(bool allowCancelOnNewWorkspace)
        {
            this.allowCancelOnNewWorkspace = allowCancelOnNewWorkspace;

            InitializeComponent();
        }

        /// <summary>
        /// Null when nothing is selected; the cast relies on Load adding only Workspace items.
        /// </summary>
        public Workspace SelectedWorkspace { get { return (Workspace)profileSelectionList.SelectedItem; } }

        private void WorkspaceSelection_Load(object sender, EventArgs e)
        {
            // Hooked on the inner ListBox so a double-click closes the dialog like Select.
            profileSelectionList.ListBox.DoubleClick += new EventHandler(profileSelectionList_DoubleClick);
            Config.UseDefaultStyle(this);

            for (int i = 0; i < Core.Settings.Workspaces.Count; i++)
            {
                profileSelectionList.Items.Add(Core.Settings.Workspaces[i]);
            }
        }

        private void profileSelectionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (profileSelectionList.SelectedIndex >= 0)
            {
                Workspace ws = SelectedWorkspace;
                // Default is checked only when this workspace's Project equals the stored
                // DefaultProject value.
                if (ws.Project.Equals(Core.Settings.Options["DefaultProject"].Value))
                {
                    defaultWorkspace.Checked = true;
                }
                else
                {
                    defaultWorkspace.Checked = false;
                }

                select.Enabled = true;
            }
            else
            {
                // With no selection, for example after a removal, Select is disabled and Default
                // is cleared.
                select.Enabled = false;
                defaultWorkspace.Checked = false;
            }
        }

        private void newWorkspace_Click(object sender, EventArgs e)
        {
            new NewWorkspace(allowCancelOnNewWorkspace).ShowDialog();
            // This form closes whatever the new-workspace dialog returned.
            Close();
        }

        private void profileSelectionList_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void WorkspaceSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, so a checked Default is persisted even without pressing
            // Select.
            if (defaultWorkspace.Checked && SelectedWorkspace != null)
            {
                Core.Settings.Options["DefaultProject"].Value = SelectedWorkspace.Project;
                Core.Settings.Save();
            }

            // Maps are copied from CurrentWorkspace, not SelectedWorkspace, and CurrentWorkspace
            // is assumed non-null here.
            if (Client.Instance != null)
            {
                Client.Instance.Maps.Clear();
                for (int i = 0; i < Core.Settings.CurrentWorkspace.Maps.Count; i++)
                {
                    Client.Instance.Maps.Add(Core.Settings.CurrentWorkspace.Maps[i]);
                }
            }
        }

        private void removeWorkspace_Click(object sender, EventArgs e)
        {
            // The index is captured first so the same row can be removed from the list after the
            // settings change.
            int selected = profileSelectionList.SelectedIndex;
            if (selected < 0)
            {
                return;
            }

            DialogResult answer = MessageBox.Show("You are about to remove this profile, removing this will remove all maps and information regards to this Workspace.  " +
                "It will \"NOT\" remove the map Bitmaps and MUL data. If you wish to readd these maps to a new profile, you must do this in the Map Management."
                , "Removing Workspace Notification", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (answer == DialogResult.Yes)
            {
                Core.Settings.RemoveWorkspace(SelectedWorkspace);
                profileSelectionList.Items.RemoveAt(selected);

                // With one workspace and cancel allowed, removing it leaves 0, so cancel is
                // disabled and remembered. It comes back only when more than one workspace exists
                // at a later removal.
                if (Core.Settings.Workspaces.Count == 0 && allowCancelOnNewWorkspace)
                {
                    wasAllowCancel = true;
                    allowCancelOnNewWorkspace = false;
                    select.Enabled = false;
                }
                else if (Core.Settings.Workspaces.Count > 1 && wasAllowCancel)
                {
                    allowCancelOnNewWorkspace = true;
                }
                Core.Settings.Save();
            }
        }
    }
}
