/*
 * Handle receives one value of the type argument, whose parameter name IEvent is unconstrained.
 */
namespace PaCommandRequestCommon
{
    public interface IHandleEvent<IEvent>
    {
        void Handle(IEvent source );
    }
}
