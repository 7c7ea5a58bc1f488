using System;
using Genesis.Drawing;

namespace Genesis
{
    /// <summary>
    /// Shows the land art in an art viewer and returns the art picked in it.
    /// </summary>
    public partial class ArtViewerDialog : BaseForm
    {
        #region Properties

        /// <summary>
        /// The art ID selected in the viewer; setting an ID the viewer does not hold leaves the
        /// selection as it was.
        /// </summary>
        public int SelectedArtID
        {
            get { return this.artViewer.ArtViewer.SelectedArtIndex; }
            set { this.artViewer.ArtViewer.SelectedArtIndex = value; }
        }

        #endregion

        #region Constructors

        public ArtViewerDialog()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void ArtViewerDialog_Load(object sender, EventArgs e)
        {
            Config.UseDefaultStyle(this);
        }

        #endregion
    }
}
