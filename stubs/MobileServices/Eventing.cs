// Stand-in for Microsoft.WindowsAzure.MobileServices.Eventing: the client's event manager, which
// hands each store operation the sync context tracks to every subscriber of a matching type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.WindowsAzure.MobileServices.Eventing
{
    public interface IMobileServiceEvent
    {
        string Name { get; }
    }

    public interface IMobileServiceEventManager
    {
        IDisposable Subscribe<T>(Action<T> next) where T : class, IMobileServiceEvent;
    }

    /// <summary>
    /// What happened, by name.
    /// </summary>
    public class MobileServiceEvent : IMobileServiceEvent
    {
        public MobileServiceEvent(string name) => Name = name;

        public string Name { get; }
    }

    internal class MobileServiceEventManager : IMobileServiceEventManager
    {
        readonly List<Action<IMobileServiceEvent>> subscribers = new List<Action<IMobileServiceEvent>>();

        public IDisposable Subscribe<T>(Action<T> next) where T : class, IMobileServiceEvent
        {
            Action<IMobileServiceEvent> handler = e => { if (e is T typed) next(typed); };
            lock (subscribers)
                subscribers.Add(handler);
            return new Subscription(() => { lock (subscribers) subscribers.Remove(handler); });
        }

        internal void Publish(IMobileServiceEvent e)
        {
            Action<IMobileServiceEvent>[] current;
            lock (subscribers)
                current = subscribers.ToArray();
            foreach (var handler in current)
                handler(e);
        }

        class Subscription : IDisposable
        {
            readonly Action dispose;

            public Subscription(Action dispose) => this.dispose = dispose;

            public void Dispose() => dispose();
        }
    }
}
