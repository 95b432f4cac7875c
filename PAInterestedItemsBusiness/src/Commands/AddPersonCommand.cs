using System;
using BMCommonInterfaces;

namespace PAInterestedItemsBusiness.Commands
{
    /// <summary>
    /// Command to set the holder of the basket with this id, by name.
    /// </summary>
    public class AddPersonCommand : ICommand
    {
        private string _id;
        public String Name { get; set; }

        public String ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
