/*
 * Adds nothing to DeviceTask beyond passing its constructor arguments through.
 */
using System;

namespace Brarovo.Data
{
    public class ClearPluTask : DeviceTask
    {
        public ClearPluTask(bool isSync, Guid taskId, Guid deviceId)
            : base(isSync, taskId, deviceId)
        {
        }
    }
}
