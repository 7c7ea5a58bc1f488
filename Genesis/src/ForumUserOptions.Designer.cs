namespace Genesis
{
    partial class ForumUserOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.usernameBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.passwordBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.updateIDButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.guidLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.uniqueIDBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(71, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "User Name";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "User Name";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(29, 29);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(62, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Text = "Password";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Password";
            // 
            // usernameBox
            // 
            this.usernameBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.usernameBox.Location = new System.Drawing.Point(97, 3);
            this.usernameBox.Name = "usernameBox";
            this.usernameBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.usernameBox.Size = new System.Drawing.Size(240, 20);
            this.usernameBox.TabIndex = 2;
            // 
            // passwordBox
            // 
            this.passwordBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.passwordBox.Location = new System.Drawing.Point(97, 29);
            this.passwordBox.MaxLength = 32;
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.passwordBox.PasswordChar = '●';
            this.passwordBox.Size = new System.Drawing.Size(240, 20);
            this.passwordBox.TabIndex = 3;
            // 
            // updateIDButton
            // 
            this.updateIDButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.updateIDButton.Location = new System.Drawing.Point(3, 55);
            this.updateIDButton.Name = "updateIDButton";
            this.updateIDButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.updateIDButton.Size = new System.Drawing.Size(334, 25);
            this.updateIDButton.TabIndex = 4;
            this.updateIDButton.Text = "Update ID";
            this.updateIDButton.Values.ExtraText = "";
            this.updateIDButton.Values.Image = null;
            this.updateIDButton.Values.ImageStates.ImageCheckedNormal = null;
            this.updateIDButton.Values.ImageStates.ImageCheckedPressed = null;
            this.updateIDButton.Values.ImageStates.ImageCheckedTracking = null;
            this.updateIDButton.Values.Text = "Update ID";
            this.updateIDButton.Click += new System.EventHandler(this.updateIDButton_Click);
            // 
            // guidLabel
            // 
            this.guidLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.guidLabel.Location = new System.Drawing.Point(26, 86);
            this.guidLabel.Name = "guidLabel";
            this.guidLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.guidLabel.Size = new System.Drawing.Size(65, 20);
            this.guidLabel.TabIndex = 5;
            this.guidLabel.Text = "Unique ID";
            this.guidLabel.Values.ExtraText = "";
            this.guidLabel.Values.Image = null;
            this.guidLabel.Values.Text = "Unique ID";
            // 
            // uniqueIDBox
            // 
            this.uniqueIDBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.uniqueIDBox.Location = new System.Drawing.Point(97, 86);
            this.uniqueIDBox.Name = "uniqueIDBox";
            this.uniqueIDBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.uniqueIDBox.ReadOnly = true;
            this.uniqueIDBox.Size = new System.Drawing.Size(240, 20);
            this.uniqueIDBox.TabIndex = 6;
            // 
            // ForumUserOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.uniqueIDBox);
            this.Controls.Add(this.guidLabel);
            this.Controls.Add(this.updateIDButton);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.usernameBox);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Name = "ForumUserOptions";
            this.Size = new System.Drawing.Size(340, 258);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox usernameBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox passwordBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton updateIDButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel guidLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox uniqueIDBox;

    }
}
