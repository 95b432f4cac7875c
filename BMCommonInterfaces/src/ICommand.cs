namespace BMCommonInterfaces
{
    /// <summary>
    /// Interface that represents the command.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// ID has a setter so callers can assign it after the command is created.
        /// </summary>
        string ID { get; set;}
    }
}
