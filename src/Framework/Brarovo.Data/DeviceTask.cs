using System;

namespace Brarovo.Data
{
    /// <summary>A task that the server forwards to the agent that owns the device.</summary>
    public abstract class DeviceTask
    {
        protected DeviceTask(bool isSync, Guid taskId, Guid deviceId)
        {
            IsSync = isSync;
            TaskId = taskId;
            DeviceId = deviceId;
        }

        /// <summary>The caller waits for the device's answer.</summary>
        public bool IsSync { get; }

        public Guid TaskId { get; }

        public Guid DeviceId { get; }
    }
}
