/*
 * Immutable base for device tasks: task id, device id and a sync flag, all passed in by subclasses
 * through the constructor.
 */
using System;

namespace Brarovo.Data
{
    public abstract class DeviceTask
    {
        protected DeviceTask(bool isSync, Guid taskId, Guid deviceId)
        {
            IsSync = isSync;
            TaskId = taskId;
            DeviceId = deviceId;
        }

        public bool IsSync { get; }

        public Guid TaskId { get; }

        public Guid DeviceId { get; }
    }
}
