/*
 * Implements ICommand, carrying only a string ID that is settable with no validation.
 */
using BMCommonInterfaces;

namespace PACareBusiness.Commands
{
    public class RemoveCareItemCommand: ICommand
    {
        private string _id;

        public string ID { get { return _id; } set { _id = value; } }

    }
}
