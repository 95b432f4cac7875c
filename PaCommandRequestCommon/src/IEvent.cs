/*
 * Events expose a settable string ID; CommandException implements this interface.
 */
namespace PaCommandRequestCommon
{
    public interface IEvent
    {
        string ID { get; set; }
    }
}
