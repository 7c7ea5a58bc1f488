/*
 * Shows a tree of the pages in OptionList beside the selected page. Each time the window becomes
 * visible, the tree is rebuilt and every cached page is marked unloaded. Selecting a node creates
 * its page on first use, reloads it once per opening and shows it. OK saves the pages that report
 * HasLoaded, then both settings objects, and offers a restart when RequireRestart is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    /// <summary>
    /// The options window: lists the registered pages, loads each page the first time it is shown
    /// and saves the loaded pages with the settings on OK.
    /// </summary>
    public partial class Options : KryptonForm, IOptionForm
    {
        #region Variables

        private List<OptionNode> optionList = new List<OptionNode>();
        /// <summary>
        /// Pages live as long as the form, so a page created in one opening is reused in the next
        /// instead of being created again.
        /// </summary>
        private Dictionary<OptionNode, OptionControl> pages = new Dictionary<OptionNode, OptionControl>();

        #endregion

        #region Properties

        public bool RequireRestart { get; set; }

        public List<OptionNode> OptionList
        {
            get { return this.optionList; }
        }

        #endregion

        #region Constructors

        public Options()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        public void AddOptionControl(OptionControl control)
        {
            // The panel holds one page at a time; the removed page stays cached in pages.
            this.pagePanel.Controls.Clear();
            this.pagePanel.Controls.Add(control);
        }

        /// <summary>
        /// Each time the window opens its pages read the settings again.
        /// </summary>
        private void Options_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;

            Dictionary<OptionNode, TreeNode> nodes = new Dictionary<OptionNode, TreeNode>();

            this.RequireRestart = false;
            this.optionTree.Nodes.Clear();

            // Marking every page unloaded makes the next selection reload it, so edits left from a
            // cancelled opening give way to the saved values.
            foreach (OptionControl page in this.pages.Values)
                page.hasLoaded = false;

            foreach (OptionNode option in this.optionList)
            {
                TreeNode node = new TreeNode(option.Name) { Tag = option };

                nodes[option] = node;

                // A node nests only under a parent that came earlier in the list: with [A, B whose
                // Parent is A], B sits under A, but with [B, A] both become roots.
                if (option.Parent != null && nodes.ContainsKey(option.Parent))
                    nodes[option.Parent].Nodes.Add(node);
                else
                    this.optionTree.Nodes.Add(node);
            }

            this.optionTree.ExpandAll();

            // Setting SelectedNode raises AfterSelect, which loads and shows the first page.
            if (this.optionTree.Nodes.Count > 0)
                this.optionTree.SelectedNode = this.optionTree.Nodes[0];
        }

        private void optionTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OptionNode option = (OptionNode)e.Node.Tag;
            OptionControl page;

            if (!this.pages.TryGetValue(option, out page))
            {
                // option.Type must be an OptionControl type with a public parameterless
                // constructor, or the creation or the cast throws.
                page = (OptionControl)Activator.CreateInstance(option.Type);
                this.pages[option] = page;
            }

            if (!page.hasLoaded)
            {
                // isLoading is raised only while LoadOptions runs; hasLoaded is set last, so a
                // page loads once per opening.
                page.Clear();
                page.isLoading = true;
                page.LoadOptions();
                page.isLoading = false;
                page.hasLoaded = true;
            }

            this.AddOptionControl(page);
        }

        private void ok_Click(object sender, EventArgs e)
        {
            foreach (OptionControl page in this.pages.Values)
            {
                // Pages from earlier openings stay cached, so HasLoaded decides which of them
                // save.
                if (page.HasLoaded)
                    page.SaveOptions();
            }

            Manager.Settings.Save();
            Manager.GlobalSettings.Save();
            this.Close();

            // The prompt comes after Close; Yes restarts the application.
            if (this.RequireRestart && MessageBox.Show("Genesis must restart for these changes to take effect. Restart now?", "Options", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Application.Restart();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
