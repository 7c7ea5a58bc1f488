/*
 * Base Windows Forms user control for option pages: LoadOptions, SaveOptions and Clear are empty
 * virtual hooks for derived pages to override. HasLoaded and IsLoading expose two internal flags
 * that code in the same assembly may set, since nothing here changes them. The designer setup
 * hooks a resize handler that keeps the width fixed and the height above a floor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    public class OptionControl : UserControl
    {
        #region Properties (2)
        public bool HasLoaded
        {
            get { return hasLoaded; }
        }

        public bool IsLoading
        {
            get { return isLoading; }
        }
        #endregion

        #region Variables (3)
        internal bool hasLoaded = false;
        internal bool isLoading = false;
        private IContainer components;
        #endregion

        #region Constructor (1)
        public OptionControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods (6)

        protected internal virtual void LoadOptions()
        {

        }

        public virtual void SaveOptions()
        {

        }

        public virtual void Clear()
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(99, 108, 135);

            this.DoubleBuffered = true;
            this.Name = "OptionControl";
            this.Size = new System.Drawing.Size(340, 290);
            this.Resize += new System.EventHandler(this.OptionControl_Resize);
            this.ResumeLayout(false);
        }

        private void OptionControl_Resize(object sender, System.EventArgs e)
        {
            int h = this.Size.Height;
            // A resize to 500 by 200 becomes 340 by 258, while a resize to 500 by 400 becomes 340
            // by 400.
            if (h < 258)
                h = 258;
            this.Size = new Size(340, h);
        }
        #endregion

        #endregion
    }
}
