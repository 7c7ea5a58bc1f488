using ComponentFactory.Krypton.Toolkit;

namespace Genesis
{
    partial class ForumLogin
    {
        private KryptonLabel prompt;
        private ForumUserOptions forumUser;
        private KryptonButton save;
        private KryptonButton skip;

        private void InitializeComponent()
        {
            this.prompt = new KryptonLabel();
            this.forumUser = new ForumUserOptions();
            this.save = new KryptonButton();
            this.skip = new KryptonButton();
            this.SuspendLayout();
            // 
            // prompt
            // 
            this.prompt.AutoSize = false;
            this.prompt.Location = new System.Drawing.Point(12, 12);
            this.prompt.Name = "prompt";
            this.prompt.Size = new System.Drawing.Size(340, 36);
            this.prompt.Text = "Enter your forum name and password, then press Update ID to link Genesis 2 to your forum account.";
            // 
            // forumUser
            // 
            this.forumUser.Location = new System.Drawing.Point(12, 52);
            this.forumUser.Name = "forumUser";
            this.forumUser.Size = new System.Drawing.Size(340, 258);
            this.forumUser.TabIndex = 0;
            // 
            // save
            // 
            this.save.ButtonStyle = ButtonStyle.Standalone;
            this.save.Location = new System.Drawing.Point(196, 174);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(75, 26);
            this.save.TabIndex = 1;
            this.save.Text = "Save";
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // skip
            // 
            this.skip.ButtonStyle = ButtonStyle.Standalone;
            this.skip.Location = new System.Drawing.Point(277, 174);
            this.skip.Name = "skip";
            this.skip.Size = new System.Drawing.Size(75, 26);
            this.skip.TabIndex = 2;
            this.skip.Text = "Skip";
            this.skip.Click += new System.EventHandler(this.skip_Click);
            // 
            // ForumLogin
            // 
            this.ClientSize = new System.Drawing.Size(364, 210);
            this.Controls.Add(this.save);
            this.Controls.Add(this.skip);
            this.Controls.Add(this.prompt);
            this.Controls.Add(this.forumUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ForumLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Genesis 2 Forum Login";
            this.ResumeLayout(false);
        }
    }
}
