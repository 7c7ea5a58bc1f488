using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class Options
    {
        private System.Windows.Forms.TreeView optionTree;
        private System.Windows.Forms.Panel pagePanel;
        private KryptonButton ok;
        private KryptonButton cancel;

        private void InitializeComponent()
        {
            this.optionTree = new System.Windows.Forms.TreeView();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.ok = new KryptonButton();
            this.cancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // optionTree
            // 
            this.optionTree.HideSelection = false;
            this.optionTree.Location = new System.Drawing.Point(12, 12);
            this.optionTree.Name = "optionTree";
            this.optionTree.Size = new System.Drawing.Size(160, 290);
            this.optionTree.TabIndex = 0;
            this.optionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.optionTree_AfterSelect);
            // 
            // pagePanel
            // 
            this.pagePanel.Location = new System.Drawing.Point(178, 12);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(340, 290);
            this.pagePanel.TabIndex = 1;
            // 
            // ok
            // 
            this.ok.ButtonStyle = ButtonStyle.Standalone;
            this.ok.Location = new System.Drawing.Point(362, 310);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 26);
            this.ok.TabIndex = 2;
            this.ok.Text = "OK";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.ButtonStyle = ButtonStyle.Standalone;
            this.cancel.Location = new System.Drawing.Point(443, 310);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 3;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // Options
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(530, 346);
            this.Controls.Add(this.optionTree);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.VisibleChanged += new System.EventHandler(this.Options_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
