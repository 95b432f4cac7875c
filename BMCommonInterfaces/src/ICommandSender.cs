namespace BMCommonInterfaces
{
    /// <summary>
    /// Send accepts only types that implement ICommand, so every command sent carries an ID.
    /// </summary>
    public interface ICommandSender
    {
        /// <summary>
        /// Sends the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        void Send<T>(T command) where T : ICommand;
    }
}
