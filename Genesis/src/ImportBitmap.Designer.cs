using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class ImportBitmap
    {
        private KryptonLabel filesLabel;
        private KryptonListBox fileList;
        private KryptonButton addFiles;
        private KryptonButton clearFiles;
        private KryptonLabel templateLabel;
        private KryptonComboBox templateList;
        private KryptonLabel templateHint;
        private KryptonLabel mapLabel;
        private KryptonComboBox mapList;
        private ThreadProgressBar overall;
        private ThreadProgressBar progress;
        private KryptonTextBox log;
        private KryptonButton import;

        private void InitializeComponent()
        {
            this.filesLabel = new KryptonLabel();
            this.fileList = new KryptonListBox();
            this.addFiles = new KryptonButton();
            this.clearFiles = new KryptonButton();
            this.templateLabel = new KryptonLabel();
            this.templateList = new KryptonComboBox();
            this.templateHint = new KryptonLabel();
            this.mapLabel = new KryptonLabel();
            this.mapList = new KryptonComboBox();
            this.overall = new ThreadProgressBar();
            this.progress = new ThreadProgressBar();
            this.log = new KryptonTextBox();
            this.import = new KryptonButton();
            this.SuspendLayout();
            // 
            // filesLabel
            // 
            this.filesLabel.Location = new System.Drawing.Point(12, 12);
            this.filesLabel.Name = "filesLabel";
            this.filesLabel.Text = "Images, in the template's order";
            // 
            // fileList
            // 
            this.fileList.HorizontalScrollbar = true;
            this.fileList.Location = new System.Drawing.Point(12, 32);
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(360, 56);
            this.fileList.TabIndex = 0;
            // 
            // addFiles
            // 
            this.addFiles.Location = new System.Drawing.Point(380, 32);
            this.addFiles.Name = "addFiles";
            this.addFiles.Size = new System.Drawing.Size(88, 25);
            this.addFiles.TabIndex = 1;
            this.addFiles.Text = "Add...";
            this.addFiles.Click += new System.EventHandler(this.addFiles_Click);
            // 
            // clearFiles
            // 
            this.clearFiles.Location = new System.Drawing.Point(380, 62);
            this.clearFiles.Name = "clearFiles";
            this.clearFiles.Size = new System.Drawing.Size(88, 25);
            this.clearFiles.TabIndex = 2;
            this.clearFiles.Text = "Clear";
            this.clearFiles.Click += new System.EventHandler(this.clearFiles_Click);
            // 
            // templateLabel
            // 
            this.templateLabel.Location = new System.Drawing.Point(12, 100);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Text = "Template";
            // 
            // templateList
            // 
            this.templateList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.templateList.Location = new System.Drawing.Point(88, 97);
            this.templateList.Name = "templateList";
            this.templateList.Size = new System.Drawing.Size(380, 21);
            this.templateList.TabIndex = 3;
            // 
            // templateHint
            // 
            this.templateHint.AutoSize = false;
            this.templateHint.Location = new System.Drawing.Point(12, 124);
            this.templateHint.Name = "templateHint";
            this.templateHint.Size = new System.Drawing.Size(456, 44);
            // 
            // mapLabel
            // 
            this.mapLabel.Location = new System.Drawing.Point(12, 177);
            this.mapLabel.Name = "mapLabel";
            this.mapLabel.Text = "Map";
            // 
            // mapList
            // 
            this.mapList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mapList.Location = new System.Drawing.Point(88, 174);
            this.mapList.Name = "mapList";
            this.mapList.Size = new System.Drawing.Size(380, 21);
            this.mapList.TabIndex = 4;
            // 
            // overall
            // 
            this.overall.Location = new System.Drawing.Point(12, 206);
            this.overall.Name = "overall";
            this.overall.ShowPercent = true;
            this.overall.Size = new System.Drawing.Size(456, 18);
            this.overall.DoWork += new ThreadProgressBar.ProgressEventHandler(this.overall_DoWork);
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 230);
            this.progress.Name = "progress";
            this.progress.ShowPercent = true;
            this.progress.Size = new System.Drawing.Size(456, 18);
            // 
            // log
            // 
            this.log.Location = new System.Drawing.Point(12, 256);
            this.log.Multiline = true;
            this.log.Name = "log";
            this.log.ReadOnly = true;
            this.log.ScrollBars = ScrollBars.Vertical;
            this.log.Size = new System.Drawing.Size(456, 150);
            this.log.TabIndex = 5;
            // 
            // import
            // 
            this.import.Location = new System.Drawing.Point(368, 414);
            this.import.Name = "import";
            this.import.Size = new System.Drawing.Size(100, 26);
            this.import.TabIndex = 6;
            this.import.Text = "Import";
            this.import.Click += new System.EventHandler(this.import_Click);
            // 
            // ImportBitmap
            // 
            this.ClientSize = new System.Drawing.Size(480, 450);
            this.Controls.Add(this.filesLabel);
            this.Controls.Add(this.fileList);
            this.Controls.Add(this.addFiles);
            this.Controls.Add(this.clearFiles);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.templateList);
            this.Controls.Add(this.templateHint);
            this.Controls.Add(this.mapLabel);
            this.Controls.Add(this.mapList);
            this.Controls.Add(this.overall);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.log);
            this.Controls.Add(this.import);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "ImportBitmap";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Bitmap";
            this.Load += new System.EventHandler(this.ImportBitmap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
