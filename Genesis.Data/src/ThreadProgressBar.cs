using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Genesis
{
    /// <summary>
    /// A progress bar that runs its DoWork handler on a worker thread. The reporting methods may
    /// be called from that worker; the bar repaints on its own thread.
    /// </summary>
    public class ThreadProgressBar : Control
    {
        /// <summary>
        /// The work to run; returning true runs it again.
        /// </summary>
        public delegate bool ProgressEventHandler();

        #region Variables

        private int value;
        private int maximum = 100;
        private bool showPercent;
        private volatile ProgressState state = ProgressState.None;
        private volatile bool cancelled;
        private Thread worker;

        #endregion

        #region Events

        public event ProgressEventHandler DoWork;

        #endregion

        #region Properties

        public bool ShowPercent
        {
            get { return this.showPercent; }
            set { this.showPercent = value; this.Invalidate(); }
        }

        #endregion

        #region Constructors

        public ThreadProgressBar()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs DoWork on a new background thread.
        /// </summary>
        public void Start()
        {
            this.cancelled = false;
            this.state = ProgressState.Starting;
            this.SetProgress(0, 100);

            this.worker = new Thread(this.Run);
            this.worker.IsBackground = true;
            this.worker.Start();
        }

        private void Run()
        {
            bool again;

            do
            {
                this.state = ProgressState.Busy;
                again = this.DoWork != null && this.DoWork();
            }
            while ((again || this.state == ProgressState.RetryWork) && !this.cancelled);
        }

        /// <summary>
        /// Progress in percent.
        /// </summary>
        public void ReportProgress(int value)
        {
            this.SetProgress(value, 100);
        }

        public void ReportProgress(int value, int total)
        {
            this.SetProgress(value, total);
        }

        public void ReportCompleted()
        {
            this.state = ProgressState.Completed;
            this.SetProgress(this.maximum, this.maximum);
        }

        /// <summary>
        /// Stops the work from running again; the running pass ends by itself.
        /// </summary>
        public void Cancel()
        {
            this.cancelled = true;
            this.state = ProgressState.None;
        }

        /// <summary>
        /// Runs DoWork again once the current pass returns.
        /// </summary>
        public void Retry()
        {
            this.state = ProgressState.RetryWork;
            this.SetProgress(0, this.maximum);
        }

        /// <summary>
        /// Waits for the worker; returns at once when called from the worker itself.
        /// </summary>
        public void Join()
        {
            Thread thread = this.worker;

            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }

        private void SetProgress(int value, int total)
        {
            this.maximum = Math.Max(total, 1);
            this.value = value.Clamp(0, this.maximum);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.Invalidate));
            }
            else
            {
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = this.ClientRectangle;
            int width = (int)((long)(bounds.Width - 2) * this.value / this.maximum);

            e.Graphics.Clear(this.BackColor);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, 1, 1, width, bounds.Height - 2);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, bounds.Width - 1, bounds.Height - 1);

            if (this.showPercent)
            {
                TextRenderer.DrawText(e.Graphics, (this.value * 100 / this.maximum) + "%", this.Font, bounds, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            base.OnPaint(e);
        }

        #endregion
    }
}
