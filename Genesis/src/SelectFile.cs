using System;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// Lists the documents of T's table (named by its Database attribute) by name; SelectedItem is
    /// the document picked, loaded once the dialog closes with OK.
    /// </summary>
    public partial class SelectFile<T> : BaseForm where T : XmlGenesis
    {
        #region Variables

        private T selectedItem;

        #endregion

        #region Properties

        /// <summary>
        /// The loaded document; null when none was picked.
        /// </summary>
        public T SelectedItem
        {
            get { return this.selectedItem; }
        }

        #endregion

        #region Constructors

        public SelectFile()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void SelectFile_Load(object sender, EventArgs e)
        {
            this.fileList.ListBox.DoubleClick += new EventHandler(this.fileList_DoubleClick);
            Config.UseDefaultStyle(this);

            string[] names = XmlGenesis.GetNames(typeof(T));

            foreach (GuidEntry entry in Manager.G2DB.Find(names[0], names[1]).Entries)
                this.fileList.Items.Add(entry);
        }

        private void fileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.select.Enabled = this.fileList.SelectedIndex >= 0;
        }

        private void fileList_DoubleClick(object sender, EventArgs e)
        {
            if (this.fileList.SelectedIndex >= 0)
                this.DialogResult = DialogResult.OK;
        }

        private void SelectFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            GuidEntry entry = this.fileList.SelectedItem as GuidEntry;

            if (this.DialogResult == DialogResult.OK && entry != null)
                this.selectedItem = XmlGenesis.Load<T>(Manager.G2DB, entry.Guid.ToGuid());
        }

        #endregion
    }
}
