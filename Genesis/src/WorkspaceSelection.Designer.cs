using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class WorkspaceSelection : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceSelection));
            this.select = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.profileSelectionList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.newWorkspace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.defaultWorkspace = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.removeWorkspace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // select
            // 
            this.select.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.select.Enabled = false;
            this.select.Location = new System.Drawing.Point(168, 121);
            this.select.Name = "select";
            this.select.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.select.Size = new System.Drawing.Size(110, 26);
            this.select.TabIndex = 2;
            this.select.Text = "Select";
            this.select.Values.ExtraText = "";
            this.select.Values.Image = null;
            this.select.Values.ImageStates.ImageCheckedNormal = null;
            this.select.Values.ImageStates.ImageCheckedPressed = null;
            this.select.Values.ImageStates.ImageCheckedTracking = null;
            this.select.Values.Text = "Select";
            // 
            // profileSelectionList
            // 
            this.profileSelectionList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.profileSelectionList.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.profileSelectionList.FormattingEnabled = true;
            this.profileSelectionList.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.profileSelectionList.Location = new System.Drawing.Point(12, 12);
            this.profileSelectionList.Name = "profileSelectionList";
            this.profileSelectionList.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profileSelectionList.ScrollAlwaysVisible = true;
            this.profileSelectionList.Size = new System.Drawing.Size(150, 134);
            this.profileSelectionList.TabIndex = 3;
            this.profileSelectionList.SelectedIndexChanged += new System.EventHandler(profileSelectionList_SelectedIndexChanged);
            // 
            // newWorkspace
            // 
            this.newWorkspace.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.newWorkspace.Location = new System.Drawing.Point(168, 77);
            this.newWorkspace.Name = "newWorkspace";
            this.newWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.newWorkspace.Size = new System.Drawing.Size(110, 38);
            this.newWorkspace.TabIndex = 4;
            this.newWorkspace.Text = "New Workspace";
            this.newWorkspace.Values.ExtraText = "";
            this.newWorkspace.Values.Image = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedNormal = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedPressed = null;
            this.newWorkspace.Values.ImageStates.ImageCheckedTracking = null;
            this.newWorkspace.Values.Text = "New Workspace";
            this.newWorkspace.Click += new System.EventHandler(newWorkspace_Click);
            // 
            // defaultWorkspace
            // 
            this.defaultWorkspace.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.defaultWorkspace.Location = new System.Drawing.Point(168, 12);
            this.defaultWorkspace.Name = "defaultWorkspace";
            this.defaultWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.defaultWorkspace.Size = new System.Drawing.Size(63, 20);
            this.defaultWorkspace.TabIndex = 5;
            this.defaultWorkspace.Text = "Default";
            this.defaultWorkspace.Values.ExtraText = "";
            this.defaultWorkspace.Values.Image = null;
            this.defaultWorkspace.Values.Text = "Default";
            // 
            // removeWorkspace
            // 
            this.removeWorkspace.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.removeWorkspace.Location = new System.Drawing.Point(168, 36);
            this.removeWorkspace.Name = "removeWorkspace";
            this.removeWorkspace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.removeWorkspace.Size = new System.Drawing.Size(110, 26);
            this.removeWorkspace.TabIndex = 6;
            this.removeWorkspace.Text = "Remove";
            this.removeWorkspace.Values.ExtraText = "";
            this.removeWorkspace.Values.Image = null;
            this.removeWorkspace.Values.ImageStates.ImageCheckedNormal = null;
            this.removeWorkspace.Values.ImageStates.ImageCheckedPressed = null;
            this.removeWorkspace.Values.ImageStates.ImageCheckedTracking = null;
            this.removeWorkspace.Values.Text = "Remove";
            this.removeWorkspace.Click += new System.EventHandler(removeWorkspace_Click);
            // 
            // WorkspaceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 155);
            this.ControlBox = false;
            this.Controls.Add(this.removeWorkspace);
            this.Controls.Add(this.defaultWorkspace);
            this.Controls.Add(this.newWorkspace);
            this.Controls.Add(this.profileSelectionList);
            this.Controls.Add(this.select);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Workspace Selection";
            this.Load += new System.EventHandler(this.WorkspaceSelection_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(WorkspaceSelection_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private KryptonButton select;
        private KryptonListBox profileSelectionList;
        private KryptonButton newWorkspace;
        private KryptonCheckBox defaultWorkspace;
        private KryptonButton removeWorkspace;
        private bool allowCancelOnNewWorkspace = false;
        private bool wasAllowCancel = false;
    }
}
