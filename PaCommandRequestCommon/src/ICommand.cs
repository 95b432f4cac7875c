/*
 * Commands expose a settable string ID; ICommandSender.Send requires this interface.
 */
namespace PaCommandRequestCommon
{
    public interface ICommand
    {
        string ID { get; set; }
    }
}
