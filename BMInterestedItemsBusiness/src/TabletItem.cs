/*
 * Tablet item that adds an extra option to the shared item data.
 */
namespace BMInterestedItemsBusiness
{
    public class TabletItem: BaseProductItem
    {
        public string ExtraOption
        { get; set; }

    }
}
