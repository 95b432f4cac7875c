/*
 * Base shape for insured items: an IMEI number and a phone description, which CareItem inherits
 * unchanged.
 */
namespace PAInterestedItemsBusiness
{
    public  class BaseInsuranceItem
    {
        public string ImeiNr { get; set; }

        public string Phone { get; set; }
    }

    public class CareItem : BaseInsuranceItem
    {
    }
}
