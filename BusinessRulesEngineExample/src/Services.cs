/*
 * Holds one shared command processor and message processor in static, settable properties.
 */
using PaHandler;

namespace BusinessRulesEngineExample
{
    public class Services
    {
        /// <summary>
        /// Null until some code assigns it, since no initializer is given.
        /// </summary>
        public static CommandProcessor Commander { get; set; }
        public static MessageProcessor Messenger { get; set; }
    }
}
