/*
 * Two option pages for an options dialog, both derived from OptionControl, each reading settings
 * into its controls in LoadOptions and writing them back in SaveOptions. GeneralOptions edits the
 * game and server paths held in Manager.GlobalSettings and offers buttons that open a
 * new-workspace dialog, or delete the configuration or art cache and then restart. CompileOptions
 * edits a global thread count and the current workspace's compiler, and flags a restart when the
 * user picks another compiler.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Genesis.Ultima;
using System.IO;
namespace Genesis
{
    #region Options Classes

    /// <summary>
    /// Holds the game and server path boxes, each with a "..." browse button, above three action
    /// buttons.
    /// </summary>
    public class GeneralOptions : OptionControl
    {
        private System.ComponentModel.IContainer components;
        private KryptonButton newWorkspace;
        private KryptonButton resetConfig;
        private KryptonButton clearCache;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox gameTextBox;
        private KryptonButton browseGamePath;
        private KryptonButton browseServerPath;
        private KryptonTextBox serverTextBox;
        private KryptonLabel kryptonLabel2;
        
        public GeneralOptions()
        {
            InitializeComponent();
        }

        private void newWorkspace_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this handler returns only once the workspace dialog closes.
            NewWorkspace newWorkspace = new NewWorkspace(true);
            newWorkspace.ShowDialog();
        }

        private void resetConfig_Click(object sender, EventArgs e)
        {
            // The application restarts straight after, so this process does nothing further with
            // the destroyed configuration.
            Config.Destroy();
            Application.Restart();
        }

        private void clearCache_Click(object sender, EventArgs e)
        {
            // The cache file sits under a fixed name in the Core manager directory; the same full
            // path is handed to ArtCache.Destroy.
            string path = Path.Combine(Manager.GetDirectoryPath(ManagerGroup.Core), "~art_cache.dat");

            // The cache file and transitions are both removed before restarting.
            ArtCache.Destroy(path);
            Transition.Destroy();

            Application.Restart();
        }

        private void browseGamePath_Click(object sender, EventArgs e)
        {
            // The current text is passed to BrowsePath, and whatever it returns replaces the box
            // contents.
            gameTextBox.Text = FileManager.BrowsePath(gameTextBox.Text);
        }

        private void browseServerPath_Click(object sender, EventArgs e)
        {
            serverTextBox.Text = FileManager.BrowsePath(serverTextBox.Text);
        }

        /// <summary>
        /// GamePath is a top-level bucket, while the server path sits two levels down.
        /// </summary>
        protected override void LoadOptions()
        {
            string gameDir = Manager.GlobalSettings.Buckets["GamePath"].Value;
            // Save must use these same nested keys, or the path is written somewhere load never
            // reads.
            string serverDir = Manager.GlobalSettings.Buckets["Genesis 2"]["v2.5"]["ServerPath"].Value;

            gameTextBox.Text = gameDir;
            serverTextBox.Text = serverDir;

        }

        public override void SaveOptions()
        {
            // Text is stored exactly as typed, with no check that the folder exists; an empty box
            // stores an empty string.
            Manager.GlobalSettings.Buckets["GamePath"].Value = gameTextBox.Text;
            Manager.GlobalSettings.Buckets["Genesis 2"]["v2.5"]["ServerPath"].Value = serverTextBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newWorkspace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.resetConfig = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.clearCache = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.browseGamePath = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.browseServerPath = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serverTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // newWorkspace
            // 
            this.newWorkspace.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.newWorkspace.Location = new System.Drawing.Point(3, 3);
            this.newWorkspace.Name = "newWorkspace";
            this.newWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.newWorkspace.Size = new System.Drawing.Size(334, 29);
            this.newWorkspace.TabIndex = 1;
            this.newWorkspace.Text = "New Workspace";
            this.newWorkspace.Values.ExtraText = "";
            this.newWorkspace.Values.Image = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedNormal = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedPressed = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedTracking = null;
            this.newWorkspace.Values.Text = "New Workspace";
            this.newWorkspace.Click += new System.EventHandler(this.newWorkspace_Click);
            // 
            // resetConfig
            // 
            this.resetConfig.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.resetConfig.Location = new System.Drawing.Point(3, 38);
            this.resetConfig.Name = "resetConfig";
            this.resetConfig.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.resetConfig.Size = new System.Drawing.Size(334, 29);
            this.resetConfig.TabIndex = 2;
            this.resetConfig.Text = "Reset Configuration";
            this.resetConfig.Values.ExtraText = "";
            this.resetConfig.Values.Image = null;
            this.resetConfig.Values.ImageStates.ImageCheckedNormal = null;
            this.resetConfig.Values.ImageStates.ImageCheckedPressed = null;
            this.resetConfig.Values.ImageStates.ImageCheckedTracking = null;
            this.resetConfig.Values.Text = "Reset Configuration";
            this.resetConfig.Click += new System.EventHandler(this.resetConfig_Click);
            // 
            // clearCache
            // 
            this.clearCache.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.clearCache.Location = new System.Drawing.Point(3, 73);
            this.clearCache.Name = "clearCache";
            this.clearCache.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.clearCache.Size = new System.Drawing.Size(334, 29);
            this.clearCache.TabIndex = 3;
            this.clearCache.Text = "Clear Cache";
            this.clearCache.Values.ExtraText = "";
            this.clearCache.Values.Image = null;
            this.clearCache.Values.ImageStates.ImageCheckedNormal = null;
            this.clearCache.Values.ImageStates.ImageCheckedPressed = null;
            this.clearCache.Values.ImageStates.ImageCheckedTracking = null;
            this.clearCache.Values.Text = "Clear Cache";
            this.clearCache.Click += new System.EventHandler(this.clearCache_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(3, 111);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Text = "Game Path";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Game Path";
            // 
            // gameTextBox
            // 
            this.gameTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.gameTextBox.Location = new System.Drawing.Point(79, 111);
            this.gameTextBox.Name = "gameTextBox";
            this.gameTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.gameTextBox.Size = new System.Drawing.Size(223, 20);
            this.gameTextBox.TabIndex = 5;
            // 
            // browseGamePath
            // 
            this.browseGamePath.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.browseGamePath.Location = new System.Drawing.Point(308, 108);
            this.browseGamePath.Name = "browseGamePath";
            this.browseGamePath.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.browseGamePath.Size = new System.Drawing.Size(29, 25);
            this.browseGamePath.TabIndex = 6;
            this.browseGamePath.Text = "...";
            this.browseGamePath.Values.ExtraText = "";
            this.browseGamePath.Values.Image = null;
            this.browseGamePath.Values.ImageStates.ImageCheckedNormal = null;
            this.browseGamePath.Values.ImageStates.ImageCheckedPressed = null;
            this.browseGamePath.Values.ImageStates.ImageCheckedTracking = null;
            this.browseGamePath.Values.Text = "...";
            this.browseGamePath.Click += new System.EventHandler(this.browseGamePath_Click);
            // 
            // browseServerPath
            // 
            this.browseServerPath.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.browseServerPath.Location = new System.Drawing.Point(308, 139);
            this.browseServerPath.Name = "browseServerPath";
            this.browseServerPath.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.browseServerPath.Size = new System.Drawing.Size(29, 25);
            this.browseServerPath.TabIndex = 9;
            this.browseServerPath.Text = "...";
            this.browseServerPath.Values.ExtraText = "";
            this.browseServerPath.Values.Image = null;
            this.browseServerPath.Values.ImageStates.ImageCheckedNormal = null;
            this.browseServerPath.Values.ImageStates.ImageCheckedPressed = null;
            this.browseServerPath.Values.ImageStates.ImageCheckedTracking = null;
            this.browseServerPath.Values.Text = "...";
            this.browseServerPath.Click += new System.EventHandler(this.browseServerPath_Click);
            // 
            // serverTextBox
            // 
            this.serverTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.serverTextBox.Location = new System.Drawing.Point(79, 142);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.serverTextBox.Size = new System.Drawing.Size(223, 20);
            this.serverTextBox.TabIndex = 8;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel2.Location = new System.Drawing.Point(3, 142);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 20);
            this.kryptonLabel2.TabIndex = 7;
            this.kryptonLabel2.Text = "Server Path";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Server Path";
            // 
            // GeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.browseServerPath);
            this.Controls.Add(this.serverTextBox);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.browseGamePath);
            this.Controls.Add(this.gameTextBox);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.clearCache);
            this.Controls.Add(this.resetConfig);
            this.Controls.Add(this.newWorkspace);
            this.Name = "GeneralOptions";
            this.Size = new System.Drawing.Size(340, 258);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// Thread count is global, while the compiler is stored per workspace.
    /// </summary>
    public class CompileOptions : OptionControl
    {
        private System.ComponentModel.IContainer components;
        private KryptonLabel mpCount;
        private KryptonComboBox tcpList;
        private KryptonLabel label9;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel workspaceCurrent;
        private KryptonComboBox compilerList;
        private KryptonLabel label11;
        private KryptonLabel label10;
        
        public CompileOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadOptions only appends items, so both lists must be emptied before reloading or every
        /// entry appears twice.
        /// </summary>
        public override void Clear()
        {
            tcpList.Items.Clear();
            compilerList.Items.Clear();
        }

        protected override void LoadOptions()
        {
            // Items run from 1 to the processor count, so a 4-core machine lists 1, 2, 3, 4 and
            // the label reads "( 4 )".
            for (int i = 1; i <= Environment.ProcessorCount; i++)
                tcpList.Items.Add(i);

            mpCount.Text = "( " + Environment.ProcessorCount.ToString() + " )";
            // The list only holds 1 to ProcessorCount, so a larger saved value would match no
            // item. It is clamped first and written back; for example, 8 saved on a 4-core machine
            // becomes 4.
            if (Core.Settings.Options["TCP"].ToInt() > Environment.ProcessorCount)
                Core.Settings.Options["TCP"].SetValue<int>(Environment.ProcessorCount);
            // Items are boxed ints, so this selects by value equality with the stored count.
            tcpList.ComboBox.SelectedItem = Core.Settings.Options["TCP"].ToInt();
            // Shows only the current workspace's project name; the compiler chosen below belongs
            // to that workspace.
            workspaceCurrent.Text = Core.Settings.CurrentWorkspace.Project;

            // The compiler objects themselves are the list items, so the list shows each one's
            // string form and SaveOptions casts SelectedItem back to BaseCompiler.
            foreach (BaseCompiler compiler in Manager.Compilers.Values)
                compilerList.Items.Add(compiler);

            // A missing or malformed Guid throws here and is ignored, which leaves the compiler
            // list with no selection.
            try
            {
                Guid id = new Guid(Core.Settings.CurrentWorkspace.Options["Compiler"].Value);

                if (Manager.Compilers.ContainsKey(id))
                    compilerList.ComboBox.SelectedItem = Core.Settings.CurrentWorkspace.Compiler;
            }
            catch { }
        }

        public override void SaveOptions()
        {
            // The cast to int works because LoadOptions fills tcpList with boxed ints.
            SettingBase tcp = Core.Settings.Options["TCP"];
            // If nothing is selected, the thread count defaults to all processors.
            int count = tcpList.SelectedItem == null ? Environment.ProcessorCount : (int)tcpList.SelectedItem;
            // The thread count is written on every save, even when it is unchanged.
            tcp.SetValue<int>(count);
            
            // Index -1 means no choice, so the saved compiler stays as it was. The "B" format adds
            // braces, which the Guid constructor accepts on load.
            if (compilerList.SelectedIndex >= 0)
                Core.Settings.CurrentWorkspace.Options["Compiler"].SetValue<string>(((BaseCompiler)compilerList.SelectedItem).ID.ToString("B"));
        }

        private void compilerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made while options are loading must not flag a restart; only a user
            // change should.
            if (!this.IsLoading)
            {
                Central.OptionsForm.RequireRestart = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists use DropDownList style, so the user can only pick items that LoadOptions
        /// added. Only compilerList has a change handler, which is why changing the thread count
        /// never flags a restart.
        /// </summary>
        private void InitializeComponent()
        {
            this.mpCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tcpList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.workspaceCurrent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.compilerList = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // mpCount
            // 
            this.mpCount.AutoSize = false;
            this.mpCount.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.mpCount.Location = new System.Drawing.Point(277, 34);
            this.mpCount.Name = "mpCount";
            this.mpCount.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mpCount.Size = new System.Drawing.Size(60, 20);
            this.mpCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.mpCount.TabIndex = 27;
            this.mpCount.Text = "( 1 )";
            this.mpCount.Values.ExtraText = "";
            this.mpCount.Values.Image = null;
            this.mpCount.Values.Text = "( 1 )";
            // 
            // tcpList
            // 
            this.tcpList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.tcpList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.tcpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcpList.DropDownWidth = 178;
            this.tcpList.FormattingEnabled = true;
            this.tcpList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.tcpList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.tcpList.Location = new System.Drawing.Point(3, 34);
            this.tcpList.Name = "tcpList";
            this.tcpList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.tcpList.Size = new System.Drawing.Size(143, 21);
            this.tcpList.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label9.Location = new System.Drawing.Point(3, 8);
            this.label9.Name = "label9";
            this.label9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label9.Size = new System.Drawing.Size(150, 20);
            this.label9.TabIndex = 26;
            this.label9.Text = "Machine Processor Count";
            this.label9.Values.ExtraText = "";
            this.label9.Values.Image = null;
            this.label9.Values.Text = "Machine Processor Count";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(277, 8);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel1.TabIndex = 28;
            this.kryptonLabel1.Text = "Available";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Available";
            // 
            // workspaceCurrent
            // 
            this.workspaceCurrent.AutoSize = false;
            this.workspaceCurrent.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.workspaceCurrent.Location = new System.Drawing.Point(21, 87);
            this.workspaceCurrent.Name = "workspaceCurrent";
            this.workspaceCurrent.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.workspaceCurrent.Size = new System.Drawing.Size(297, 20);
            this.workspaceCurrent.TabIndex = 32;
            this.workspaceCurrent.Values.ExtraText = "";
            this.workspaceCurrent.Values.Image = null;
            this.workspaceCurrent.Values.Text = "";
            // 
            // compilerList
            // 
            this.compilerList.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.compilerList.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.compilerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.compilerList.DropDownWidth = 334;
            this.compilerList.FormattingEnabled = true;
            this.compilerList.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.compilerList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.compilerList.Location = new System.Drawing.Point(3, 139);
            this.compilerList.Name = "compilerList";
            this.compilerList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.compilerList.Size = new System.Drawing.Size(334, 21);
            this.compilerList.TabIndex = 31;
            this.compilerList.SelectedIndexChanged += new System.EventHandler(this.compilerList_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label11.Location = new System.Drawing.Point(3, 113);
            this.label11.Name = "label11";
            this.label11.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.TabIndex = 30;
            this.label11.Text = "Compiler";
            this.label11.Values.ExtraText = "";
            this.label11.Values.Image = null;
            this.label11.Values.Text = "Compiler";
            // 
            // label10
            // 
            this.label10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.label10.Location = new System.Drawing.Point(3, 61);
            this.label10.Name = "label10";
            this.label10.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label10.Size = new System.Drawing.Size(71, 20);
            this.label10.TabIndex = 29;
            this.label10.Text = "Workspace";
            this.label10.Values.ExtraText = "";
            this.label10.Values.Image = null;
            this.label10.Values.Text = "Workspace";
            // 
            // CompileOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.workspaceCurrent);
            this.Controls.Add(this.compilerList);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.mpCount);
            this.Controls.Add(this.tcpList);
            this.Controls.Add(this.label9);
            this.Name = "CompileOptions";
            this.Size = new System.Drawing.Size(340, 258);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    #endregion
}
