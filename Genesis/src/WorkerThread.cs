using System;
using System.Threading;

namespace Genesis
{
    /// <summary>
    /// Runs DoWork on a background thread, then raises Completed on the thread that called Begin
    /// (as BackgroundWorker does), or on the background thread when that one has no message loop.
    /// </summary>
    public class WorkerThread
    {
        #region Variables

        private Thread thread;
        private SynchronizationContext context;

        #endregion

        #region Events

        public event EventHandler<EventArgs> DoWork;
        public event EventHandler<EventArgs> Completed;

        #endregion

        #region Properties

        public bool IsAlive
        {
            get { return this.thread != null && this.thread.IsAlive; }
        }

        #endregion

        #region Methods

        public void Begin()
        {
            this.context = SynchronizationContext.Current;
            this.thread = new Thread(this.Run);
            this.thread.IsBackground = true;
            this.thread.Start();
        }

        private void Run()
        {
            if (this.DoWork != null)
                this.DoWork(this, EventArgs.Empty);

            if (this.context != null)
                this.context.Post(state => this.OnCompleted(), null);
            else
                this.OnCompleted();
        }

        private void OnCompleted()
        {
            if (this.Completed != null)
                this.Completed(this, EventArgs.Empty);
        }

        #endregion
    }
}
