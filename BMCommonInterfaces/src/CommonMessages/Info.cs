namespace BMCommonInterfaces.CommonMessages
{
    /// <summary>
    /// Message messages.
    /// </summary>
    public class Info : IEvent
    {
        private string _id;
        private string _message;
        /// <summary>
        /// Gets the Informational message.
        /// </summary>
        /// <value>
        /// The informational message.
        /// </value>
        public string InfoMessage
        {
            get { return _message; }
            private set { _message = value; }
        }

        /// <summary>
        /// ID is writable so the message can be linked to an id after construction.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Info"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public Info(string message)
        {
            // The message is stored unchanged, with null allowed. ID is left null until set
            // separately, so readers must not assume it exists.
            InfoMessage = message;
        }

    }
}
