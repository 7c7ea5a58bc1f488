/*
 * Shows a crash-report dialog and can e-mail the report with the crash log attached. The caller
 * passes the log's path and the exception to the constructor. Load fills the read-only project
 * name from the current workspace and applies the style and palette. Send builds an HTML e-mail
 * from the project name and the user's text, attaches the log, sends it through Email.Send and
 * closes. Don't Send shows a message and closes without sending.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Net.Mail;

namespace Genesis
{
    /// <summary>
    /// The form has no control box, so Send and Don't Send are the only ways to close it. Both
    /// close it after a message.
    /// </summary>
    public class CrashForm : KryptonForm
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private KryptonLabel label1;
        private KryptonLabel label2;
        private KryptonTextBox projectName;
        private KryptonRichTextBox extraInfo;
        private KryptonButton sendNow;
        private KryptonButton dontSend;
        private KryptonManager kryptonManager1;
        private KryptonPalette kryptonPalette1;
        private Exception exception;
        /// <summary>
        /// Path of the crash log. It is read only when Send is clicked, as the e-mail attachment.
        /// </summary>
        private string filePath;

        #endregion

        #region Dispose

        /// <summary>
        /// Disposing components also releases the manager and palette, because both were created
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires both button clicks and the Load event, so the form does
        /// nothing without it. The layout is suspended until every property has been set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrashForm));
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.projectName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.extraInfo = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.sendNow = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dontSend = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            this.label1.Values.ExtraText = "";
            this.label1.Values.Image = null;
            this.label1.Values.Text = "Name";
            // 
            // label2
            // 
            this.label2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.AlternateControl;
            this.label2.Location = new System.Drawing.Point(4, 32);
            this.label2.Name = "label2";
            this.label2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.label2.Size = new System.Drawing.Size(275, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "What we're you doing before the crash occured?";
            this.label2.Values.ExtraText = "";
            this.label2.Values.Image = null;
            this.label2.Values.Text = "What we're you doing before the crash occured?";
            // 
            // projectName
            // 
            this.projectName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.projectName.Location = new System.Drawing.Point(53, 6);
            this.projectName.Name = "projectName";
            this.projectName.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.projectName.ReadOnly = true;
            this.projectName.Size = new System.Drawing.Size(313, 20);
            this.projectName.TabIndex = 2;
            // 
            // extraInfo
            // 
            this.extraInfo.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.extraInfo.Location = new System.Drawing.Point(4, 51);
            this.extraInfo.Name = "extraInfo";
            this.extraInfo.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.extraInfo.Size = new System.Drawing.Size(362, 152);
            this.extraInfo.TabIndex = 3;
            // 
            // sendNow
            // 
            this.sendNow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.sendNow.Location = new System.Drawing.Point(210, 209);
            this.sendNow.Name = "sendNow";
            this.sendNow.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.sendNow.Size = new System.Drawing.Size(75, 26);
            this.sendNow.TabIndex = 4;
            this.sendNow.Text = "Send";
            this.sendNow.Values.ExtraText = "";
            this.sendNow.Values.Image = null;
            this.sendNow.Values.ImageStates.ImageCheckedNormal = null;
            this.sendNow.Values.ImageStates.ImageCheckedPressed = null;
            this.sendNow.Values.ImageStates.ImageCheckedTracking = null;
            this.sendNow.Values.Text = "Send";
            this.sendNow.Click += new System.EventHandler(this.OnSendNow);
            // 
            // dontSend
            // 
            this.dontSend.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.dontSend.Location = new System.Drawing.Point(291, 209);
            this.dontSend.Name = "dontSend";
            this.dontSend.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.dontSend.Size = new System.Drawing.Size(75, 26);
            this.dontSend.TabIndex = 5;
            this.dontSend.Text = "Don\'t Send";
            this.dontSend.Values.ExtraText = "";
            this.dontSend.Values.Image = null;
            this.dontSend.Values.ImageStates.ImageCheckedNormal = null;
            this.dontSend.Values.ImageStates.ImageCheckedPressed = null;
            this.dontSend.Values.ImageStates.ImageCheckedTracking = null;
            this.dontSend.Values.Text = "Don\'t Send";
            this.dontSend.Click += new System.EventHandler(this.dontSend_Click);
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPalette = this.kryptonPalette1;
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.SparkleBlue;
            // 
            // kryptonPalette1
            // 
            this.kryptonPalette1.GridStyles.GridCommon.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridSheet;
            this.kryptonPalette1.GridStyles.GridCustom1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridSheet;
            this.kryptonPalette1.GridStyles.GridList.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridSheet;
            this.kryptonPalette1.GridStyles.GridSheet.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridSheet;
            // 
            // CrashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 239);
            this.ControlBox = false;
            this.Controls.Add(this.dontSend);
            this.Controls.Add(this.sendNow);
            this.Controls.Add(this.extraInfo);
            this.Controls.Add(this.projectName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CrashForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Genesis Crash Report";
            this.Load += new System.EventHandler(this.CrashForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Both fields are stored before the controls exist, which is safe because only SendEmail
        /// reads filePath, after the form is shown.
        /// </summary>
        public CrashForm(string filePath, Exception e)
        {
            this.filePath = filePath;
            this.exception = e;

            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void OnSendNow(object sender, EventArgs e)
        {
            // Disabled before sending so a second click can't start another report while this one
            // is sent.
            this.sendNow.Enabled = false;

            this.SendEmail();
        }

        private void SendEmail()
        {
            // IsBodyHtml is set so the <br /> and <b> tags in the body render. The recipients come
            // from Email.CrashAddresses.
            MailMessage email = new MailMessage("noreply@crash-reports.example", Email.CrashAddresses)
            {
                Subject = "Automated Genesis Crash Report",
                IsBodyHtml = true
            };

            string body = this.extraInfo.Text;

            // An empty description is replaced so the e-mail's answer section is never blank.
            if (body == "" || body == null)
                body = "No response...";

            // The Project line comes from projectName, which Load fills with the current
            // workspace's project.
            email.Body = String.Format("Automated Genesis Crash Report. See attachment for details.<br /><br />" +
                                       "Project: {0}<br /><br /><b>What we're you doing before the crash occured?</b><br />{1}",
                                       this.projectName.Text, body);

            // The crash log at filePath is attached as a file.
            email.Attachments.Add(new System.Net.Mail.Attachment(filePath));

            // Success and failure both close the form; failure only asks the user to report it by
            // hand.
            if (Email.Send(email) == true)
            {
                MessageBox.Show("The report has been sent to Jalvitor to debug and figure out what the crash was caused!",
                                        "Genesis Crash Report", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.Close();
            }
            else
            {
                MessageBox.Show("The report has failed to be sent, probably due to no internet connection.  Please when you get the chance, send this to the bug section of Genesis to better stable the program.",
                                        "Genesis Crash Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        /// <summary>
        /// kryptonPalette1 is the manager's global palette, so importing into it restyles every
        /// control whose PaletteMode is Global.
        /// </summary>
        private void CrashForm_Load(object sender, EventArgs e)
        {
            this.Icon = Genesis.Properties.Resources.Genesis2;

            Config.UseDefaultStyle(this);

            // projectName is read-only, so this project name reaches the e-mail unchanged.
            this.projectName.Text = Core.Settings.CurrentWorkspace.Project;
            this.kryptonPalette1.Import(Genesis.Properties.Resources.genesis2default);
        }

        /// <summary>
        /// Closes without building or sending an e-mail, so the log at filePath is never read here.
        /// </summary>
        private void dontSend_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Because you choose to not send, please when you get the chance, send this to the bug section of Genesis to better stable the program.",
                                    "Genesis Crash Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        #endregion
    }
}
