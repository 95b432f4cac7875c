/*
 * Command carrying only a basket ID; its handler writes that ID to the console and changes
 * nothing.
 */
using System;
using BMCommonInterfaces;

namespace PAInterestedItemsBusiness.Commands
{
    public class RemoveCareItemCommand : ICommand
    {
         private string _id;
        public String ID
        {
                get { return _id; }
                set { _id = value; }
            
        }
    }
}
