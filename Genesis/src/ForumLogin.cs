using System;

namespace Genesis
{
    /// <summary>
    /// The first-start prompt for the forum account: its page asks the service for the unique ID,
    /// Save stores the account in the settings as the Forum User options do, Skip leaves it unset.
    /// </summary>
    public partial class ForumLogin : BaseForm
    {
        #region Constructors

        public ForumLogin()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void save_Click(object sender, EventArgs e)
        {
            this.forumUser.SaveOptions();
            Core.Settings.Save();
            this.Close();
        }

        private void skip_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
