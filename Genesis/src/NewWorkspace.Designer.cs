using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class NewWorkspace
    {
        private KryptonLabel nameLabel;
        private KryptonTextBox nameBox;
        private KryptonLabel compilerLabel;
        private KryptonComboBox compilerList;
        private KryptonLabel mapsLabel;
        private CheckedListBox mapList;
        private KryptonButton create;
        private KryptonButton cancel;

        private void InitializeComponent()
        {
            this.nameLabel = new KryptonLabel();
            this.nameBox = new KryptonTextBox();
            this.compilerLabel = new KryptonLabel();
            this.compilerList = new KryptonComboBox();
            this.mapsLabel = new KryptonLabel();
            this.mapList = new CheckedListBox();
            this.create = new KryptonButton();
            this.cancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(70, 20);
            this.nameLabel.Text = "Name";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(88, 12);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(240, 20);
            this.nameBox.TabIndex = 0;
            // 
            // compilerLabel
            // 
            this.compilerLabel.Location = new System.Drawing.Point(12, 40);
            this.compilerLabel.Name = "compilerLabel";
            this.compilerLabel.Size = new System.Drawing.Size(70, 20);
            this.compilerLabel.Text = "Compiler";
            // 
            // compilerList
            // 
            this.compilerList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.compilerList.Location = new System.Drawing.Point(88, 40);
            this.compilerList.Name = "compilerList";
            this.compilerList.Size = new System.Drawing.Size(240, 21);
            this.compilerList.TabIndex = 1;
            // 
            // mapsLabel
            // 
            this.mapsLabel.Location = new System.Drawing.Point(12, 68);
            this.mapsLabel.Name = "mapsLabel";
            this.mapsLabel.Size = new System.Drawing.Size(70, 20);
            this.mapsLabel.Text = "Maps";
            // 
            // mapList
            // 
            this.mapList.CheckOnClick = true;
            this.mapList.Location = new System.Drawing.Point(88, 68);
            this.mapList.Name = "mapList";
            this.mapList.Size = new System.Drawing.Size(240, 124);
            this.mapList.TabIndex = 2;
            // 
            // create
            // 
            this.create.ButtonStyle = ButtonStyle.Standalone;
            this.create.Location = new System.Drawing.Point(172, 200);
            this.create.Name = "create";
            this.create.Size = new System.Drawing.Size(75, 26);
            this.create.TabIndex = 3;
            this.create.Text = "Create";
            this.create.Click += new System.EventHandler(this.create_Click);
            // 
            // cancel
            // 
            this.cancel.ButtonStyle = ButtonStyle.Standalone;
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(253, 200);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 4;
            this.cancel.Text = "Cancel";
            // 
            // NewWorkspace
            // 
            this.AcceptButton = this.create;
            this.ClientSize = new System.Drawing.Size(340, 236);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.compilerLabel);
            this.Controls.Add(this.compilerList);
            this.Controls.Add(this.mapsLabel);
            this.Controls.Add(this.mapList);
            this.Controls.Add(this.create);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "NewWorkspace";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Workspace";
            this.Load += new System.EventHandler(this.NewWorkspace_Load);
            this.FormClosing += new FormClosingEventHandler(this.NewWorkspace_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
