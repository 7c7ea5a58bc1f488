/*
 * Picks bitmaps, a bitmap-importer template and a map, then imports them into the current
 * workspace and shows the importer's messages in the log box. Load fills the template list from
 * the importer's Importers and the map list from Core.Maps, and makes the form the importer's
 * logger. The Import button copies the file list, the template's ID and the map into fields and
 * starts the overall bar, whose DoWork handler passes those fields and both bars to the importer,
 * so the work reads no list or combo box. Log text goes through Append, which posts to the UI
 * thread when called from another one.
 */
using System;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// Imports bitmaps into a map of the current workspace through a template of the bitmap
    /// importer: the images in the template's order, the template and the map are picked here; the
    /// import runs on the overall bar's worker and writes its steps to the log.
    /// </summary>
    public partial class ImportBitmap : BaseForm, ILogger
    {
        #region Variables

        private BmpImporter importer;
        /// <summary>
        /// Set by import_Click just before the bar starts, so overall_DoWork reads these instead of
        /// the form's lists.
        /// </summary>
        private string[] files;
        private int templateID;
        private MapInfo map;

        #endregion

        #region Constructors

        public ImportBitmap()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void ImportBitmap_Load(object sender, EventArgs e)
        {
            this.importer = Central.LoadBmpImporter();
            this.importer.Logger = this;
            this.templateHint.Text = String.Format("Templates are the .xml files of {0}. Default.xml.template lists every terrain and altitude: fill in their colours and save it there as a .xml file.", Manager.GetDirectoryPath(ManagerGroup.BmpImporter));

            foreach (BmpImport template in this.importer.Importers.Values)
                this.templateList.Items.Add(template);

            foreach (MapInfo info in Core.Maps)
                this.mapList.Items.Add(info);

            if (this.templateList.Items.Count > 0)
                this.templateList.SelectedIndex = 0;

            this.mapList.SelectedIndex = 0;
            // With no templates nothing is selected, so Import stays disabled.
            this.import.Enabled = this.templateList.SelectedIndex >= 0;
        }

        private void addFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Bitmaps (*.bmp)|*.bmp|All files (*.*)|*.*";
                dialog.Multiselect = true;

                // AddRange appends, so repeated picks go after earlier ones and may repeat a file;
                // the list order is the order handed to the importer.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.fileList.Items.AddRange(dialog.FileNames);
            }
        }

        private void clearFiles_Click(object sender, EventArgs e)
        {
            this.fileList.Items.Clear();
        }

        private void import_Click(object sender, EventArgs e)
        {
            this.files = new string[this.fileList.Items.Count];
            this.fileList.Items.CopyTo(this.files, 0);
            this.templateID = ((BmpImport)this.templateList.SelectedItem).ID;
            this.map = (MapInfo)this.mapList.SelectedItem;
            // Stays disabled until overall_DoWork re-enables it, so a second import cannot start
            // while one runs.
            this.import.Enabled = false;
            this.log.Clear();
            this.overall.Start();
        }

        private bool overall_DoWork()
        {
            ImportErrorState state = this.importer.Import(this.files, this.templateID, this.overall, this.progress, Core.Settings.CurrentWorkspace, this.map);

            this.WriteLine("Import: {0}", state);
            // BeginInvoke queues the re-enable on the form's UI thread instead of touching the
            // button from the thread running DoWork.
            this.BeginInvoke(new MethodInvoker(() => this.import.Enabled = true));
            return false;
        }

        #endregion

        #region ILogger

        public void Write(string format, params object[] args)
        {
            // A template's message is text, not a format, and may be missing.
            this.Append(args.Length > 0 ? String.Format(format, args) : format ?? String.Empty);
        }

        public void WriteLine()
        {
            this.Append(Environment.NewLine);
        }

        public void WriteLine(string format, params object[] args)
        {
            this.Write(format, args);
            this.WriteLine();
        }

        private void Append(string text)
        {
            // Posted calls run in the order they were queued, so lines written by the worker keep
            // their order in the log.
            if (this.InvokeRequired)
                this.BeginInvoke(new Action<string>(this.Append), text);
            else
                this.log.AppendText(text);
        }

        #endregion
    }
}
