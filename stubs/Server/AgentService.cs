// Part of the back-office server stand-in: forwards device tasks to the agent that owns the device. The agent's
// devices are the scale stand-ins, one a ScaleDevice of the data file, made on first use and kept by the server.
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class AgentService
    {
        private readonly ServerData data;
        private readonly Dictionary<Guid, ScaleStandIn> scales = new Dictionary<Guid, ScaleStandIn>();

        public AgentService(ServerData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Runs the task on the device through its agent and returns the device's answer. The stand-ins answer at once,
        /// so the timeout never runs out.
        /// </summary>
        public IServiceMethodCall<AgentPostResult> ExecuteDeviceTaskWithTimeout(Guid? agentId, DeviceTask task, int timeoutMs)
        {
            return new InProcessCall<AgentPostResult>(() =>
            {
                lock (scales)
                {
                    PersistedEntity entity;
                    var agent = agentId.HasValue && data.Entities.TryGetValue(agentId.Value, out entity) ? entity as Agent : null;
                    if (agent == null)
                    {
                        return Failure(string.Format("Unknown agent {0}.", agentId));
                    }
                    if (agent.Deleted)
                    {
                        return Failure(string.Format("The agent {0} is deleted.", agent.NameLocal));
                    }
                    PersistedEntity device;
                    var scaleDevice = data.Entities.TryGetValue(task.DeviceId, out device) ? device as ScaleDevice : null;
                    if (scaleDevice == null || scaleDevice.Deleted || scaleDevice.AgentId != agent.Id)
                    {
                        return Failure(string.Format("The agent {0} has no device {1}.", agent.NameLocal, task.DeviceId));
                    }
                    if (task is ClearPluTask)
                    {
                        return Scale(scaleDevice.Id).Clear();
                    }
                    var send = task as SendPluTask;
                    if (send != null)
                    {
                        return Scale(scaleDevice.Id).Send(send);
                    }
                    return Failure(string.Format("The device {0} does not know the task {1}.", scaleDevice, task.GetType().Name));
                }
            });
        }

        public ScaleStandIn Scale(Guid deviceId)
        {
            lock (scales)
            {
                if (!scales.TryGetValue(deviceId, out var scale))
                {
                    scales.Add(deviceId, scale = new ScaleStandIn((ScaleDevice)data.Entities[deviceId]));
                }
                return scale;
            }
        }

        private static AgentPostResult Failure(string message)
        {
            return new AgentPostResult { Success = false, Message = message };
        }
    }
}
