/*
 * Shared serial-number and phone-model data for items a basket holds.
 */
namespace BMInterestedItemsBusiness
{
    public class BaseProductItem
    {
        public string ImeiNr
        { get; set; }
        public string Phone
        { get; set; }
    }
}
