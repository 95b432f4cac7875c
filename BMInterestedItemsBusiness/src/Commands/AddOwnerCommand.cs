/*
 * Command naming a basket by ID and the owner name to set on it.
 */
using BMCommonInterfaces;

namespace BMInterestedItemsBusiness.Commands
{
    public class AddOwnerCommand : ICommand
    {
        public string Name
        { get; set; }
        public string ID { get; set; }
    }
}
