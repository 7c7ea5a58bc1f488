using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Genesis.Web.Services;

namespace Genesis
{
    /// <summary>
    /// Fetches the service's newer core data and writes it into G2CoreDB, showing each step.
    /// </summary>
    public partial class UpdateDatabase : KryptonForm
    {
        #region Constructors

        public UpdateDatabase()
        {
            this.InitializeComponent();
            this.progress.DoWork += new ThreadProgressBar.ProgressEventHandler(this.DoWork);
        }

        #endregion

        #region Methods

        private void UpdateDatabase_Shown(object sender, EventArgs e)
        {
            this.progress.Start();
        }

        /// <summary>
        /// Runs on the progress bar's worker; the data sets store what they are given through
        /// their own Update.
        /// </summary>
        private bool DoWork()
        {
            GenesisServiceClient client = new GenesisServiceClient();

            try
            {
                this.Report("Checking the versions...", 0);
                DatabaseVersionResponse versions = Request<DatabaseVersionResponse>(client, new DatabaseVersionRequest());

                this.Report("Updating the registry...", 1);
                Registry.Load(Manager.G2CoreDB).Update(Request<RegistryResponse>(client, new RegistryRequest()));

                this.Report("Updating the patterns...", 2);
                XmlGenesis.Load<Patterns>(Manager.G2CoreDB, Manager.G2CoreDB.DefaultGenericPattern).Update(versions.Patterns, Request<PatternResponse>(client, new PatternRequest()));

                this.Report("Updating the altitude tables...", 3);
                XmlGenesis.Load<AltitudeTable>(Manager.G2CoreDB, Manager.G2CoreDB.DefaultAltitude).Update(versions.AltitudeTables, Request<AltitudeTablesResponse>(client, new AltitudeTablesRequest()));

                this.Report("Updating the altitude colours...", 4);
                XmlGenesis.Load<Altitudes>(Manager.G2CoreDB, "Altitudes").Update(versions.AltitudeColors, Request<AltitudeColorsResponse>(client, new AltitudeColorsRequest()));

                client.Close();

                // The altitude lookup follows the user's altitudes, which may inherit the new ones.
                Altitudes.Load(Manager.G2DB);
                this.Report("The core database is up to date.", 5);
            }
            catch (Exception e)
            {
                client.Abort();
                this.Report("The update failed: " + e.Message, 0);
            }

            this.Invoke(new MethodInvoker(() => this.close.Enabled = true));
            return false;
        }

        private void Report(string text, int step)
        {
            this.Invoke(new MethodInvoker(() => this.status.Text = text));
            this.progress.ReportProgress(step, 5);
        }

        /// <summary>
        /// The service's answer, or an exception with the message of an error response.
        /// </summary>
        private static T Request<T>(GenesisServiceClient client, ServiceRequest request) where T : ServiceResponse
        {
            ServiceResponse response = client.Request(request);

            if (response is ErrorResponse)
                throw new InvalidOperationException(response.Message);

            return (T)response;
        }

        private void close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
