using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Genesis.Drawing;

namespace Genesis
{
    partial class ArtViewerDialog
    {
        private ArtViewerControl artViewer;
        private KryptonButton ok;
        private KryptonButton cancel;

        private void InitializeComponent()
        {
            this.artViewer = new ArtViewerControl();
            this.ok = new KryptonButton();
            this.cancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // artViewer
            // 
            this.artViewer.Location = new System.Drawing.Point(12, 12);
            this.artViewer.Name = "artViewer";
            this.artViewer.Size = new System.Drawing.Size(290, 272);
            this.artViewer.TabIndex = 0;
            // 
            // ok
            // 
            this.ok.ButtonStyle = ButtonStyle.Standalone;
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(146, 292);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 26);
            this.ok.TabIndex = 1;
            this.ok.Text = "OK";
            // 
            // cancel
            // 
            this.cancel.ButtonStyle = ButtonStyle.Standalone;
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(227, 292);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            // 
            // ArtViewerDialog
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(314, 330);
            this.Controls.Add(this.artViewer);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ArtViewerDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Tile";
            this.Load += new System.EventHandler(this.ArtViewerDialog_Load);
            this.ResumeLayout(false);
        }
    }
}
