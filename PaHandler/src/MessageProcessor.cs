/*
 * Delivers each published event to every handler registered for its exact runtime type, in
 * registration order; a type may have many handlers, and one handler registered twice runs twice.
 */
using System;
using System.Collections.Generic;
using BMCommonInterfaces;

namespace PaHandler
{
    public class MessageProcessor
    {
        public void RegisterHandler<T>(Action<T> handler) where T : IEvent
        {
            List<Action<IEvent>> list;

            if (!_routes.TryGetValue(typeof(T), out list))
            {
                list = new List<Action<IEvent>>();
                _routes.Add(typeof(T), list);
            }

            list.Add(DelegateAdjuster.CastArgument<IEvent, T>(x => handler(x)));
        }

        private readonly Dictionary<Type, List<Action<IEvent>>> _routes = new Dictionary<Type, List<Action<IEvent>>>();

        public void Publish<T>(T @event) where T : IEvent
        {
            List<Action<IEvent>> pubTypes;
            // The lookup uses @event.GetType(), not T, so an event passed through a base-typed
            // variable still reaches its concrete type's handlers; an event with none is dropped.
            if (!_routes.TryGetValue(@event.GetType(), out pubTypes)) return;

            foreach (var pubType in pubTypes)
            {
                pubType(@event);
            }
        }
    }
}
