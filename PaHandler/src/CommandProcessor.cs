/*
 * Runs each command through the one handler registered for its exact runtime type; handlers are
 * stored as Action<ICommand> wrappers built by DelegateAdjuster, and registering a second handler
 * for a type throws.
 */
using System;
using System.Collections.Generic;
using BMCommonInterfaces;

namespace PaHandler
{
    public class CommandProcessor : IProcessCommand
    {
        public void RegisterHandler<T>(Action<T> handler) where T : ICommand
        {
            Action<ICommand> tmp;

            if (_routes.TryGetValue(typeof(T), out tmp))
            {
                throw new Exception("Only one handler allowed");
            }
            _routes.Add(typeof(T), DelegateAdjuster.CastArgument<ICommand, T>(x => handler(x)));
        }

        private readonly Dictionary<Type, Action<ICommand>> _routes = new Dictionary<Type, Action<ICommand>>();

        public void Execute(ICommand command)
        {
            Action<ICommand> execute;
            // Only the exact runtime type matches, so subclasses and unregistered commands are
            // silently ignored.
            if (!_routes.TryGetValue(command.GetType(), out execute)) return;

            execute(command);
        }
    }
}
