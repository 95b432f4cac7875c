/*
 * Event carrying an ID, published by Basket when a care item is added.
 */
using System;
using BMCommonInterfaces;

namespace PAInterestedItemsBusiness.Messages
{
    public  class ItemAdded :IEvent
    {
         private string _id;
        public String ID
        {
                get { return _id;}
                set { _id = value;}
        }
    }
}
