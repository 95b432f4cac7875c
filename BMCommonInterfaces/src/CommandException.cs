using System;

namespace BMCommonInterfaces
{
    /// <summary>
    /// Common Exception for process command
    /// </summary>
    public class CommandException : EventArgs, IEvent
    {
        /// <summary>
        /// ID starts null; nothing here assigns it.
        /// </summary>
        private string _id;
        /// <summary>
        /// Explanation for the exeption.
        /// </summary>
        public string Message;

        /// <summary>
        /// Deriving from EventArgs lets this be passed as event data and also handled as an IEvent.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
