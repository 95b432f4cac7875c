namespace BMCommonInterfaces
{
    /// <summary>
    /// Process command interface
    /// </summary>
    public interface IProcessCommand
    {
        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        void Execute(ICommand command);
    }
}
