using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;
using Microsoft.Win32;
using Genesis.Data;
using Genesis.Properties;
using DataResources = Genesis.Data.Properties.Resources;

namespace Genesis
{
    internal partial class AboutGenesis : BaseForm
    {
        /// <summary>
        /// Pool of splash backgrounds; the load handler indexes it by its own length, so adding a
        /// bitmap here widens the choice.
        /// </summary>
        readonly private Bitmap[] AboutBG = new Bitmap[] { DataResources.ABOUTG, DataResources.ABOUTG2, DataResources.ABOUTG3, DataResources.ABOUTG4, DataResources.ABOUTG5, DataResources.ABOUTG6, DataResources.ABOUTG7, DataResources.ABOUTG8, DataResources.ABOUTG9 };

        public AboutGenesis()
        {
            InitializeComponent();
        }

        private void _GenesisScreen_Paint(object sender, PaintEventArgs e)
        {
            // Subtracting the version text's width plus 20 from the box width right-aligns the
            // version with a 20-pixel margin, 24 pixels above the bottom edge.
            Core.Version.DrawVersion(_GenesisScreen.Width - Core.Version.LengthOfVersion(AdvanceVersion.VersionFormat.Full) - 20, _GenesisScreen.Bottom - 24, _GenesisScreen.Bottom, e.Graphics, AdvanceVersion.VersionFormat.Full, false);

            using (Font font = new Font("Arial", 9, FontStyle.Bold))
                e.Graphics.DrawString("© 2006-2009 (RenteBex) Elrilix Studios", font, Brushes.White, 1, _GenesisScreen.Bottom - 20);
        }

        private void AboutGenesis_Load(object sender, EventArgs e)
        {
            // Dividing by 1024.0 and formatting with N0 turns 2,147,483,648 into "2,097,152" with
            // group separators.
            _OSInfo.Text = (string.Format("{0} (Build {1})\nMemory Avaiable to Windows: {2:N0} KB",
                OSInfo.Platform,
                Environment.OSVersion.Version.Build,
                (OSInfo.AvailPhys / 1024.0)
                ));

            _GenesisScreen.BackgroundImage = AboutBG[Utility.Random(AboutBG.Length)];

            // Each tab is filled only when its stream opens; a failed one leaves that tab as
            // designed.
            Stream stream = OpenStream(Resources.LICENSE);

            if (stream != null)
            {
                _LicenseRTB.LoadFile(stream, RichTextBoxStreamType.RichText);
                stream.Close();
            }

            stream = OpenStream(Resources.CREDITS);

            if (stream != null)
            {
                _CreditsRTB.LoadFile(stream, RichTextBoxStreamType.RichText);
                stream.Close();
            }

            stream = OpenStream(Resources.CHANGELOG);

            if (stream != null)
            {
                _HistoryRTB.LoadFile(stream, RichTextBoxStreamType.RichText);
                stream.Close();
            }
        }

        private Stream OpenStream(byte[] buffer)
        {
            // A null buffer throws on Length; the catch turns that into a null return, which the
            // caller skips.
            try { return new MemoryStream(buffer, 0, buffer.Length); }
            catch { return null; }
        }

        private void _CreditsRTB_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Utility.LaunchBrowser(e.LinkText);
        }
    }
}
