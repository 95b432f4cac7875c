/*
 * Sends any command type that the generic constraint restricts to ICommand implementations.
 */
namespace PaCommandRequestCommon
{
    public interface ICommandSender
    {
        void Send<T>(T command) where T : ICommand;
    }
}
