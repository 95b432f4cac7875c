/*
 * Keeps one basket's phone and tablet items and its owner, and checks them against rule functions
 * that callers pass in. Adding to the phone collection raises a change event, which publishes an
 * ItemAdded message through the shared MessageProcessor. Tablets use a plain list and publish
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BMCommonInterfaces;
using BMCommonInterfaces.CommonMessages;
using BMInterestedItemsBusiness.Messages;
using BMInterestedItemsBusiness.Rules.Engine;
using PaHandler;
using System.Collections.ObjectModel;

namespace BMInterestedItemsBusiness
{

    public class Basket
    {
        private MessageProcessor _messenger;
        internal ObservableCollection<PhoneItem> _PhoneItems
        { get; private set; }

        internal List<TabletItem> _TabletItems
        { get; private set; }

        internal Owner _basketowner
        { get; set; }

        #region ctor
        /// <summary>
        /// Constructor of the aggregate.
        /// </summary>
        /// <param name="messenger"></param>
        public Basket(MessageProcessor  messenger)
        {
            _messenger = messenger;
            _PhoneItems = new ObservableCollection<PhoneItem>();
            // Subscribing here, before any item exists, means every phone added afterwards is
            // announced.
            _PhoneItems.CollectionChanged += _PhoneItems_CollectionChanged;
            _TabletItems = new List<TabletItem>();
        }

        private void _PhoneItems_CollectionChanged(object sender,
                                                   System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only adds publish; removes, replaces and resets are ignored.
            if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                _messenger.Publish(new ItemAdded() {ID = "11"});
            }
        }
        #endregion

        #region actions
        internal void Save(IRepository<Basket> repository)
        {
            repository.Save(this);
        }


        public IEnumerable<PhoneItem> PhoneItems()
        {
            // Skip(0) hands out a sequence over the live collection instead of the collection
            // itself, so callers can read the items but not change them through the returned
            // value.
            return _PhoneItems.Skip(0);
        }

        public IEnumerable<TabletItem> TabletItems()
        {
            return _TabletItems.Skip(0);
        }
        #endregion actions

        #region rules

        /// <summary>
        /// Runs the rule function on this basket and counts it valid only when no messages come
        /// back. When broadCastErrors is set, the failures are joined with spaces into one
        /// Validation message, so errors "A" and "B" become "A B".
        /// </summary>
        internal bool Validate(Func<Basket, IEnumerable<string>> basketrules, bool broadCastErrors)
        {
            IEnumerable<string> errs = basketrules(this);
            bool isvalid = errs.Count() == 0;

            if (broadCastErrors && !isvalid)
            {
                _messenger.Publish(new Validation(String.Join(" ", errs)));
            }

            return isvalid;

        }
        internal ValidationResult CanAdd(Func<string> Imei)
        {
            string sImei = Imei();
            // Gathers phones and tablets whose serial equals the supplied one and succeeds only if
            // none match. For example, a basket holding a tablet with serial "X" rejects a phone
            // with serial "X". The delegate is invoked once, before the search.
            return (_PhoneItems.Where(x => x.ImeiNr == sImei).Cast<BaseProductItem>().Union(_TabletItems.Where(y => y.ImeiNr == sImei)).Count() == 0) ? ValidationResult.Success : ValidationResult.Failure("You cannot add an item with the same serial twice");
        }

        internal ValidationResult HasItems()
        {
            return _PhoneItems.Count() + _TabletItems.Count() > 0 ? ValidationResult.Success : ValidationResult.Failure("The basket is empty");
        }

        internal ValidationResult HasBasketOwner()
        {
            // ItemHandler assigns the owner before validating it, so this passes during that
            // check.
            return _basketowner==null ? ValidationResult.Failure("No owner specified"): ValidationResult.Success;
        }
        #endregion
    }

}
