namespace BMCommonInterfaces
{
    /// <summary>
    /// Interface for messages that are passed around.
    /// </summary>
    public interface IEvent
    {
        /// <summary>
        /// ID is writable so an id can be attached to any event after it is built.
        /// </summary>
        string ID { get; set; } 
    }
}
