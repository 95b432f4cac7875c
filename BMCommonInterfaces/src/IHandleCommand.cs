/*
 * Generic handler contract; its type parameter named ICommand shadows the interface, so it is
 * unconstrained.
 */
namespace BMCommonInterfaces
{
    public interface IHandleCommand<ICommand>
    {
        void Handle(ICommand source);
    }
}
