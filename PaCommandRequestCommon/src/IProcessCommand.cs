/*
 * Executes one command received through the non-generic ICommand interface.
 */
namespace PaCommandRequestCommon
{
    public interface IProcessCommand
    {
        void Execute(ICommand command );
    }
}
