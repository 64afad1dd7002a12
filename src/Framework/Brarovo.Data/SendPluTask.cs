using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// Sends PLU items to the buffer of a scale: the buffer is emptied first when resetBuffer is set, and is written into
    /// the scale's memory when startUpload is set.
    /// </summary>
    public class SendPluTask : DeviceTask
    {
        public SendPluTask(bool isSync, Guid taskId, Guid deviceId, bool resetBuffer, bool startUpload)
            : base(isSync, taskId, deviceId)
        {
            ResetBuffer = resetBuffer;
            StartUpload = startUpload;
        }

        public bool ResetBuffer { get; }

        public bool StartUpload { get; }

        public List<SendPluItem> Items { get; set; } = new List<SendPluItem>();
    }
}
