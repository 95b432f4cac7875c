/*
 * Holds a holder, care items and sure items, and provides the checks that the add-item rules call.
 * Adding to the care-item collection publishes an ItemAdded event through the injected messenger;
 * sure items are a plain list and raise no event. The IMEI under test reaches CanAdd through
 * ValidationHelper rather than as an argument, so callers set it before validating.
 */
using PaHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using PAInterestedItemsBusiness.Messages;
using PAInterestedItemsBusiness.Rules.Engine;


namespace PAInterestedItemsBusiness
{
    public class Basket
    {
        private MessageProcessor _messenger;

        internal ObservableCollection<CareItem> _CareItems { get; private set; }

        internal List<SureItem> _SureItems { get; private set; }

        internal Person _basketholder { get; set; }

        internal ValidationHelper _validationhelper { get; private set; }


        public Basket(MessageProcessor messenger)
        {
            _messenger = messenger;

            _CareItems = new ObservableCollection<CareItem>();
            // Subscribed in the constructor, so every Add to the care items publishes, whoever
            // makes it.
            _CareItems.CollectionChanged += new NotifyCollectionChangedEventHandler(_CareItems_CollectionChanged);

            _SureItems = new List<SureItem>();
            _validationhelper = new ValidationHelper();
            
            
        }

        internal class ValidationHelper
        {
            public String Imei { get;  set; }
        }

        internal bool Validate(ValidationPair.ToValidationPaired<Basket, object, ValidationResults> basketrules)
        {
            // Passes when the chain collects no messages; each call runs every rule again with a
            // fresh collector.
            return basketrules(this).State.TheErrors.Count == 0;
        }

        void _CareItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // The published ID is the constant "11" for every addition.
                _messenger.Publish(new ItemAdded() { ID = "11" });
            }
        }

        /// <summary>
        /// Counts items in either list whose IMEI equals the helper value; any match, such as an
        /// existing care item with the same IMEI, gives a failure.
        /// </summary>
        internal ValidationResult CanAdd()
        {
            return _CareItems.Where(x => x.ImeiNr == _validationhelper.Imei)
                .Cast<BaseInsuranceItem>()
                .Union(_SureItems.Where(y => y.ImeiNr == _validationhelper.Imei))
                .Count() == 0 ? ValidationResult.Success : ValidationResult.Failure("je mag item met hetzelfde imeinummer niet nogmaals toevoegen");
        }

        internal ValidationResult HasPolicyOwner()
        {
            return _basketholder == null ? ValidationResult.Failure("Niemand bekend") : ValidationResult.Success;
        }

        public IEnumerable<CareItem> CareItems()
        {
            // Skip(0) gives callers a sequence wrapper rather than the collection instance itself.
            return _CareItems.Skip(0);
        }

        public IEnumerable<SureItem> SureItems()
        {
            return _SureItems.Skip(0);
        }

    }
}
