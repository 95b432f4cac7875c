/*
 * Phone item kind that adds nothing to the shared item data beyond a distinct type.
 */
namespace BMInterestedItemsBusiness
{
    public class PhoneItem:BaseProductItem
    {
    }
}
