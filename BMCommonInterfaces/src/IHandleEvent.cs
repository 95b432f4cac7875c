namespace BMCommonInterfaces
{
    /// <summary>
    /// Interface that passes the message.
    /// </summary>
    public interface IHandleEvent<IEvent>
    {
        /// <summary>
        /// Here IEvent is an unconstrained type parameter, not the interface, so any type argument
        /// is accepted.
        /// </summary>
        void Handle(IEvent source);

    }
}
