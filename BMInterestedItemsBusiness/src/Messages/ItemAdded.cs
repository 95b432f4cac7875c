/*
 * Event published when a phone is added to a basket, carrying an ID.
 */
using BMCommonInterfaces;

namespace BMInterestedItemsBusiness.Messages
{
    public class ItemAdded : IEvent
    {
        public string ID
        { get; set; }
    }
}
