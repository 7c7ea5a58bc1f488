using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class UpdateDatabase
    {
        private System.Windows.Forms.Label status;
        private ThreadProgressBar progress;
        private KryptonButton close;

        private void InitializeComponent()
        {
            this.status = new System.Windows.Forms.Label();
            this.progress = new ThreadProgressBar();
            this.close = new KryptonButton();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Location = new System.Drawing.Point(12, 12);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(360, 20);
            this.status.TabIndex = 0;
            this.status.Text = "Updating the core database...";
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 38);
            this.progress.Name = "progress";
            this.progress.ShowPercent = true;
            this.progress.Size = new System.Drawing.Size(360, 22);
            this.progress.TabIndex = 1;
            // 
            // close
            // 
            this.close.ButtonStyle = ButtonStyle.Standalone;
            this.close.Enabled = false;
            this.close.Location = new System.Drawing.Point(297, 64);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 26);
            this.close.TabIndex = 2;
            this.close.Text = "Close";
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // UpdateDatabase
            // 
            this.ClientSize = new System.Drawing.Size(384, 110);
            this.ControlBox = false;
            this.Controls.Add(this.status);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UpdateDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Genesis 2 Database Update";
            this.Shown += new System.EventHandler(this.UpdateDatabase_Shown);
            this.ResumeLayout(false);
        }
    }
}
