using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class Client
    {
        private MenuStrip menu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem switchWorkspace;
        private ToolStripMenuItem options;
        private ToolStripMenuItem exportSql;
        private ToolStripMenuItem exportSwatches;
        private ToolStripMenuItem exit;
        private ToolStripMenuItem editorsMenu;
        private ToolStripMenuItem mapManagement;
        private ToolStripMenuItem importBitmap;
        private ToolStripMenuItem transitionEditor;
        private ToolStripMenuItem compileTransitions;
        private ToolStripMenuItem terrainAltitudeEditor;
        private ToolStripMenuItem altitudeEditor;
        private ToolStripMenuItem patternEditor;
        private ToolStripMenuItem registryEditor;
        private ToolStripMenuItem staticEditor;
        private ToolStripMenuItem staticThemeEditor;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem about;
        private ToolStripMenuItem donate;
        private KryptonLabel mapsLabel;
        private KryptonListBox mapList;
        private StatusStrip status;
        private ToolStripStatusLabel compileStatus;

        private void InitializeComponent()
        {
            this.menu = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.switchWorkspace = new ToolStripMenuItem();
            this.options = new ToolStripMenuItem();
            this.exportSql = new ToolStripMenuItem();
            this.exportSwatches = new ToolStripMenuItem();
            this.exit = new ToolStripMenuItem();
            this.editorsMenu = new ToolStripMenuItem();
            this.mapManagement = new ToolStripMenuItem();
            this.importBitmap = new ToolStripMenuItem();
            this.transitionEditor = new ToolStripMenuItem();
            this.compileTransitions = new ToolStripMenuItem();
            this.terrainAltitudeEditor = new ToolStripMenuItem();
            this.altitudeEditor = new ToolStripMenuItem();
            this.patternEditor = new ToolStripMenuItem();
            this.registryEditor = new ToolStripMenuItem();
            this.staticEditor = new ToolStripMenuItem();
            this.staticThemeEditor = new ToolStripMenuItem();
            this.helpMenu = new ToolStripMenuItem();
            this.about = new ToolStripMenuItem();
            this.donate = new ToolStripMenuItem();
            this.mapsLabel = new KryptonLabel();
            this.mapList = new KryptonListBox();
            this.status = new StatusStrip();
            this.compileStatus = new ToolStripStatusLabel();
            this.menu.SuspendLayout();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new ToolStripItem[] { this.fileMenu, this.editorsMenu, this.helpMenu });
            this.menu.Name = "menu";
            this.menu.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.switchWorkspace,
            this.options,
            new ToolStripSeparator(),
            this.exportSql,
            this.exportSwatches,
            new ToolStripSeparator(),
            this.exit});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            this.switchWorkspace.Name = "switchWorkspace";
            this.switchWorkspace.Text = "Switch &Workspace...";
            this.switchWorkspace.Click += new System.EventHandler(this.switchWorkspace_Click);
            this.options.Name = "options";
            this.options.Text = "&Options...";
            this.options.Click += new System.EventHandler(this.options_Click);
            this.exportSql.Name = "exportSql";
            this.exportSql.Text = "Export &SQL";
            this.exportSql.Click += new System.EventHandler(this.exportSql_Click);
            this.exportSwatches.Name = "exportSwatches";
            this.exportSwatches.Text = "Export &Photoshop Swatches";
            this.exportSwatches.Click += new System.EventHandler(this.exportSwatches_Click);
            this.exit.Name = "exit";
            this.exit.Text = "E&xit";
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // editorsMenu
            // 
            this.editorsMenu.DropDownItems.AddRange(new ToolStripItem[] { this.transitionEditor, this.compileTransitions, this.terrainAltitudeEditor, this.altitudeEditor, this.mapManagement, this.importBitmap, this.patternEditor, this.registryEditor, this.staticEditor, this.staticThemeEditor });
            this.editorsMenu.Name = "editorsMenu";
            this.editorsMenu.Text = "&Editors";
            this.mapManagement.Name = "mapManagement";
            this.mapManagement.Text = "&Map Management...";
            this.mapManagement.Click += new System.EventHandler(this.mapManagement_Click);
            this.importBitmap.Name = "importBitmap";
            this.importBitmap.Text = "&Import Bitmap...";
            this.importBitmap.Click += new System.EventHandler(this.importBitmap_Click);
            this.transitionEditor.Name = "transitionEditor";
            this.transitionEditor.Text = "&Transition Editor...";
            this.transitionEditor.Click += new System.EventHandler(this.transitionEditor_Click);
            this.compileTransitions.Name = "compileTransitions";
            this.compileTransitions.Text = "&Compile Transitions...";
            this.compileTransitions.Click += new System.EventHandler(this.compileTransitions_Click);
            this.terrainAltitudeEditor.Name = "terrainAltitudeEditor";
            this.terrainAltitudeEditor.Text = "Te&rrain && Altitude Editor...";
            this.terrainAltitudeEditor.Click += new System.EventHandler(this.terrainAltitudeEditor_Click);
            this.altitudeEditor.Name = "altitudeEditor";
            this.altitudeEditor.Text = "Altitude Ta&ble Editor...";
            this.altitudeEditor.Click += new System.EventHandler(this.altitudeEditor_Click);
            this.patternEditor.Name = "patternEditor";
            this.patternEditor.Text = "&Pattern Editor...";
            this.patternEditor.Click += new System.EventHandler(this.patternEditor_Click);
            this.registryEditor.Name = "registryEditor";
            this.registryEditor.Text = "Pattern &Registry Editor...";
            this.registryEditor.Click += new System.EventHandler(this.registryEditor_Click);
            this.staticEditor.Name = "staticEditor";
            this.staticEditor.Text = "&Static Editor...";
            this.staticEditor.Click += new System.EventHandler(this.staticEditor_Click);
            this.staticThemeEditor.Name = "staticThemeEditor";
            this.staticThemeEditor.Text = "Static T&heme Editor...";
            this.staticThemeEditor.Click += new System.EventHandler(this.staticThemeEditor_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new ToolStripItem[] { this.about, this.donate });
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            this.about.Name = "about";
            this.about.Text = "&About Genesis 2...";
            this.about.Click += new System.EventHandler(this.about_Click);
            this.donate.Name = "donate";
            this.donate.Text = "&Donate";
            this.donate.Click += new System.EventHandler(this.donate_Click);
            // 
            // mapsLabel
            // 
            this.mapsLabel.Location = new System.Drawing.Point(12, 32);
            this.mapsLabel.Name = "mapsLabel";
            this.mapsLabel.Size = new System.Drawing.Size(200, 20);
            this.mapsLabel.Text = "Maps";
            // 
            // mapList
            // 
            this.mapList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapList.Location = new System.Drawing.Point(12, 56);
            this.mapList.Name = "mapList";
            this.mapList.Size = new System.Drawing.Size(456, 238);
            this.mapList.TabIndex = 1;
            // 
            // status
            // 
            this.status.Items.AddRange(new ToolStripItem[] { this.compileStatus });
            this.status.Name = "status";
            this.compileStatus.Name = "compileStatus";
            // 
            // Client
            // 
            this.ClientSize = new System.Drawing.Size(480, 330);
            this.Controls.Add(this.mapList);
            this.Controls.Add(this.mapsLabel);
            this.Controls.Add(this.status);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.Name = "Client";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Genesis 2";
            this.Load += new System.EventHandler(this.Client_Load);
            this.FormClosed += new FormClosedEventHandler(this.Client_FormClosed);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
