/*
 * Event arguments that carry a message string and a settable ID, usable wherever IEvent is
 * expected.
 */
using System;

namespace PaCommandRequestCommon
{
    public class CommandException : EventArgs, IEvent
    {
        private string _id;

        public string Message;

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }


    }
}
