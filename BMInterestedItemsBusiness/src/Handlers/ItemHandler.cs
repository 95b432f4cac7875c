/*
 * Handles basket commands. Each handler loads the basket by the command's ID, runs a composed rule
 * set with error broadcasting on, and changes or saves the basket only if the rules pass. The rule
 * sets are static and shared by all handlers. The serial that a phone-add checks therefore reaches
 * its rule through a thread-static delegate, which is set just before validation and cleared just
 * after.
 */
using System;
using System.Collections.Generic;
using BMCommonInterfaces;
using BMCommonInterfaces.Pair;
using BMInterestedItemsBusiness.Commands;
using BMInterestedItemsBusiness.Messages;
using BMInterestedItemsBusiness.Rules.Engine;

namespace BMInterestedItemsBusiness.Handlers
{
    public class ItemHandler: IHandleCommand<AddPhoneItemCommand>, IHandleCommand<SaveItemCommand>, IHandleCommand<AddOwnerCommand>, IHandleEvent<ItemAdded>
    {
        private IRepository<Basket> _repository;

        public ItemHandler(IRepository<Basket> repository)
        {
            _repository = repository;

        }

        #region rules
        
        /// <summary>
        /// The serial comes from GetImei at the moment the rule runs, not when this field is built.
        /// </summary>
        static Func<Basket, IEnumerable<string>> addphoneitemrules = ValidationPair.Init<Basket>(() => new ValidationResults())
                                              .Bind(x => x.CanAdd(GetImei))
                                              .Return();
        /// <summary>
        /// Checks that an owner exists, then switches to the owner and checks its name. Without an
        /// owner, the name step is skipped because the value passed on is null.
        /// </summary>
        static Func<Basket, IEnumerable<string>> addownerrules = ValidationPair.Init<Basket>(() => new ValidationResults())
                                              .Bind(x => x.HasBasketOwner())
                                              .Bind(x => x._basketowner)
                                              .Bind(o => o.NotNullName(o))
                                              .Return();
        /// <summary>
        /// The same owner checks as above plus a non-empty basket; failures from every step gather
        /// in one list.
        /// </summary>
        static Func<Basket, IEnumerable<string>> saveitemrules = ValidationPair.Init<Basket>(() => new ValidationResults())
                                              .Bind(x => x.HasItems())
                                              .Bind(x => x.HasBasketOwner())
                                              .Bind(x => x._basketowner)
                                              .Bind(o => o.NotNullName(o))
                                              .Return();
        #endregion

        /// <summary>
        /// One per thread, so concurrent add commands on any handlers each check their own serial.
        /// </summary>
        [ThreadStatic]
        private static Func<String> GetImei;
        public void Handle(AddPhoneItemCommand source)
        {
            Basket wk = _repository.GetById(source.ID);
            // This must be set before Validate, because the CanAdd rule invokes it during
            // validation.
            GetImei = () => source.Imei;
            if (wk.Validate(addphoneitemrules, true))
            {
                // Adding to the observable collection is what publishes ItemAdded.
                wk._PhoneItems.Add(new PhoneItem {ImeiNr = source.Imei,Phone = "Samsung Galaxy 2"});

            }
            // Cleared so that a later validation on this thread cannot check against this
            // command's serial.
            GetImei = null;
        }

        #region AddOwner
        public void Handle(AddOwnerCommand source)
        {
            Basket wk = _repository.GetById(source.ID);
            // The owner is assigned first because the rules read it from the basket. If they fail,
            // it is removed again, so an invalid owner does not stay.
            wk._basketowner = new Owner { Name = source.Name };
            if(!wk.Validate(addownerrules,true))
                wk._basketowner = null;
        }

        public void Handle(SaveItemCommand source)
        {
            Basket wk = _repository.GetById(source.ID);
            // Saves only when the basket has items and an owner with a non-empty name.
            if(wk.Validate(saveitemrules,true))
                wk.Save(_repository);
        }

        public void Handle(ItemAdded source)
        {
            Console.WriteLine(source.ID);
        }
        #endregion AddOwner
    }
}
