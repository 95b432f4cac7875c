namespace BMCommonInterfaces.CommonMessages
{
    /// <summary>
    /// Message messages.
    /// </summary>
    public class Validation : IEvent
    {
        private string _id;
        private string _validationMessage;
        /// <summary>
        /// Gets the validation message.
        /// </summary>
        /// <value>
        /// The validation message.
        /// </value>
        public string ValidationMessage
        {
            get { return _validationMessage; } 
            private set  { _validationMessage = value;}
        }

        /// <summary>
        /// ID is settable so the message can be tagged with an id after it is created.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Validation"/> class.
        /// </summary>
        /// <param name="validationMessage">The validation message.</param>
        public Validation(string validationMessage)
        {
            // The message is stored as given, with no null or empty check. ID is not set here and
            // stays null until a caller assigns it.
            ValidationMessage = validationMessage;
        }

    }
}
