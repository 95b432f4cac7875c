/*
 * Handles basket commands by loading the basket from the repository by ID. Adding a care item
 * stores the IMEI on the basket's helper, runs the shared rule chain, and appends the item only
 * when no errors come back. That append raises ItemAdded through the basket's collection handler.
 */
using System;
using PAInterestedItemsBusiness.Rules.Engine;
using BMCommonInterfaces;
using PAInterestedItemsBusiness.Commands;
using PAInterestedItemsBusiness.Messages;

namespace PAInterestedItemsBusiness.Handlers
{
    public class ItemHandler : IHandleCommand<AddCareItemCommand>, IHandleCommand<RemoveCareItemCommand>, IHandleCommand<AddPersonCommand>, IHandleEvent<ItemAdded>
    {

        private IRepository<Basket> _repository;
        /// <summary>
        /// Built once and shared: checks that a holder exists and the IMEI is new, then switches
        /// the value to the holder and checks the name; a null holder records one failure and skips
        /// the name rule.
        /// </summary>
        private static ValidationPair.ToValidationPaired<Basket, Person, ValidationResults> additemrules =
            ValidationPair.Init<Basket>()
                .Then((x) => x.HasPolicyOwner())
                .Then((x) => x.CanAdd())
                .Then(x => x._basketholder)
                .Then(x => x.NotNullName(x));

        public ItemHandler(IRepository<Basket> repository)
        {         
            _repository = repository;
        }

        public void Handle(AddCareItemCommand source)
        {
            var basket = _repository.GetById(source.ID);
            // Must be set before Validate, because CanAdd compares items against this helper
            // value.
            basket._validationhelper.Imei = source.Imei;
                    
            if(basket.Validate(additemrules))
            {
                basket._CareItems.Add (new CareItem {ImeiNr = source.Imei,Phone = "Samsung Galaxy 2" });
            }

            Console.WriteLine(source.ID);
            
            
        }
        public void Handle(AddPersonCommand source)
        {
            // No rule here: the add rules check the holder's name.
            _repository.GetById(source.ID)._basketholder = new Person { Name = source.Name };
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
