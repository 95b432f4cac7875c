/*
 * Command asking for the basket with this ID to be validated and saved.
 */
using BMCommonInterfaces;

namespace BMInterestedItemsBusiness.Commands
{
    public class SaveItemCommand : ICommand
    {
        public string ID
        { get; set; }
    }
}
