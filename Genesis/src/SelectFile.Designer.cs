using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class SelectFile<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.fileList = new KryptonListBox();
            this.select = new KryptonButton();
            this.cancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // fileList
            // 
            this.fileList.Location = new System.Drawing.Point(12, 12);
            this.fileList.Name = "fileList";
            this.fileList.ScrollAlwaysVisible = true;
            this.fileList.Size = new System.Drawing.Size(260, 212);
            this.fileList.Sorted = true;
            this.fileList.TabIndex = 0;
            this.fileList.SelectedIndexChanged += new System.EventHandler(this.fileList_SelectedIndexChanged);
            // 
            // select
            // 
            this.select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.select.Enabled = false;
            this.select.Location = new System.Drawing.Point(116, 230);
            this.select.Name = "select";
            this.select.Size = new System.Drawing.Size(75, 26);
            this.select.TabIndex = 1;
            this.select.Text = "Select";
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(197, 230);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            // 
            // SelectFile
            // 
            this.AcceptButton = this.select;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.select);
            this.Controls.Add(this.fileList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select File";
            this.Load += new System.EventHandler(this.SelectFile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectFile_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private KryptonListBox fileList;
        private KryptonButton select;
        private KryptonButton cancel;
    }
}
