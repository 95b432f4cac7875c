/*
 * Implements IEvent, carrying only a settable string ID, which ItemHandler prints on handling.
 */
using BMCommonInterfaces;

namespace PACareBusiness.Messages
{
    public class ItemAdded: IEvent
    {
        private string _id;

        public string ID { get { return _id; } set { _id = value; } }
    }
}
