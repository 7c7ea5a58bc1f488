/*
 * Hosts a single StaticViewer docked to fill the control, so the viewer's size follows the
 * control's size; the Viewer property exposes that viewer to callers.
 */
using System.Windows.Forms;

namespace Genesis.Drawing
{
    /// <summary>
    /// Holds a StaticViewer filling the control.
    /// </summary>
    public class StaticViewerControl : UserControl
    {
        #region Variables

        private StaticViewer viewer;

        #endregion

        #region Properties

        public StaticViewer Viewer
        {
            get { return this.viewer; }
        }

        #endregion

        #region Constructors

        public StaticViewerControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The Fill dock resizes the viewer whenever this control is resized, and each resize makes
        /// the viewer run Calculate again.
        /// </summary>
        private void InitializeComponent()
        {
            this.viewer = new StaticViewer();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.Dock = DockStyle.Fill;
            this.viewer.Name = "viewer";
            // 
            // StaticViewerControl
            // 
            this.Controls.Add(this.viewer);
            this.Name = "StaticViewerControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
