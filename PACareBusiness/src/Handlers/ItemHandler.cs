/*
 * Handles two command types and one event type by writing each message's ID to the console. It
 * keeps no fields, so calls share no state and may come in any order.
 */
using System;
using PACareBusiness.Commands;
using PACareBusiness.Messages;
using BMCommonInterfaces;

namespace PACareBusiness.Handlers
{
    public class ItemHandler : IHandleCommand<AddCareItemCommand>
                             , IHandleCommand<RemoveCareItemCommand>
                             , IHandleEvent<ItemAdded>
    {
        /// <summary>
        /// A null source throws NullReferenceException when ID is read, while a null ID just prints
        /// an empty line.
        /// </summary>
        public void Handle(AddCareItemCommand source)
        {
            Console.WriteLine(source.ID);
        }
        

        public void Handle(RemoveCareItemCommand source)
        {
            Console.WriteLine(source.ID);
        }
        

        public void Handle(ItemAdded source)
        {
            Console.WriteLine(source.ID);
        }
    }
}
