using System;

namespace Brarovo.Data
{
    /// <summary>Empties the PLU memory of a scale.</summary>
    public class ClearPluTask : DeviceTask
    {
        public ClearPluTask(bool isSync, Guid taskId, Guid deviceId)
            : base(isSync, taskId, deviceId)
        {
        }
    }
}
