/*
 * Lets the user edit forum credentials kept in Manager.Settings.Options and fetch a unique ID from
 * the Genesis web service. LoadOptions fills the boxes from the stored options, and SaveOptions
 * writes them back, encrypting the password with a salt stored beside it. The update button sends
 * the typed name and password as a UserCheckRequest and shows any returned Guid in the read-only
 * ID box.
 */
using System;
using System.Windows.Forms;
using Genesis.Web.Services;
using Genesis.Crypto;

namespace Genesis
{
    public partial class ForumUserOptions : OptionControl
    {
        public ForumUserOptions()
        {
            InitializeComponent();
        }

        protected override void LoadOptions()
        {
            usernameBox.Text = Manager.Settings.Options["ForumUserName"].Value;

            string salt = Manager.Settings.Options["ForumSalt"].Value;
            string password = Manager.Settings.Options["ForumPassword"].Value;

            // Decryption runs only when both the salt and the encrypted password are non-empty;
            // otherwise the password box keeps its current text.
            if (!string.IsNullOrEmpty(salt) && !string.IsNullOrEmpty(password))
                passwordBox.Text = password.Decrypt(salt, "ENCRYPTION_PASSPHRASE_PLACEHOLDER");

            uniqueIDBox.Text = Manager.Settings.Options["ForumUniqueID"].Value;
        }

        public override void SaveOptions()
        {
            Manager.Settings.Options["ForumUserName"].SetValue(usernameBox.Text);

            string salt = "";

            salt = Rav7.GenerateHash(salt, 128, true, HashType.SHA1);

            // The salt stored here must be the one used for encryption on the next line, because
            // LoadOptions decrypts with the stored salt.
            Manager.Settings.Options["ForumSalt"].SetValue(salt);
            Manager.Settings.Options["ForumPassword"].SetValue(passwordBox.Text.Encrypt(salt, "ENCRYPTION_PASSPHRASE_PLACEHOLDER"));

            Manager.Settings.Options["ForumUniqueID"].SetValue(uniqueIDBox.Text);
        }

        private void updateIDButton_Click(object sender, EventArgs e)
        {
            // Cleared first, so an error response or any unrecognised response type leaves the box
            // empty.
            uniqueIDBox.Text = null;

           var client = new GenesisServiceClient();

           try
           {
               var response = client.Request(new UserCheckRequest()
               {
                   Username = usernameBox.Text,
                   Password = passwordBox.Text
               });

               if (response is ErrorResponse)
               {
                   MessageBox.Show(response.Message, string.Format("{0}: Error Response", response.Status), MessageBoxButtons.OK, MessageBoxIcon.Error);

                   client.Close();
                   return;
               }

               if (response is GuidCodeResponse)
               {
                   uniqueIDBox.Text = (response as GuidCodeResponse).Guid;

                   MessageBox.Show("Unique ID was successfully updated.");
               }

               client.Close();
           }
           catch (Exception ex)
           {
               // After an exception the client is aborted rather than closed, and the box falls
               // back to the last saved ID.
               client.Abort();
               uniqueIDBox.Text = Manager.Settings.Options["ForumUniqueID"].Value;
               MessageBox.Show(ex.Message, "Update ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
        }
    }
}
