using System;
using System.Drawing;

namespace Genesis
{
    /// <summary>
    /// Picks a colour by its red, green and blue values, starting from the colour it is given;
    /// the sample beside them shows the colour as it is set.
    /// </summary>
    public partial class AdobeColorPicker : BaseForm
    {
        #region Properties

        /// <summary>
        /// The colour of the red, green and blue values shown.
        /// </summary>
        public Color PrimaryColor
        {
            get { return Color.FromArgb((int)this.red.Value, (int)this.green.Value, (int)this.blue.Value); }
        }

        #endregion

        #region Constructors

        public AdobeColorPicker(Color color)
        {
            this.InitializeComponent();
            this.red.Value = color.R;
            this.green.Value = color.G;
            this.blue.Value = color.B;
            this.sample.BackColor = this.PrimaryColor;
        }

        #endregion

        #region Methods

        private void AdobeColorPicker_Load(object sender, EventArgs e)
        {
            Config.UseDefaultStyle(this);
        }

        private void value_ValueChanged(object sender, EventArgs e)
        {
            this.sample.BackColor = this.PrimaryColor;
        }

        #endregion
    }
}
