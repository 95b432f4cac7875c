/*
 * Command carrying a basket ID and an IMEI; ItemHandler loads the basket by that ID and validates
 * adding that IMEI.
 */
using System;
using BMCommonInterfaces;

namespace PAInterestedItemsBusiness.Commands
{
    public class AddCareItemCommand : ICommand
    {
         private string _id;
        public String Imei { get; set; }

        public String ID
        {
                get { return _id; }
                set { _id = value; }
            
        }
    }
}
