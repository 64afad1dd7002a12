/*
 * Exposes a BackgroundWorker's pending-cancellation flag to task code through
 * IBackgroundTaskContext, so tasks can poll for cancellation without touching the worker.
 */
using System.ComponentModel;
using Brarovo.UI.Common;

namespace BackApi.Core.BackgroundTask
{
    internal class BackgroundTaskContext : IBackgroundTaskContext
    {
        private readonly BackgroundWorker worker;

        public BackgroundTaskContext(BackgroundWorker worker)
        {
            this.worker = worker;
        }

        public bool IsCancellationRequested => worker.CancellationPending;
    }
}
