namespace Genesis
{
    internal partial class AboutGenesis
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator _Tabs;
        private ComponentFactory.Krypton.Navigator.KryptonPage _AboutPage;
        private System.Windows.Forms.Label _OSInfo;
        private ComponentFactory.Krypton.Navigator.KryptonPage _CreditsPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage _LicensePage;
        private ComponentFactory.Krypton.Navigator.KryptonPage _HistoryPage;
        private System.Windows.Forms.PictureBox _GenesisScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox _CreditsRTB;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox _LicenseRTB;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox _HistoryRTB;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutGenesis));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._Tabs = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._AboutPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._GenesisScreen = new System.Windows.Forms.PictureBox();
            this._CreditsPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._CreditsRTB = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this._LicensePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._LicenseRTB = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this._HistoryPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._HistoryRTB = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this._OSInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Tabs)).BeginInit();
            this._Tabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AboutPage)).BeginInit();
            this._AboutPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GenesisScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CreditsPage)).BeginInit();
            this._CreditsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._LicensePage)).BeginInit();
            this._LicensePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HistoryPage)).BeginInit();
            this._HistoryPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.18182F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.81818F));
            this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.okButton, 2, 1);
            this.tableLayoutPanel.Controls.Add(this._Tabs, 1, 0);
            this.tableLayoutPanel.Controls.Add(this._OSInfo, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(9, 9);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 306F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(602, 343);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.Image = global::Genesis.Data.Properties.Resources.ABOUTSIDE;
            this.logoPictureBox.Location = new System.Drawing.Point(3, 3);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(121, 300);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 12;
            this.logoPictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.okButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(472, 312);
            this.okButton.Name = "okButton";
            this.okButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.okButton.Size = new System.Drawing.Size(107, 25);
            this.okButton.TabIndex = 24;
            this.okButton.Text = "&OK";
            this.okButton.Values.ExtraText = "";
            this.okButton.Values.Image = null;
            this.okButton.Values.ImageStates.ImageCheckedNormal = null;
            this.okButton.Values.ImageStates.ImageCheckedPressed = null;
            this.okButton.Values.ImageStates.ImageCheckedTracking = null;
            this.okButton.Values.Text = "&OK";
            // 
            // _Tabs
            // 
            this._Tabs.Button.CloseButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._Tabs.Button.CloseButton.ExtraText = "";
            this._Tabs.Button.CloseButton.Image = null;
            this._Tabs.Button.CloseButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this._Tabs.Button.CloseButton.Text = "";
            this._Tabs.Button.CloseButton.UniqueName = "FE7D0C7862E74709FE7D0C7862E74709";
            this._Tabs.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this._Tabs.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._Tabs.Button.ContextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._Tabs.Button.ContextButton.ExtraText = "";
            this._Tabs.Button.ContextButton.Image = null;
            this._Tabs.Button.ContextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this._Tabs.Button.ContextButton.Text = "";
            this._Tabs.Button.ContextButton.UniqueName = "813E219098DE4C5C813E219098DE4C5C";
            this._Tabs.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this._Tabs.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._Tabs.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._Tabs.Button.NextButton.ExtraText = "";
            this._Tabs.Button.NextButton.Image = null;
            this._Tabs.Button.NextButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this._Tabs.Button.NextButton.Text = "";
            this._Tabs.Button.NextButton.UniqueName = "50CBC208860E455350CBC208860E4553";
            this._Tabs.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Inherit;
            this._Tabs.Button.PreviousButton.ExtraText = "";
            this._Tabs.Button.PreviousButton.Image = null;
            this._Tabs.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Inherit;
            this._Tabs.Button.PreviousButton.Text = "";
            this._Tabs.Button.PreviousButton.UniqueName = "E069D088C5E144AAE069D088C5E144AA";
            this.tableLayoutPanel.SetColumnSpan(this._Tabs, 2);
            this._Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Tabs.Header.HeaderValuesPrimary.Description = "";
            this._Tabs.Header.HeaderValuesPrimary.Heading = "(Empty)";
            this._Tabs.Header.HeaderValuesPrimary.Image = null;
            this._Tabs.Header.HeaderValuesSecondary.Description = "";
            this._Tabs.Header.HeaderValuesSecondary.Heading = " ";
            this._Tabs.Header.HeaderValuesSecondary.Image = null;
            this._Tabs.Location = new System.Drawing.Point(130, 3);
            this._Tabs.Name = "_Tabs";
            this._Tabs.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOutside;
            this._Tabs.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._AboutPage,
            this._CreditsPage,
            this._LicensePage,
            this._HistoryPage});
            this._Tabs.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this._Tabs.SelectedIndex = 0;
            this._Tabs.Size = new System.Drawing.Size(469, 300);
            this._Tabs.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._Tabs.TabIndex = 25;
            // 
            // _AboutPage
            // 
            this._AboutPage.Controls.Add(this._GenesisScreen);
            this._AboutPage.LastVisibleSet = true;
            this._AboutPage.MinimumSize = new System.Drawing.Size(50, 50);
            this._AboutPage.Name = "_AboutPage";
            this._AboutPage.Padding = new System.Windows.Forms.Padding(3);
            this._AboutPage.Size = new System.Drawing.Size(467, 271);
            this._AboutPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._AboutPage.Text = "About";
            this._AboutPage.ToolTipTitle = "Page ToolTip";
            this._AboutPage.UniqueName = "D032F672B431447DD032F672B431447D";
            // 
            // _GenesisScreen
            // 
            this._GenesisScreen.BackColor = System.Drawing.Color.Black;
            this._GenesisScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._GenesisScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GenesisScreen.Location = new System.Drawing.Point(3, 3);
            this._GenesisScreen.Name = "_GenesisScreen";
            this._GenesisScreen.Size = new System.Drawing.Size(461, 265);
            this._GenesisScreen.TabIndex = 0;
            this._GenesisScreen.TabStop = false;
            this._GenesisScreen.Paint += new System.Windows.Forms.PaintEventHandler(this._GenesisScreen_Paint);
            // 
            // _CreditsPage
            // 
            this._CreditsPage.Controls.Add(this._CreditsRTB);
            this._CreditsPage.LastVisibleSet = true;
            this._CreditsPage.MinimumSize = new System.Drawing.Size(50, 50);
            this._CreditsPage.Name = "_CreditsPage";
            this._CreditsPage.Size = new System.Drawing.Size(467, 210);
            this._CreditsPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._CreditsPage.Text = "Credits";
            this._CreditsPage.ToolTipTitle = "Page ToolTip";
            this._CreditsPage.UniqueName = "E4210A4BCCF34B62E4210A4BCCF34B62";
            // 
            // _CreditsRTB
            // 
            this._CreditsRTB.BackColor = System.Drawing.SystemColors.Window;
            this._CreditsRTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this._CreditsRTB.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CreditsRTB.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this._CreditsRTB.Location = new System.Drawing.Point(0, 0);
            this._CreditsRTB.Name = "_CreditsRTB";
            this._CreditsRTB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this._CreditsRTB.ReadOnly = true;
            this._CreditsRTB.RightMargin = 425;
            this._CreditsRTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this._CreditsRTB.Size = new System.Drawing.Size(467, 210);
            this._CreditsRTB.TabIndex = 0;
            this._CreditsRTB.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this._CreditsRTB_LinkClicked);
            // 
            // _LicensePage
            // 
            this._LicensePage.Controls.Add(this._LicenseRTB);
            this._LicensePage.LastVisibleSet = true;
            this._LicensePage.MinimumSize = new System.Drawing.Size(50, 50);
            this._LicensePage.Name = "_LicensePage";
            this._LicensePage.Size = new System.Drawing.Size(467, 210);
            this._LicensePage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._LicensePage.Text = "License";
            this._LicensePage.ToolTipTitle = "Page ToolTip";
            this._LicensePage.UniqueName = "E2FDDD7D21AC4703E2FDDD7D21AC4703";
            // 
            // _LicenseRTB
            // 
            this._LicenseRTB.BackColor = System.Drawing.SystemColors.Window;
            this._LicenseRTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LicenseRTB.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._LicenseRTB.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this._LicenseRTB.Location = new System.Drawing.Point(0, 0);
            this._LicenseRTB.Name = "_LicenseRTB";
            this._LicenseRTB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this._LicenseRTB.ReadOnly = true;
            this._LicenseRTB.RightMargin = 425;
            this._LicenseRTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this._LicenseRTB.Size = new System.Drawing.Size(467, 210);
            this._LicenseRTB.TabIndex = 0;
            // 
            // _HistoryPage
            // 
            this._HistoryPage.Controls.Add(this._HistoryRTB);
            this._HistoryPage.LastVisibleSet = true;
            this._HistoryPage.MinimumSize = new System.Drawing.Size(50, 50);
            this._HistoryPage.Name = "_HistoryPage";
            this._HistoryPage.Size = new System.Drawing.Size(467, 210);
            this._HistoryPage.StateCommon.Metrics.PageButtonSpecPadding = new System.Windows.Forms.Padding(-1);
            this._HistoryPage.Text = "History";
            this._HistoryPage.ToolTipTitle = "Page ToolTip";
            this._HistoryPage.UniqueName = "56C548A5555A4F6656C548A5555A4F66";
            // 
            // _HistoryRTB
            // 
            this._HistoryRTB.BackColor = System.Drawing.SystemColors.Window;
            this._HistoryRTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HistoryRTB.Font = new System.Drawing.Font("Courier New", 8.25F);
            this._HistoryRTB.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this._HistoryRTB.Location = new System.Drawing.Point(0, 0);
            this._HistoryRTB.Name = "_HistoryRTB";
            this._HistoryRTB.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this._HistoryRTB.ReadOnly = true;
            this._HistoryRTB.RightMargin = 425;
            this._HistoryRTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this._HistoryRTB.Size = new System.Drawing.Size(467, 210);
            this._HistoryRTB.TabIndex = 0;
            // 
            // _OSInfo
            // 
            this.tableLayoutPanel.SetColumnSpan(this._OSInfo, 2);
            this._OSInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._OSInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._OSInfo.ForeColor = System.Drawing.Color.White;
            this._OSInfo.Location = new System.Drawing.Point(5, 311);
            this._OSInfo.Margin = new System.Windows.Forms.Padding(5);
            this._OSInfo.Name = "_OSInfo";
            this._OSInfo.Size = new System.Drawing.Size(440, 27);
            this._OSInfo.TabIndex = 26;
            this._OSInfo.Text = "Windows Vista (Build 6000)\r\nMemory Avaiable to Windows: 000,000,000 KB";
            // 
            // AboutGenesis
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(108)))), ((int)(((byte)(135)))));
            this.ClientSize = new System.Drawing.Size(620, 361);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutGenesis";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Genesis 2";
            this.Load += new System.EventHandler(this.AboutGenesis_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Tabs)).EndInit();
            this._Tabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._AboutPage)).EndInit();
            this._AboutPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GenesisScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CreditsPage)).EndInit();
            this._CreditsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._LicensePage)).EndInit();
            this._LicensePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HistoryPage)).EndInit();
            this._HistoryPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
