using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common
{
    public static class EntityListenerExtensions
    {
        /// <summary>
        /// Calls the handler on the control's thread with each entity of the type that the entity cache gets from the
        /// server, as long as the control lives.
        /// </summary>
        public static void SubscribeEntityListener<T>(this Control control, Action<T, EntityEventType> handler) where T : PersistedEntity
        {
            Action<PersistedEntity, EntityEventType> listener = (entity, eventType) =>
            {
                var typed = entity as T;
                if (typed != null && !control.IsDisposed)
                {
                    control.InvokeIfNeeded(() => handler(typed, eventType));
                }
            };
            EntityManager.INSTANCE.EntityChanged += listener;
            control.Disposed += (sender, e) => EntityManager.INSTANCE.EntityChanged -= listener;
        }
    }
}
