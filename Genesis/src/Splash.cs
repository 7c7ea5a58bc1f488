/*
 * Shows a borderless splash window with a randomly chosen background, waits 1.5 seconds, then runs
 * startup work on a WorkerThread: an update check and, unless the user chooses to download an
 * update, Core.LoadData with this form passed in. Status text lives in one string field that
 * SendMessage replaces, AppendMessage extends and ClearMessage empties. Each of these marshals
 * onto the UI thread with Invoke when called from another thread, then invalidates so Splash_Paint
 * redraws the text. When the work completes, the OK button is shown, and the form closes at once
 * if exit was requested by Escape or by accepting the update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
namespace Genesis {
    public partial class Splash : BaseForm, ISplash {
        public bool IsProcessing;
        public bool IsExiting;
        private string message;
        private AdvanceFont font;
        private FadeDel fade;
        private Timer fadeTimer;
        private SendMessageDel sendMessage;
        private Timer splashTimer;
        private AppendMessageDel appendMessage;
        private ClearMessageDel clearMessage;
        private WorkerThread splashThread;
        private ProgressState state;
        private IContainer components;
        private PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton closeButton;
        /// <summary>
        /// Splash_Load picks one entry at random using SplashBG.Length, so a bitmap added here
        /// needs no other change.
        /// </summary>
        private readonly Bitmap[] SplashBG = new[] {
            Genesis.Data.Properties.Resources.SPLASH,
            Genesis.Data.Properties.Resources.SPLASH2,
            Genesis.Data.Properties.Resources.SPLASH3,
            Genesis.Data.Properties.Resources.SPLASH4,
            Genesis.Data.Properties.Resources.SPLASH5,
            Genesis.Data.Properties.Resources.SPLASH6,
            Genesis.Data.Properties.Resources.SPLASH7,
            Genesis.Data.Properties.Resources.SPLASH8,
            Genesis.Data.Properties.Resources.SPLASH9
        };
        public Splash() {
            this.InitializeComponent();
            // The container is created after InitializeComponent, and both timers are registered
            // in it so that Dispose(disposing) releases them.
            this.components = new System.ComponentModel.Container();
            this.splashThread = new WorkerThread();
            this.splashTimer = new System.Windows.Forms.Timer(components);
            this.fadeTimer = new System.Windows.Forms.Timer(components);
            this.splashThread.DoWork += new EventHandler<EventArgs>(this.DoWork);
            this.splashThread.Completed  += new EventHandler<EventArgs>(this.Completed);
            this.splashTimer.Interval = 1500;
            // splashTimer fires only once, because SplashTimer_Tick stops it on its first tick, so
            // the work begins about 1.5 s after Load.
            this.splashTimer.Tick += new EventHandler(this.SplashTimer_Tick);
            this.fadeTimer.Interval = 10;
            this.fadeTimer.Tick += new EventHandler(this.FadeTimer_Tick);
            this.FormClosed += new FormClosedEventHandler(this.Splash_FormClosed);
            this.message = "Loading...";
        }
        private void Splash_Load(object sender, EventArgs e) {
            this.font = new AdvanceFont(14, System.Drawing.FontStyle.Regular);
            this.BackgroundImage = SplashBG[Utility.Random(SplashBG.Length)];
            this.Show();
            this.Focus();
            // Setting TopMost to true and then false raises the window above others once without
            // keeping it pinned on top.
            this.TopMost = true;
            this.TopMost = false;
            this.splashTimer.Start();
        }
        public ProgressState State { get { return this.state; } }
        public void ClearMessage() {
            // For cross-thread callers the delegate is created once and cached. Invoke blocks
            // until the UI thread has rerun this method, which then takes the else branch.
            if (this.InvokeRequired) {
                if (this.clearMessage == null)
                    this.clearMessage = new ClearMessageDel(this.ClearMessage);
                this.Invoke(this.clearMessage);
            }
            else {
                this.message = "";
                this.Invalidate();
            }
        }
        public void AppendMessage(string text) {
            if (this.InvokeRequired) {
                if (this.appendMessage == null)
                    this.appendMessage = new AppendMessageDel(this.AppendMessage);
                this.Invoke(this.appendMessage, new object[] { text });
            }
            else {
                // After ClearMessage the text is empty, so appended text starts fresh rather than
                // following "Loading...".
                this.message = this.message + text;
                this.Invalidate();
            }
        }
        private void SplashTimer_Tick(object sender, EventArgs e) {
            this.Start();
            this.splashTimer.Stop();
        }
        private void DoWork(object sender, EventArgs e) {
            while (true) {
                if (this.State != ProgressState.Canceled) {
                    // The update check runs first. A Yes on the update prompt skips Core.LoadData
                    // and marks the form for exit, and either path ends with the state set to
                    // Completed.
                    this.SendMessage("Checking for Updates...");
                    if (Core.CheckForUpdates() && MessageBox.Show("There is an update for Genesis 2, would you like to go to the website to download it?", "Genesis 2 Update Notice", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        Utility.LaunchBrowser("http://updates.example/downloads.aspx?do=mostrecent");
                        this.IsExiting = true;
                        break;
                    }
                    Core.LoadData(this);
                    this.IsProcessing = false;
                    break;
                }
                this.state = ProgressState.Canceled;
            }
            this.state = ProgressState.Completed;
        }
        public void Fade(double amount) {
            if (this.InvokeRequired) {
                if (this.fade == null)
                    this.fade = new FadeDel(this.Fade);
                this.Invoke(this.fade, new object[] { amount });
            }
            else if (amount < 0) {
                this.Opacity = 0;
                this.fadeTimer.Stop();
                this.Close();
            }
            else
                this.Opacity = amount;
        }
        public void SendMessage(string text) {
            if (this.InvokeRequired) {
                if (this.sendMessage == null)
                    this.sendMessage = new SendMessageDel(this.SendMessage);
                this.Invoke(this.sendMessage, new object[] { text });
            }
            else {
                this.message = text;
                this.Invalidate();
            }
        }
        private void Completed(object sender, EventArgs e) {
            // The button is changed through Invoke so that its Visible property is set on the
            // thread that owns it.
            this.closeButton.Invoke(new MethodInvoker(() => this.closeButton.Visible = true));
            this.ClearMessage();
            // IsExiting is set by accepting the update in DoWork or by pressing Escape in
            // Splash_KeyUp.
            if (this.IsExiting)
                this.Close();
        }
        public void Retry() {
            this.state = ProgressState.Running;
        }
        private void Splash_FormClosed(object sender, FormClosedEventArgs e) {
            // Releases the font created in Splash_Load.
            this.font.Dispose();
        }
        public void Start() {
            // The guard prevents a second run while the worker is alive. The state goes to Waiting
            // before Begin.
            if (!this.splashThread.IsAlive) {
                this.state = ProgressState.Waiting;
                this.splashThread.Begin();
            }
        }
        private void FadeTimer_Tick(object sender, EventArgs e) {
            // Each 10 ms tick lowers opacity by 0.01, so a full fade from 1.0 takes about 100
            // ticks, roughly one second.
            this.Fade(this.Opacity - 0.01);
        }
        private void Splash_Paint(object sender, PaintEventArgs e) {
            StringFormat format = new StringFormat(StringFormat.GenericDefault);
            format.Alignment = StringAlignment.Far;
            format.LineAlignment = StringAlignment.Far;
            Core.Version.DrawVersion(5, 255, this.ClientRectangle.Bottom, e.Graphics, AdvanceVersion.VersionFormat.Full, false);
            SolidBrush brush = new SolidBrush(Color.FromArgb(240, Color.SeaShell));
            // The text is drawn right- and bottom-aligned inside the 698×44 box that starts at
            // (25,190). The brush and format are created on every paint and disposed at the end.
            if (this.message != null) {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                e.Graphics.DrawString(this.message, this.font.Font, brush, new Rectangle(25, 190, 698, 44), format);
            }
            brush.Dispose();
            format.Dispose();
        }
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e) {
            Core.DonateNow();
        }
        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
            this.closeButton.Enabled = false;
        }
        private void Splash_KeyUp(object sender, KeyEventArgs e) {
            // KeyPreview on the form lets Escape reach this handler even when the button has
            // focus. It only flags the exit, which takes effect when the work completes.
            if (e.KeyCode == Keys.Escape)
                this.IsExiting = true;
        }
    }
}
