/*
 * Pins the dispatch rules the program relies on. A command goes to the single handler registered
 * for its type, and a second registration for that type throws. A message goes to every handler of
 * its type in registration order. A command or message with no handler is dropped without an
 * error.
 */
using System;
using System.Collections.Generic;
using BMCommonInterfaces.CommonMessages;
using BMInterestedItemsBusiness.Commands;
using PaHandler;
using Xunit;

namespace BusinessRulesEngineExample.Tests
{
    public class ProcessorTests
    {
        [Fact]
        public void CommandProcessor_IgnoresACommandWithoutHandler_RefusesASecondHandler()
        {
            var processor = new CommandProcessor();
            var handled = new List<string>();
            processor.RegisterHandler<SaveItemCommand>(x => handled.Add(x.ID));

            // AddOwnerCommand has no handler, so this call does nothing and only "1" is recorded.
            processor.Execute(new AddOwnerCommand { ID = "2" });
            processor.Execute(new SaveItemCommand { ID = "1" });

            Assert.Equal(new[] { "1" }, handled);
            var refused = Assert.Throws<Exception>(() => processor.RegisterHandler<SaveItemCommand>(x => { }));
            Assert.Equal("Only one handler allowed", refused.Message);
        }

        [Fact]
        public void MessageProcessor_RunsEveryHandlerOfTheTypeInOrder_IgnoresAnEventWithoutHandler()
        {
            var messenger = new MessageProcessor();
            var handled = new List<string>();
            messenger.RegisterHandler<Info>(x => handled.Add("first " + x.InfoMessage));
            messenger.RegisterHandler<Info>(x => handled.Add("second " + x.InfoMessage));

            messenger.Publish(new Validation("b"));
            messenger.Publish(new Info("a"));

            Assert.Equal(new[] { "first a", "second a" }, handled);
        }
    }
}
