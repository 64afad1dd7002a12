using System.ComponentModel;
using Brarovo.UI.Common;

namespace BackApi.Core.BackgroundTask
{
    /// <summary>The run of a background task: the worker the user's Cancel stops.</summary>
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
