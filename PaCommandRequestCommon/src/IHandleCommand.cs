/*
 * Handle receives one value of the type argument, whose parameter name ICommand is unconstrained.
 */
namespace PaCommandRequestCommon
{
    public interface IHandleCommand<ICommand>
    {
        void Handle(ICommand source );
    }
}
