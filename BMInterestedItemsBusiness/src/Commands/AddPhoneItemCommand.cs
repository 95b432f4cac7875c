/*
 * Command to add a phone with the given serial to the basket with this ID.
 */
using BMCommonInterfaces;

namespace BMInterestedItemsBusiness.Commands
{
    public class AddPhoneItemCommand: ICommand
    {
        public string Imei { get; set; }

        public string ID { get; set; }
    }
}
