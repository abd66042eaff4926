// Stand-in for Prism.Events (Prism is not served by a registry): an event aggregator that hands
// out one payload-less event per type and calls its subscribers on the publisher's thread.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEvent GetEvent<TEvent>() where TEvent : PubSubEvent, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, PubSubEvent> _events = new Dictionary<Type, PubSubEvent>();

        public TEvent GetEvent<TEvent>() where TEvent : PubSubEvent, new()
        {
            if (!_events.TryGetValue(typeof(TEvent), out var pubSubEvent))
            {
                pubSubEvent = new TEvent();
                _events.Add(typeof(TEvent), pubSubEvent);
            }

            return (TEvent)pubSubEvent;
        }
    }

    public class PubSubEvent
    {
        private readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action)
        {
            _subscribers.Add(action);
        }

        public void Publish()
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber();
            }
        }
    }
}
