/*
 * Lets a control receive entity-change events for one entity type on its own UI thread. It
 * subscribes to the shared EntityManager and unsubscribes when the control is disposed.
 */
using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.Common
{
    public static class EntityListenerExtensions
    {
        public static void SubscribeEntityListener<T>(this Control control, Action<T, EntityEventType> handler) where T : PersistedEntity
        {
            Action<PersistedEntity, EntityEventType> listener = (entity, eventType) =>
            {
                // The as cast drops events for entities of other types, but subclasses of T still
                // pass.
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
