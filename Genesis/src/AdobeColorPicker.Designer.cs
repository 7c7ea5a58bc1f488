using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class AdobeColorPicker
    {
        private Panel sample;
        private KryptonLabel redLabel;
        private KryptonLabel greenLabel;
        private KryptonLabel blueLabel;
        private KryptonNumericUpDown red;
        private KryptonNumericUpDown green;
        private KryptonNumericUpDown blue;
        private KryptonButton ok;
        private KryptonButton cancel;

        private void InitializeComponent()
        {
            this.sample = new Panel();
            this.redLabel = new KryptonLabel();
            this.greenLabel = new KryptonLabel();
            this.blueLabel = new KryptonLabel();
            this.red = new KryptonNumericUpDown();
            this.green = new KryptonNumericUpDown();
            this.blue = new KryptonNumericUpDown();
            this.ok = new KryptonButton();
            this.cancel = new KryptonButton();
            this.SuspendLayout();
            // 
            // sample
            // 
            this.sample.BorderStyle = BorderStyle.FixedSingle;
            this.sample.Location = new System.Drawing.Point(12, 12);
            this.sample.Name = "sample";
            this.sample.Size = new System.Drawing.Size(80, 76);
            // 
            // redLabel
            // 
            this.redLabel.Location = new System.Drawing.Point(104, 12);
            this.redLabel.Name = "redLabel";
            this.redLabel.Size = new System.Drawing.Size(40, 20);
            this.redLabel.Text = "Red";
            // 
            // greenLabel
            // 
            this.greenLabel.Location = new System.Drawing.Point(104, 40);
            this.greenLabel.Name = "greenLabel";
            this.greenLabel.Size = new System.Drawing.Size(40, 20);
            this.greenLabel.Text = "Green";
            // 
            // blueLabel
            // 
            this.blueLabel.Location = new System.Drawing.Point(104, 68);
            this.blueLabel.Name = "blueLabel";
            this.blueLabel.Size = new System.Drawing.Size(40, 20);
            this.blueLabel.Text = "Blue";
            // 
            // red
            // 
            this.red.Location = new System.Drawing.Point(150, 12);
            this.red.Maximum = 255;
            this.red.Name = "red";
            this.red.Size = new System.Drawing.Size(70, 22);
            this.red.TabIndex = 0;
            this.red.ValueChanged += new System.EventHandler(this.value_ValueChanged);
            // 
            // green
            // 
            this.green.Location = new System.Drawing.Point(150, 40);
            this.green.Maximum = 255;
            this.green.Name = "green";
            this.green.Size = new System.Drawing.Size(70, 22);
            this.green.TabIndex = 1;
            this.green.ValueChanged += new System.EventHandler(this.value_ValueChanged);
            // 
            // blue
            // 
            this.blue.Location = new System.Drawing.Point(150, 68);
            this.blue.Maximum = 255;
            this.blue.Name = "blue";
            this.blue.Size = new System.Drawing.Size(70, 22);
            this.blue.TabIndex = 2;
            this.blue.ValueChanged += new System.EventHandler(this.value_ValueChanged);
            // 
            // ok
            // 
            this.ok.ButtonStyle = ButtonStyle.Standalone;
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(64, 100);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 26);
            this.ok.TabIndex = 3;
            this.ok.Text = "OK";
            // 
            // cancel
            // 
            this.cancel.ButtonStyle = ButtonStyle.Standalone;
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(145, 100);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 26);
            this.cancel.TabIndex = 4;
            this.cancel.Text = "Cancel";
            // 
            // AdobeColorPicker
            // 
            this.AcceptButton = this.ok;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(232, 138);
            this.Controls.Add(this.sample);
            this.Controls.Add(this.redLabel);
            this.Controls.Add(this.greenLabel);
            this.Controls.Add(this.blueLabel);
            this.Controls.Add(this.red);
            this.Controls.Add(this.green);
            this.Controls.Add(this.blue);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AdobeColorPicker";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pick Color";
            this.Load += new System.EventHandler(this.AdobeColorPicker_Load);
            this.ResumeLayout(false);
        }
    }
}
